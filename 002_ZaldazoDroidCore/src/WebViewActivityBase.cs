/*
 * Hosts a single web page inside a fragment, configured from intent extras read in OnCreate.
 * OnCreate reuses a fragment already registered under its tag, or creates a WebViewFragmentBase
 * from the URL, title, signature, headers and flags and adds it. OnResume sets the in-app
 * messaging context, records a page-view event for qualifying URLs and aligns the Java default
 * locale with the resource locale. RunJsFunction evaluates script in the fragment's web view, and
 * OnDismissAction uses it to hand a cleaned result back to the caller as the Ok result. Back
 * presses step through web history only when EnableBackNavigation is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using System.Timers;
using Android.Webkit;
using Java.Net;
using Android.Graphics;
using System.Runtime;
using Java.IO;
using Android.Net;
using Android.Print;
using Android.Content.PM;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;

namespace Zaldazo.Droid.Core
{
    public class WebViewActivityBase : BaseActivity
    {
        protected string Url;
        protected string Title;
        protected string RequestSignature;
        protected bool EnableBackNavigation;
        protected bool isModallyPresented;
        protected bool ShowProgressHudWhileLoadingResources;
        protected WebViewFragmentBase fragment;
        private bool RequireSingleSignOn;
        private bool IsReload;
        private bool IsFromChatMessage;
        protected LinearLayout modalbuttonLayout;
        private bool ShowIntercomLauncher;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Read before base.OnCreate. When it is false, the action bar shows an up arrow, which
            // OnOptionsItemSelected treats as back.
            isModallyPresented = Intent.GetBooleanExtra("isModallyPresented", false);
            base.OnCreate(savedInstanceState);
            if (!isModallyPresented)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }
            SetContentView(Resource.Layout.activity_with_fragment_default);
            Url = Intent.GetStringExtra("Url");
            Title = Intent.GetStringExtra("Title");
            RequestSignature = Intent.GetStringExtra("RequestSignature");
            EnableBackNavigation = Intent.GetBooleanExtra("EnableBackNavigation", false);
            RequireSingleSignOn = Intent.GetBooleanExtra("requireSSO", false);
            IsReload = Intent.GetBooleanExtra("IsReload", false);
            IsFromChatMessage = Intent.GetBooleanExtra("IsFromChatMessage", false);
            var postHeaders = Intent.GetStringExtra("PostHeaders");
            var disablePullToRefresh = Intent.GetBooleanExtra("DisablePullToRefresh", false);
            var jsScriptToExecute = Intent.GetStringExtra("JsScriptToExecute");
            // This local value is what reaches the fragment. The protected field of the same name
            // is not assigned here.
            var ShowProgressHudWhileLoadingResources = Intent.GetBooleanExtra("ShowProgressHudWhileLoadingResources", false);

            ShowIntercomLauncher = Intent.GetBooleanExtra("showIntercomLauncher", false);

            // A fragment restored by the fragment manager after recreation is found by this tag
            // and reused, so no second copy is added.
            fragment = SupportFragmentManager.FindFragmentByTag("doctorcategorylist_fragment") as WebViewFragmentBase;
            if (fragment == null)
            {
                fragment = new WebViewFragmentBase(Url, Title, RequestSignature, postHeaders, disablePullToRefresh,ShowProgressHudWhileLoadingResources, jsScriptToExecute, RequireSingleSignOn, IsReload);
                var transaction = SupportFragmentManager.BeginTransaction();
                transaction.Add(Resource.Id.activity_container, fragment, "doctorcategorylist_fragment");
                transaction.Commit();
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.WebView.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
            // A page-view event is sent only when Url contains none of the three payment strings
            // and the page did not come from a chat message. A null Url makes each check null, and
            // null == false is false, so nothing is tracked.
            if (Url?.Contains(PaymentBLL.InsuranceEligibilityCheckUrl) == false)
            if (Url?.Contains(PaymentBLL.PatientSelectorForm) == false)
            if (Url?.Contains(PaymentBLL.HostDomain) == false && !IsFromChatMessage)
            {
                var eventRequest = "Viewed Web Page";

                var parameters = new Dictionary<string, object> {
                    { "Url",Url },
                    {"Title",Title }
                };
                Analytics.Track(eventRequest, parameters);
            }
            IntercomDelegate.ShowIntercomLauncher(ShowIntercomLauncher);
            // If resources use "ar" while the Java default locale is "en", the default is switched
            // to "ar".
            if (Resources.Configuration.Locale.Language != Java.Util.Locale.Default.Language)
            {
                Java.Util.Locale.Default = new Java.Util.Locale(Resources.Configuration.Locale.Language);
            }
        }
       
        public void RunJsFunction(string jsCommand, Action<string> postExecuteAction)
        {
            // Post queues the work on the web view's thread. If the fragment or WebView is null,
            // nothing runs and postExecuteAction is never called.
            fragment?.WebView?.Post(async () =>
            {
                try
                {
                    var result = new Zaldazo.Droid.Core.Common.WebViewJavascriptResult();
                    fragment.WebView.EvaluateJavascript(jsCommand, result);

                    // The result object receives EvaluateJavascript's callback. Awaiting it yields
                    // the script's value as a string.
                    var receivedResult = await result.JsResult;
                    postExecuteAction?.Invoke(receivedResult);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    // This runs inside an async lambda queued by Post, so the error is logged here
                    // and does not reach the caller of RunJsFunction.
                }
            });
        }
        /// <summary>
        /// Export lets a layout's onClick attribute call this method by name.
        /// </summary>
        [Java.Interop.Export("btnCancelClicked")]
        public void btnCancelClicked(View sender)
        {
            OnBackPressed();
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    OnBackPressed();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public void OnDismissAction(string jsScript, string intentExtraName, Action postExecutionCallback)
        {
            try
            {
                RunJsFunction(jsScript, (jsResult) =>
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(jsResult)){
                            // EvaluateJavascript returns JSON-encoded text, so both ends are
                            // unquoted and then every backslash is removed. For example,
                            // "{\"ok\":true}" becomes {"ok":true}, but a backslash that belongs to
                            // the data is removed too.
                            if (jsResult[0] == '"' && jsResult[jsResult.Length - 1] == '"'){
                                jsResult = jsResult.Trim('"');
                            }
                            jsResult = jsResult.Replace("\\", "");
                        }
                        var dataIntent = new Intent();
                        dataIntent.PutExtra("JsResult", jsResult);
                        // The result is set before postExecutionCallback runs, so it is already in
                        // place if that callback closes the activity.
                        SetResult(Result.Ok, dataIntent);

                        postExecutionCallback?.Invoke();
                    }catch (Exception ex)
                    { 
                        Logger.LogException(ex); 
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override void OnBackPressed()
        {
            // With navigation enabled, back first pops web history. It leaves the activity only
            // when the history is empty or there is no fragment or WebView.
            if (EnableBackNavigation)
            {
                if (fragment != null)
                {
                    if (fragment.WebView != null && fragment.WebView.CanGoBack())
                    {
                        fragment.WebView.GoBack();
                    }
                    else
                    {
                        base.OnBackPressed();
                    }
                }
                else
                {
                    base.OnBackPressed();
                }
            }
            else
            {
                base.OnBackPressed();
            }
        }
    }
}
