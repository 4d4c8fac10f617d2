/*
 * Hosts a WebView whose layout depends on isModallyPresented, passes pause and resume on to it,
 * and manages its lifetime across view recreation. The WebView property gives null while the
 * fragment has no view. The WebView itself is destroyed when a new view replaces it or in
 * OnDestroy.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;

namespace Zaldazo.Droid.Core
{
    public class WebViewFragment : RefreshableFragmentBase
    {
        WebView mWebView;
        View view;
        private bool mIsWebViewAvailable;

        /// <summary>
        /// Read only in OnCreateView, so a subclass must set it before the view is created.
        /// </summary>
        protected bool isModallyPresented = false;

        public WebView WebView
        {
            get
            {
                if (!mIsWebViewAvailable)
                {
                    return null;
                }

                return mWebView;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (isModallyPresented)
            {
                view = inflater.Inflate(Resource.Layout.web_fragment_base_modal, container, false);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.web_fragment_base, container, false);
            }

            // When the view is recreated, the WebView kept from the previous view is destroyed
            // before the new one is looked up.
            if (mWebView != null)
            {
                mWebView.Destroy();
            }

            mWebView = view.FindViewById<WebView>(Resource.Id.webview);
            mIsWebViewAvailable = true;
            PullToRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();
            return view;
        }

        public override void OnPause()
        {
            base.OnPause();
            mWebView.OnPause();
        }

        public override void OnResume()
        {
            mWebView.OnResume();
            base.OnResume();
        }

        public override void OnDestroyView()
        {
            // This only marks the WebView unavailable; the instance stays referenced until the
            // next OnCreateView or OnDestroy destroys it.
            mIsWebViewAvailable = false;
            base.OnDestroyView();
        }

        public override void OnDestroy()
        {
            if (mWebView != null)
            {
                mWebView.Destroy();
                mWebView = null;
            }

            base.OnDestroy();
        }
    }
}
