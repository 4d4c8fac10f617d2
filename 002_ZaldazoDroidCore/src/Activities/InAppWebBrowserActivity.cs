/*
 * Shows a web page inside the app. OnCreate reads the target URL and a title from the launching
 * Intent's extras and puts a one-line title view in the support action bar. It then attaches view
 * and chrome clients that share one progress bar, enables JavaScript and DOM storage, and loads
 * the URL. The up arrow acts as the back button, and analytics are flushed when the activity is
 * destroyed.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Zaldazo.Droid.Core.Activities
{
    [Activity(Label = "InAppWebBrowserActivity")]
    public class InAppWebBrowserActivity : BaseActivity
    {
        /// <summary>
        /// Read from the "navBarTitle" extra; it may be null, in which case the action bar shows an
        /// empty title.
        /// </summary>
        string NavBarTitle;
        ProgressBar progressBar;
        WebView inAppWebView;
        string linkURL;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.in_app_webview_activity);

            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            inAppWebView = FindViewById<WebView>(Resource.Id.inAppWebView);

            // A missing extra yields null, so LoadUrl below receives an empty string instead of
            // null.
            linkURL = Intent.GetStringExtra("linkURL");
            NavBarTitle = Intent.GetStringExtra("navBarTitle");

            // Must run after NavBarTitle is read, because the custom title view copies its text
            // once when it is built.
            SetUpSupportActionBar();

            // Both clients get the same ProgressBar, so page-load callbacks and progress updates
            // drive a single indicator.
            inAppWebView.SetWebViewClient(new InAppWebViewClient(progressBar));
            inAppWebView.SetWebChromeClient(new InAppWebChromeClient(progressBar));

            var webSettings = inAppWebView.Settings;
            webSettings.JavaScriptEnabled = true;

            webSettings.DomStorageEnabled = true;
            inAppWebView.LoadUrl(linkURL ?? string.Empty);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        private void SetUpSupportActionBar()
        {
            // The view fills the bar's width and wraps its height, so a long title is cut off with
            // an ellipsis on one line.
            AndroidX.AppCompat.App.ActionBar.LayoutParams layout = new AndroidX.AppCompat.App.ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                                        ViewGroup.LayoutParams.WrapContent);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            // The built-in title is hidden so that only the custom TextView shows text.
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            TextView textViewData = new TextView(this);
            textViewData.Text = NavBarTitle ?? string.Empty;
            textViewData.TextSize = 20;
            textViewData.Ellipsize = TextUtils.TruncateAt.End;
            textViewData.SetMaxLines(1);
            textViewData.SetTextColor(Color.White);
            FontHelper.SetCustomFont(textViewData, "TextView", "", false);
            SupportActionBar.SetCustomView(textViewData, layout);
        }


        protected override void OnDestroy()
        {
            Analytics.Flush();
            base.OnDestroy();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The up arrow enabled in SetUpSupportActionBar reports the framework Home id. It is
            // handled like the back button and consumed by returning true.
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
