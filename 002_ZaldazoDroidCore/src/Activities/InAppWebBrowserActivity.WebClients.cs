/*
 * Two WebView callbacks share one ProgressBar. The view client keeps http and https links inside
 * the WebView, hands every other URL scheme to the system as a view intent, and shows the bar when
 * a page starts. The chrome client moves the bar with load progress and hides it at 100. Both
 * clients must be built with the same bar instance, or the bar shown at page start is never the
 * one hidden at completion.
 */
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Zaldazo.Droid.Core.Activities
{
    public class InAppWebViewClient : WebViewClient
    {
        private ProgressBar progressBar;

        public InAppWebViewClient(ProgressBar progressBar)
        {
            this.progressBar = progressBar;
        }

        /// <summary>
        /// Request-based overload. A null request or an empty URL returns false, so the WebView
        /// handles the load itself.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            string url = request?.Url.ToString();
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            // Web schemes stay in the WebView. Any other scheme, for example "mailto:", falls
            // through and is handed to another app.
            if (url != null && (url.StartsWith("http://") || url.StartsWith("https://")))
            {
                return false;
            }


            try
            {
                Intent intent = new Intent(Intent.ActionView, Uri.Parse(url));
                intent.PutExtra("branch_force_new_session", true);
                view.Context.StartActivity(intent);
                return true;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                // Returns true even when no activity could start, so the WebView never tries to
                // load a scheme it cannot render.
                return true;
            }
        }

        /// <summary>
        /// String overload with the same rules, for Android versions that call this form instead of
        /// the request-based one.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            if (url == null || url.StartsWith("http://") || url.StartsWith("https://"))
            {
                return false;
            }

            try
            {
                Intent intent = new Intent(Intent.ActionView, Uri.Parse(url));
                intent.PutExtra("branch_force_new_session", true);
                view.Context.StartActivity(intent);
                return true;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return true;
            }
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            progressBar.Visibility = ViewStates.Visible;
        }

    }

    public class InAppWebChromeClient : WebChromeClient
    {
        private ProgressBar progressBar;

        public InAppWebChromeClient(ProgressBar progressBar)
        {
            this.progressBar = progressBar;
        }

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            progressBar.Progress = newProgress;
            // 100 means the page finished loading. Values below that only move the bar.
            if (newProgress == 100)
            {
                progressBar.Visibility = ViewStates.Gone;
            }

        }

    }
}
