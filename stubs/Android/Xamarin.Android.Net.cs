// Stand-in for Android: Xamarin.Android.Net (AndroidClientHandler, the Android HTTP stack; here the plain
// .NET HttpClientHandler) and the namespaces Xamarin and Xamarin.Android that some files name.
namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : System.Net.Http.HttpClientHandler
    {
        public AndroidClientHandler() { }
    }
}
