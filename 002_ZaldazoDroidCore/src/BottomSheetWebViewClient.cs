/*
 * Hooks into page loading for a web view that shows a toolbar. After each page load it updates the
 * back and forward icons and injects extra bottom spacing. Requests whose URL contains "pdf" are
 * served a bundled placeholder page, and a script bridge is added that opens the PDF in an
 * external app. Navigation to configured hosts is reloaded with client headers and, if enabled, a
 * bearer token.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Views;
using Android.Webkit;
using ServiceStack;
namespace Zaldazo.Droid.Core
{
    internal class BottomSheetWebViewClient : WebViewClient
    {
        private Context ctx;
        private View backIcon;
        private View forwardIcon;
        private bool RequireSingleSignOn;

        /// <summary>
        /// Sent as the X-RequestSignature header value. It is set by the caller after construction,
        /// and it stays null until then.
        /// </summary>
        public string RequestSignature { get; set; }

        public BottomSheetWebViewClient(Context _ctx, View _backIcon, View _forwardIcon, bool _requireSingleSignOn)
        {
            ctx = _ctx;
            backIcon = _backIcon;
            forwardIcon = _forwardIcon;
            RequireSingleSignOn = _requireSingleSignOn;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            try
            {
                // The icons are only enabled or disabled to match the history after each load. A
                // null icon is skipped.
                if (backIcon != null)
                {
                    backIcon.Enabled = view.CanGoBack();
                }
                if (forwardIcon != null)
                {
                    forwardIcon.Enabled = view.CanGoForward();
                }

                // Adds 30px of bottom padding to the body and 30px of margin below any
                // .scroll-to-top element. The .modal-content rule below adds 40px of margin the
                // same way.
                string cssPadding = $"javascript:(function() {{ " +
                   $"var style = document.createElement('style');" +
                   $"style.innerHTML = 'body {{ height: auto !important; padding-bottom: 30px !important; }}';" +
                   $"document.head.appendChild(style);" +
                   $"var elem = document.querySelector('.scroll-to-top');" +
                   $"if (elem) {{" +
                   $"   elem.style.marginBottom = '30px';" +
                   $"}}" +
                   $"}})()";


                view.EvaluateJavascript(cssPadding,null);

                //Last Call Popup padding fix
                string cssRule = ".modal-content { margin-bottom:40px; }";
                string js = "javascript:(function() { var style = document.createElement('style'); style.innerHTML = '" + cssRule + "'; document.head.appendChild(style); })();";
                view.EvaluateJavascript(js, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            try
            {
                // The match is on the whole lowercased URL, so "pdf" anywhere in the host, path or
                // query qualifies. This method runs off the UI thread, so the script bridge is
                // added on the UI thread, and the placeholder asset is returned as the response.
                if (request.Url.ToString().ToLowerSafe().Contains("pdf"))
                {
                    // Show the custom PDF viewer page as a placeholder when a PDF is loading
                    ((Activity)ctx).RunOnUiThread(new Action(() =>
                    {
                        try
                        {
                            view.AddJavascriptInterface(new PDFViewJavaScriptInterface(ctx, request.Url.ToString()), "PDFInterception");
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex);
                        }
                    }));
                    return new WebResourceResponse("text/html", "utf-8", ctx.Assets.Open("pdf_placeholder.html"));
                }

                // Missing headers are only added to the request's header map. The request then
                // falls through to the base method, so the WebView loads it normally.
                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    if (!request.RequestHeaders.ContainsKey("Accept-Language"))
                    {
                        request.RequestHeaders.Add("Accept-Language", Java.Util.Locale.Default.Language);
                    }
                    if (!request.RequestHeaders.ContainsKey("X-RequestSignature"))
                    {
                        request.RequestHeaders.Add("X-RequestSignature", RequestSignature);
                    }
                    if (!request.RequestHeaders.ContainsKey("X-ClientId"))
                    {
                        request.RequestHeaders.Add("X-ClientId", BLL.appID);
                    }
                    if (!request.RequestHeaders.ContainsKey("X-ApiKey"))
                    {
                        request.RequestHeaders.Add("X-ApiKey", "YOUR_API_KEY");
                    }
                    if (!request.RequestHeaders.ContainsKey("X-ClientVersion"))
                    {
                        request.RequestHeaders.Add("X-ClientVersion", BLL.appVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return base.ShouldInterceptRequest(view, request);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            var url = request != null ? request.Url.ToString() : null;

            // With no URL, false lets the WebView handle the navigation itself.
            if (string.IsNullOrEmpty(url))
                return false;

            // A matching host is reloaded through LoadUrl with the extra headers, and true cancels
            // the original navigation. If building or loading fails, false lets the plain load go
            // ahead without the headers.
            if (IsHostOf(request.Url, PaymentBLL.HostDomain) || IsHostOf(request.Url, BLL.ZaldazoWebSiteHostUriNew))
            {
                try
                {
                    var additionalHeaders = new System.Collections.Generic.Dictionary<string, string>
                    {
                        ["Accept-Language"] = Java.Util.Locale.Default.Language,
                        ["X-RequestSignature"] = RequestSignature,
                        ["X-ClientId"] = BLL.appID,
                        ["X-ApiKey"] = "YOUR_API_KEY",
                        ["X-ClientVersion"] = BLL.appVersion
                    };
                    if (RequireSingleSignOn && BLL.isUserApp)
                    {
                        string token = AppPreferencesHelper.Get("jwtToken");
                        // In order to have a smooth navigation experience, use the temp token if the normal token is not yet refreshed on app start
                        if (string.IsNullOrEmpty(token))
                        {
                            // If both tokens are missing, the header is sent as "Bearer " with an
                            // empty token.
                            token = AppPreferencesHelper.Get("tempJwtToken");
                        }
                        additionalHeaders.Add("Authorization", $"Bearer {token}");
                    }

                    view.LoadUrl(url, additionalHeaders);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    return false;
                }
                return true;
            }
            else if (url == null || url.StartsWith("http://") || url.StartsWith("https://"))
            {
                return false;
            }

            return true;
        }

        private static bool IsHostOf(Android.Net.Uri uri, string configured)
        {
            string host = uri?.Host;
            if (string.IsNullOrEmpty(host) || string.IsNullOrEmpty(configured))
                return false;

            string expected = Android.Net.Uri.Parse(configured.Contains("://") ? configured : "https://" + configured)?.Host;
            if (string.IsNullOrEmpty(expected))
                return false;

            return host.Equals(expected, StringComparison.OrdinalIgnoreCase)
                || host.EndsWith("." + expected, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Registered as "PDFInterception" so that page script can call OpenPDFInExternalViewer with
    /// the intercepted URL.
    /// </summary>
    internal class PDFViewJavaScriptInterface : Java.Lang.Object
    {
        private string pdfUrl;
        private Context ctx;

        public PDFViewJavaScriptInterface(Context _ctx, string _pdfUrl)
        {
            pdfUrl = _pdfUrl;
            ctx = _ctx;
        }

        [Android.Webkit.JavascriptInterface, Java.Interop.Export]
        public void OpenPDFInExternalViewer()
        {
            // Hands the stored URL to any app that can view it. If no app can, StartActivity
            // throws ActivityNotFoundException.
            var uri = Android.Net.Uri.Parse(pdfUrl);
            var intent = new Intent(Intent.ActionView, uri);
            ctx.StartActivity(intent);
        }
    }
}
