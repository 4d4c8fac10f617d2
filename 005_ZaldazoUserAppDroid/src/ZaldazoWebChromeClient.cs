using Android.Webkit;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// The chrome client of the app's payment web pages: enables JavaScript dialogs and progress
    /// as WebChromeClient provides them.
    /// </summary>
    public class ZaldazoWebChromeClient : WebChromeClient
    {
    }
}
