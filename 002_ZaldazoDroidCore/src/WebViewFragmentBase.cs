/*
 * Shows one page in the base web view fragment, configured by constructor values fixed for the
 * fragment's life. OnCreateView sets the title and pull-to-refresh, turns on JavaScript and DOM
 * storage, installs PageClient, then loads the page. LoadPage either posts postData or sends a GET
 * with the signature header and, for SSO in the user app, a bearer token. Each finished page calls
 * back through PageClient into OnPageLoaded, which stops the refresh spinner, closes the progress
 * HUD and runs the script.
 */
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The web page of WebViewActivityBase. Pages of the app's own hosts get the signature and
    /// client headers (and the user's token when SSO is required); postData, when given, is sent
    /// as the body of a POST. The optional script runs after each page has loaded.
    /// </summary>
    public class WebViewFragmentBase : WebViewFragment
    {
        readonly string url;
        readonly string title;
        readonly string requestSignature;
        readonly string postData;
        readonly bool disablePullToRefresh;
        readonly bool showProgressHudWhileLoadingResources;
        readonly string jsScriptToExecute;
        readonly bool requireSingleSignOn;
        readonly bool isReload;

        public WebViewFragmentBase(string url, string title, string requestSignature, string postData, bool disablePullToRefresh,
            bool showProgressHudWhileLoadingResources, string jsScriptToExecute, bool requireSingleSignOn, bool isReload)
        {
            this.url = url;
            this.title = title;
            this.requestSignature = requestSignature;
            this.postData = postData;
            this.disablePullToRefresh = disablePullToRefresh;
            this.showProgressHudWhileLoadingResources = showProgressHudWhileLoadingResources;
            this.jsScriptToExecute = jsScriptToExecute;
            this.requireSingleSignOn = requireSingleSignOn;
            this.isReload = isReload;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var result = base.OnCreateView(inflater, container, savedInstanceState);
            if (!string.IsNullOrEmpty(title) && Activity is AndroidX.AppCompat.App.AppCompatActivity activity && activity.SupportActionBar != null)
                activity.SupportActionBar.Title = title;
            if (PullToRefresh != null)
                PullToRefresh.Enabled = !disablePullToRefresh;

            WebView.Settings.JavaScriptEnabled = true;
            WebView.Settings.DomStorageEnabled = true;
            // A reload skips the cache so the page comes fresh from the network.
            if (isReload)
                WebView.Settings.CacheMode = CacheModes.NoCache;
            // The client is set before LoadPage so the first page's finish already reaches
            // OnPageLoaded.
            WebView.SetWebViewClient(new PageClient(this) { RequestSignature = requestSignature });
            LoadPage();
            return result;
        }

        void LoadPage()
        {
            if (string.IsNullOrEmpty(url))
                return;
            if (showProgressHudWhileLoadingResources)
                ProgressHud.Show(Activity, null, Globalization.LocalizedString("Loading"), true, true);
            // Any non-null postData, even an empty string, takes the POST path, which sends
            // neither the signature nor the Authorization header.
            if (postData != null)
            {
                WebView.PostUrl(url, Encoding.UTF8.GetBytes(postData));
                return;
            }
            var headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(requestSignature))
                headers["X-RequestSignature"] = requestSignature;
            if (requireSingleSignOn && BLL.isUserApp)
            {
                // Falls back to tempJwtToken when no jwtToken is stored.
                var token = AppPreferencesHelper.Get("jwtToken");
                if (string.IsNullOrEmpty(token))
                    token = AppPreferencesHelper.Get("tempJwtToken");
                headers["Authorization"] = $"Bearer {token}";
            }
            WebView.LoadUrl(url, headers);
        }

        /// <summary>
        /// Pull-to-refresh reloads the current page instead of calling LoadPage, so the progress
        /// HUD is not shown again.
        /// </summary>
        public override void OnRefresh()
        {
            WebView?.Reload();
        }

        void OnPageLoaded(WebView view)
        {
            // Runs after every page finish, including reloads and navigations inside the page, so
            // the script runs on each of them.
            if (PullToRefresh != null)
                PullToRefresh.Refreshing = false;
            if (showProgressHudWhileLoadingResources)
                ProgressHud.Dismiss();
            if (!string.IsNullOrEmpty(jsScriptToExecute))
                view.EvaluateJavascript(jsScriptToExecute, null);
        }

        class PageClient : BottomSheetWebViewClient
        {
            readonly WebViewFragmentBase owner;

            /// <summary>
            /// Hands the fragment's activity and SSO flag to the base client; the owner link lets
            /// OnPageFinished reach OnPageLoaded.
            /// </summary>
            public PageClient(WebViewFragmentBase owner) : base(owner.Activity, null, null, owner.requireSingleSignOn)
            {
                this.owner = owner;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                // The base handling runs first, then the fragment's own page-loaded steps.
                base.OnPageFinished(view, url);
                owner.OnPageLoaded(view);
            }
        }
    }
}
