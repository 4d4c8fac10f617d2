/*
 * Shows wire-transfer payment instructions and collects the sender's full name and bank name for
 * one product. OnCreate loads the HTML passed in the intent into a WebView and keeps the content
 * hidden behind a progress dialog until the page has finished loading. It also pre-fills both
 * fields with the values from the last successful submission. btnSubmitClicked requires both
 * fields and sends them with the user id and product id. On success it saves the values to
 * preferences, returns them to the caller with Result.Ok and finishes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

using ServiceStack;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Webkit;
using Android.Content.PM;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.App;
using EditorActionEventArgs = global::Android.Widget.TextView.EditorActionEventArgs;
using Java.Interop;

using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using System.Linq.Expressions;


namespace Zaldazo.UserApp.Droid
{
    [Activity(Label = "@string/WireTransferMethod", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WireTransferPaymentModalActivity : BaseActivity
    {
        #region declarations

            /// <summary>
            /// The scroll view is made invisible until the WebView reports that loading is
            /// finished, so the form and the instructions appear together.
            /// </summary>
            ScrollView scrollView;
            WebView webviewContent;    
            EditText etSenderFullName, etSenderBankName;
            /// <summary>
            /// Read from the "ProductId" intent extra, and 0 when the extra is missing.
            /// </summary>
            public int ProductId { get; set; }
            public string WireTransferInfoHTML { get; set; }
            public bool isPresented { get; set; }

        #endregion

        #region lifecyle

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            try
            {
                
                SetContentView (Resource.Layout.WireTransferPaymentModalActivity);
                Title = "WireTransferMethod".LocalizedString();
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);

                // This dialog is dismissed only by the WebView's finished-loading callback below.
                ProgressDialog dialog = ProgressHud.Show(this);

                scrollView = FindViewById<ScrollView>(Resource.Id.svContent);
                webviewContent = FindViewById<WebView>(Resource.Id.wbvContent);
                etSenderFullName = FindViewById<EditText>(Resource.Id.etSenderName);
                etSenderBankName = FindViewById<EditText>(Resource.Id.etSenderBankName);

                WireTransferInfoHTML = Intent.GetStringExtra("WireTransferInfoHTML");
                ProductId = Intent.GetIntExtra("ProductId", 0);

                // Pre-fills the fields with the sender details saved after the last successful
                // submission.
                etSenderFullName.Text = AppPreferencesHelper.Get("WireTransferSenderFullName");
                etSenderBankName.Text = AppPreferencesHelper.Get("WireTransferSenderBankName");

                scrollView.Visibility = ViewStates.Invisible;

                ZaldazoWebChromeClient webChromeClient = new ZaldazoWebChromeClient();
                ZaldazoWebViewClient webViewClient = new ZaldazoWebViewClient();

                webviewContent.SetWebChromeClient (webChromeClient);
                webviewContent.SetWebViewClient (webViewClient);

                // When the page has loaded, the progress dialog is dismissed and the hidden
                // content is shown.
                webViewClient.OnFinishedLoadingCallback = () => {

                    dialog?.Dismiss();
                    scrollView.Visibility = ViewStates.Visible;
                    
                };

                webviewContent.Settings.JavaScriptEnabled = true;

                webviewContent.SetBackgroundColor(Color.Transparent);
                // The HTML is Base64-encoded and loaded with the "base64" encoding, so characters
                // in it need no URL escaping and UTF-8 text survives intact.
                var encodedHtml = Base64.EncodeToString(Encoding.UTF8.GetBytes(WireTransferInfoHTML), Base64Flags.Default);

                webviewContent.LoadData(encodedHtml,"text/html; charset=utf-8","base64");


                // Records the view event with the product id as a parameter.
                string Event = "Viewed Wire Transfer";
                var EventParams = new Dictionary<string, object>();
                EventParams.Add("Product Id", ProductId);
                Analytics.Track(Event, EventParams);

            }
            catch (Exception ex)
            {
                
                Logger.LogException(ex);
            }
        }


        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.UserWireTransferPaymentInstructionsPage.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        #endregion lifecyle

        #region Events

        
        /// <summary>
        /// Export makes this method callable from Java under the name btnSubmitClicked so a view
        /// can bind it as its click handler.
        /// </summary>
        [Export("btnSubmitClicked")]
        public void btnSubmitClicked(View sender) {

            try
            {

                var senderName = etSenderFullName.Text.Trim();
                var senderBank = etSenderBankName.Text.Trim();

                // Both fields are required and share one message; the name is checked first, and
                // the method returns before any request is sent.
                if (senderName.IsNullOrEmpty())
                {

                    DialogHelper.ShowErrorAlert(this, error: "GeneralReqVal".LocalizedString());
                    return;
                }

                if (senderBank.IsNullOrEmpty())
                {

                    DialogHelper.ShowErrorAlert(this, error: "GeneralReqVal".LocalizedString());
                    return;

                }

                ProgressDialog dialog = ProgressHud.Show(this);

                // The request ties the sender details to the current user and to the product
                // passed in the intent.
                PaymentBLL.SendWireTransferInfo(new WireTransferSenderInfoSaveRequest() {
                    UserAuthId = CurrentUser.UserId,
                    SenderFullName = senderName,
                    SenderBankName = senderBank,
                    ProductId = ProductId
                }).Success((q) => {

                    Analytics.Track("Submitted Wire Transfer Info");
                    // Saved only after the server accepts them, so the next visit pre-fills the
                    // last accepted values.
                    AppPreferencesHelper.Put("WireTransferSenderFullName", senderName);
                    AppPreferencesHelper.Put("WireTransferSenderBankName", senderBank);

                    Intent intent = new Intent();
                    intent.PutExtra("SenderFullName", senderName);
                    intent.PutExtra("SenderBankName", senderBank);
                    // The calling activity receives both values as extras together with Result.Ok.
                    SetResult(Android.App.Result.Ok, intent);
                    
                    dialog?.Dismiss();
                    Finish();

                },true, TaskContinuationOptions.OnlyOnRanToCompletion).Error((ex) => {

                    // On failure the activity stays open with the fields unchanged, so the user
                    // can try again.
                    dialog?.Dismiss();
                    var errMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, error: errMsg);

                } );
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        #endregion;

    }

}
