using Android.App;
using Android.Content.PM;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A web page screen for content that needs the app's request headers, such as hosted videos;
    /// WebViewActivityBase adds them to each request of the app's own hosts.
    /// </summary>
    [Activity(Label = "AddHttpHeadersCompatWebviewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddHttpHeadersCompatWebviewActivity : WebViewActivityBase
    {
    }
}
