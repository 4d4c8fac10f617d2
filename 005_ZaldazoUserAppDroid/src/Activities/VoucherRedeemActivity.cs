/*
 * Lets the user type a voucher code and redeem it with the backend, in one of two modes read from
 * the launching intent. OnCreate picks localized texts, styling and an image by mode, and
 * highlights captions inside the title and info texts by finding them as substrings. The submit
 * button checks the text box and passes the trimmed code to RedeemVoucherCode. That method sends
 * the request with the stored user id and the mode, copies subscription data into CurrentUser on
 * success, and shows the server's message. Analytics events are tracked on view, success and
 * failure.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Java.Interop;
using ServiceStack;

namespace Zaldazo.UserApp.Droid.Activities
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class VoucherRedeemActivity : BaseActivity
    {
        TextView tvRedeemTitle;
        TextView tvRedeemTextView;
        EditText tvVoucherTextBox;
        ImageView ivRedeemImg;
        public string ErrorMsg { get; set; }
        /// <summary>
        /// Set once in OnCreate from the intent extra, defaulting to false, and reused for every
        /// localized key, analytics event and the redemption request.
        /// </summary>
        public bool isOrganizationMode = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_voucher);
            isOrganizationMode = Intent.GetBooleanExtra("isOrganizationMode", false);
            this.Title = Globalization.LocalizedString(isOrganizationMode ? "VoucherRedeemNavTitleOrganization" : "VoucherRedeemNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            tvRedeemTitle = FindViewById<TextView>(Resource.Id.textVoucherCodeTitle);
            tvRedeemTextView = FindViewById<TextView>(Resource.Id.textRedeemInfo);
            tvVoucherTextBox = FindViewById<EditText>(Resource.Id.textVoucherTextBox);

            tvRedeemTitle.Text = Globalization.LocalizedString(isOrganizationMode ? "VoucherTitleLabelOrganization" : "VoucherTitleLabel");
            tvRedeemTextView.Text = Globalization.LocalizedString(isOrganizationMode ? "RedeemTextMsgOrganization" : "RedeemTextMsg");

            tvVoucherTextBox.TextAlignment = TextAlignment.Center;
            tvRedeemTextView.TextAlignment = TextAlignment.Center;
            tvRedeemTitle.TextAlignment = TextAlignment.Center;

            ivRedeemImg = FindViewById<ImageView>(Resource.Id.imageView9);
            if (isOrganizationMode)
            {
                ivRedeemImg.SetImageResource(Resource.Drawable.logobespoked);
            }


            Analytics.Track("Viewed Redeem Bundle Voucher Code", new Dictionary<string, object>() { { "isOrganizationMode" , isOrganizationMode } });


            // Initialize a SpannableString with the intended text.
            var textWithSpans = new Android.Text.SpannableString(tvRedeemTitle.Text);
            // Each highlighted caption must occur inside the localized text it styles, because
            // IndexOf returns -1 when it does not, giving SetSpan an out-of-range start. Only the
            // first occurrence is styled.
            var coloredText = Globalization.LocalizedString(isOrganizationMode ? "VoucherTitleLabelColoredCaptionOrganization" : "VoucherTitleLabelColoredCaption");

            // The span runs from the caption's first index to that index plus its length, end
            // exclusive; for a title 'Enter your code' and caption 'code' that is 11 to 15.
            textWithSpans.SetSpan(new Android.Text.Style.ForegroundColorSpan(Android.Graphics.Color.ParseColor("#C53F3F")), tvRedeemTitle.Text.IndexOf(coloredText), tvRedeemTitle.Text.IndexOf(coloredText) + coloredText.Length, 0);
            
            // TextFormatted replaces the plain text with the spanned copy, which is built from the
            // title text set above, so that text must be assigned first.
            tvRedeemTitle.TextFormatted = textWithSpans;


            var styledText = new Android.Text.SpannableString(tvRedeemTextView.Text);

            var boldText1 = Globalization.LocalizedString(isOrganizationMode ? "RedeemTextMsgStyledCaption1Organization" : "RedeemTextMsgStyledCaption1");

            // The first and third captions get both bold and underline spans over the same range;
            // the second gets bold only.
            styledText.SetSpan(new Android.Text.Style.StyleSpan(Android.Graphics.TypefaceStyle.Bold), tvRedeemTextView.Text.IndexOf(boldText1), tvRedeemTextView.Text.IndexOf(boldText1) + boldText1.Length, 0);
            styledText.SetSpan(new Android.Text.Style.UnderlineSpan(), tvRedeemTextView.Text.IndexOf(boldText1), tvRedeemTextView.Text.IndexOf(boldText1) + boldText1.Length, 0);

            var boldText2 = Globalization.LocalizedString(isOrganizationMode ? "RedeemTextMsgStyledCaption2Organization" : "RedeemTextMsgStyledCaption2");

            styledText.SetSpan(new Android.Text.Style.StyleSpan(Android.Graphics.TypefaceStyle.Bold), tvRedeemTextView.Text.IndexOf(boldText2), tvRedeemTextView.Text.IndexOf(boldText2) + boldText2.Length, 0);


            var boldText3 = Globalization.LocalizedString(isOrganizationMode ? "RedeemTextMsgStyledCaption3Organization" : "RedeemTextMsgStyledCaption3");

            styledText.SetSpan(new Android.Text.Style.StyleSpan(Android.Graphics.TypefaceStyle.Bold), tvRedeemTextView.Text.IndexOf(boldText3), tvRedeemTextView.Text.IndexOf(boldText3) + boldText3.Length, 0);
            styledText.SetSpan(new Android.Text.Style.UnderlineSpan(), tvRedeemTextView.Text.IndexOf(boldText3), tvRedeemTextView.Text.IndexOf(boldText3) + boldText3.Length, 0);


            tvRedeemTextView.TextFormatted = styledText;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Each resume resets the in-app message context to this screen's launch context before
            // asking for a message, so returning to the screen sets it again.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.InsuranceRedeemCodeVCOnLaunch.ToString());
            SyreLinDelegate.ShowInAppMessage(this);


        }

        [Export("SubmitButtonClicked")]
        public void SubmitButtonClicked(View v)
        {
            // The emptiness check runs on the untrimmed text, so input of only spaces passes it
            // and is sent as an empty code after Trim.
            if (!String.IsNullOrEmpty(tvVoucherTextBox.Text))
            {
                RedeemVoucherCode(tvVoucherTextBox.Text.Trim());
            }
            else
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("EmptyVoucherCodeErrorMsg"));
            }
        }

         /// <summary>
         /// Shows a progress dialog, sends the code with the stored user id and the current mode,
         /// and handles the asynchronous reply; both the success and the error handler dismiss the
         /// dialog before anything else.
         /// </summary>
         public void RedeemVoucherCode(string code, Action callback = null)
        {
            int userId = AppPreferencesHelper.GetInt("UserId");
            var dialog = ProgressHud.Show(this, title:null, message: Globalization.LocalizedString("PleaseWait"));
            
       
            PaymentBLL.RedeemVoucherCode(new VoucherCodeRedemptionRequest() { UserAuthId = userId, VoucherCode = code, isOrganizationMode = isOrganizationMode })
                .Success((q) =>
                {
                    dialog?.Dismiss();
                    // Result separates a reply where the server refused the code, which shows the
                    // server's ErrorMsg, from an accepted one; thrown or transport errors go to
                    // the Error handler instead.
                    if(q.Result)
                    {
                        Analytics.Track("Redeem Bundle Voucher Code Succeeded", new Dictionary<string, object>() { { "VoucherCode" , code } , { "isOrganizationMode" , isOrganizationMode } });
                        
                        // Subscription fields on CurrentUser are overwritten only when the reply
                        // carries a subscription, and the bundle fields only when it also carries
                        // bundle benefits; otherwise their earlier values stay.
                        if (q.UserSubscriptionDto != null)
                        {
                            CurrentUser.SubscriptionStatus = q.UserSubscriptionDto.SubscriptionStatus;
                            CurrentUser.isSubscriber = q.UserSubscriptionDto.isSubscriber;
                            CurrentUser.isSubscriptionActive = q.UserSubscriptionDto.isSubscriptionActive;
                            CurrentUser.CanUseSubscriptionBenefits = q.UserSubscriptionDto.CanUseSubscriptionBenefits;
                            CurrentUser.DidUserConsumeAFreeTrialBefore = q.UserSubscriptionDto.DidConsumeAFreeTrialBefore;
                            CurrentUser.NextBillingDate = q.UserSubscriptionDto.NextBillingDate;
                            CurrentUser.SubscriptionType = q.UserSubscriptionDto.Type;
                            if (q.UserSubscriptionDto.BundleBenefits != null)
                            {
                                CurrentUser.BundleCode = q.UserSubscriptionDto.BundleBenefits.BundleCode;
                                CurrentUser.BundleBenefitsStartDate = q.UserSubscriptionDto.BundleBenefits.BundleBenefitsStartDate;
                                CurrentUser.HasBundleSubscriptionBenefits = q.UserSubscriptionDto.BundleBenefits.HasBundleSubscriptionBenefits;
                                CurrentUser.TotalSubscriptionInDays = q.UserSubscriptionDto.BundleBenefits.TotalSubscriptionInDays;
                                CurrentUser.LastActivityDate = q.UserSubscriptionDto.BundleBenefits.LastActivityDate;
                                CurrentUser.HasNonSubscriptionBenefits = q.UserSubscriptionDto.BundleBenefits.HasNonSubscriptionBenefits;
                                CurrentUser.ConsultationType = q.UserSubscriptionDto.BundleBenefits.ConsultationType;
                            }
                        }

                        // The success alert comes after CurrentUser is updated, so state has
                        // already changed when the user sees it.
                        DialogHelper.ShowAlert(this, q.SuccessMsg);
                    }
                    else
                    {
                        DialogHelper.ShowErrorAlert(this, q.ErrorMsg);
                        Analytics.Track("Redeem Bundle Voucher Code Failed", new Dictionary<string, object>() { { "VoucherCode" , code } , { "isOrganizationMode" , isOrganizationMode } });
                    }
                    
                })
                .Error((ex)=>
                {
                    dialog?.Dismiss();
                    // Exceptions are turned into a message by the logger helper and shown under
                    // the localized Error title.
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"),Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }
    }
}
