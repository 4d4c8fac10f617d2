using System;
using Android.Webkit;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Tells its owner when a page has finished loading, so a screen can keep its content hidden
    /// until the web part is ready.
    /// </summary>
    public class ZaldazoWebViewClient : WebViewClient
    {
        public Action OnFinishedLoadingCallback { get; set; }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            OnFinishedLoadingCallback?.Invoke();
        }
    }
}
