/*
 * Handles window and progress events for a web view: popups opened by a user gesture go into a new
 * child WebView, and an overlay view is shown until the page finishes loading.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;


namespace Zaldazo.Droid.Core
{
    internal class BottomSheetWebChromeClient : WebChromeClient
    {
        private Context ctx;
        private View progressOverlay;

        public BottomSheetWebChromeClient(Context _ctx, View _progressOverlay)
        {
            ctx = _ctx;
            progressOverlay = _progressOverlay;
        }
        public override bool OnCreateWindow(WebView view, bool isDialog, bool isUserGesture, Android.OS.Message resultMsg)
        {
            // For a user gesture, a new WebView is added inside the current one and handed back
            // through the transport. SendToTarget completes the hand-off, and true tells the
            // WebView a window was supplied. If there is no gesture, or the hand-off fails, the
            // base implementation decides.
            if (isUserGesture)
            {

                try
                {
                    WebView newWebview = new WebView(ctx);
                    view.AddView(newWebview);
                    WebView.WebViewTransport transport = (WebView.WebViewTransport)resultMsg.Obj;
                    transport.WebView = newWebview;
                    resultMsg.SendToTarget();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }

            return base.OnCreateWindow(view, isDialog, isUserGesture, resultMsg);
        }

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            base.OnProgressChanged(view, newProgress);
            try
            {
                if (progressOverlay != null)
                {
                    // The overlay stays visible and in front for progress 0 to 99 and is hidden
                    // only at 100.
                    if (newProgress <= 99)
                    {
                        progressOverlay.BringToFront();
                        progressOverlay.Visibility = ViewStates.Visible;
                    }
                    else
                        progressOverlay.Visibility = ViewStates.Gone;
                }

            }
            catch (Exception ex)
            {
				Logger.LogException(ex);
            }
        }
    }
}
