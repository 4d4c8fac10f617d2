using Android.App;
using Android.Content.PM;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The app's web page screen; all options come from the intent extras read by WebViewActivityBase.
    /// </summary>
    [Activity(Label = "WebViewActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WebViewActivity : WebViewActivityBase
    {
    }
}
