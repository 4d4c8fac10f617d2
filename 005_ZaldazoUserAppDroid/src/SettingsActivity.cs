/*
 * Shows the user's payment and subscription settings: wallet balance, saved card, subscription
 * plan, and optional top-up and Qitaf rows. Each resume binds whatever was loaded last, then
 * fetches the payment methods again. On success the response is stored, subscription fields are
 * copied onto CurrentUser, and the screen is rebound on the UI thread with each optional row shown
 * or hidden by its enabled flag. Row clicks are exported handlers that track an analytics event
 * where needed and open the matching screen or top-up modal. Card deletion uses the same progress
 * and error pattern as loading.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Zaldazo.Backend.Service.ServiceModel;
using ServiceStack;
using System;
using CustomPicker;
using Com.Appsflyer;
using AndroidX.Core.Content;
using AndroidX.Core.App;
using Zaldazo.Droid.Core;
using AndroidX.Core.Content.PM;

namespace Zaldazo.UserApp.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : SettingsActivityBase
    {
        /// <summary>
        /// The top-up row and its separator are shown or hidden together by the wire-transfer
        /// methods below.
        /// </summary>
        private LinearLayout TopUpZaldazoCreditRow;
        private View viewSeparatorTopUpCreditsRow;
        /// <summary>
        /// Becomes true when an enabled card has details and false when an enabled card has none.
        /// </summary>
        private bool userHasCreditCard = false;
        private LinearLayout QitafRow;
        private LinearLayout SubscriptionRow;
        public UserPaymentMethods PaymentMethodsViewModel { get; set; }
        public UserSubscriptionDto SubscriptionPlan { get; set; }
        /// <summary>
        /// Text for the card row, falling back to the localized none string whenever no enabled
        /// card with details is present.
        /// </summary>
        private string creditCardDetails = Globalization.LocalizedString("CreditCardNone");
        private string subscriptionPlanTitle = "";
        private string ZaldazoCreditCurrencyShortName = "";
        private View viewSeparatorQitafRow;
        /// <summary>
        /// Stays 0 until a payment-methods response has been bound, so the first bind shows a zero
        /// balance.
        /// </summary>
        private float zaldazoCreditBalance;

        public SettingsActivity() : base()
        {
            // Sets base-class members: the activity class to return to on log out and the app type
            // string.
            LogOutActivityClass = global::Java.Lang.Class.FromType(typeof(MainActivity));
            AppType = "UserApp";
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            viewSeparatorTopUpCreditsRow = FindViewById<View>(Resource.Id.viewSeparatorTopUpCreditsRow);
            TopUpZaldazoCreditRow = FindViewById<LinearLayout>(Resource.Id.topUpCreditRow);

            viewSeparatorQitafRow = FindViewById<View>(Resource.Id.viewSeparatorQitafRow);
            QitafRow = FindViewById<LinearLayout>(Resource.Id.qitafRow);
            SubscriptionRow = FindViewById<LinearLayout>(Resource.Id.subscriptionRow);
            // The subscription row starts hidden and is shown later only when the loaded plan
            // allows subscription benefits.
            ShowHideSubscriptionRow(false);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // BindData runs first with the last loaded data, or the defaults on first open, so the
            // labels are filled while the fresh request is in flight.
            BindData();
            LoadAndBindRemoteData();
        }

        /// <summary>
        /// Uses Gone rather than Invisible, so the hidden row takes no space in the layout.
        /// </summary>
        private void ShowHideSubscriptionRow(bool show)
        {
            if (show)
            {
                SubscriptionRow.Visibility = ViewStates.Visible;
            }
            else
            {
                SubscriptionRow.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Hides the row and its separator together so no stray divider remains.
        /// </summary>
        private void HideQitafPaymentMethod()
        {
            QitafRow.Visibility = ViewStates.Gone;
            viewSeparatorQitafRow.Visibility = ViewStates.Gone;
        }

        private void ShowQitafPaymentMethod()
        {
            QitafRow.Visibility = ViewStates.Visible;
            viewSeparatorQitafRow.Visibility = ViewStates.Visible;
        }

        private void HideWireTransferPaymentMethod()
        {
            TopUpZaldazoCreditRow.Visibility = ViewStates.Gone;
            viewSeparatorTopUpCreditsRow.Visibility = ViewStates.Gone;
        }
        private void ShowWireTransferPaymentMethod()
        {
            TopUpZaldazoCreditRow.Visibility = ViewStates.Visible;
            viewSeparatorTopUpCreditsRow.Visibility = ViewStates.Visible;
        }


        public void LoadAndBindRemoteData()
        {
            // The completion runs only after a successful load, so on error the rows keep their
            // previous visibility.
            LoadRemoteData(() =>
            {
                // Views are touched only inside RunOnUiThread, so the completion may be called
                // from any thread.
                RunOnUiThread(() =>
                {
                    BindData();
                    // The top-up row follows the wire-transfer method: it is shown only when that
                    // method exists and is enabled, and hidden when it is null or disabled.
                    if( PaymentMethodsViewModel.WireTransferMethod != null && PaymentMethodsViewModel.WireTransferMethod.isEnabled)
                    {
                        ShowWireTransferPaymentMethod();
                    }
                    else
                    {
                        HideWireTransferPaymentMethod();
                    }

                    if (PaymentMethodsViewModel.QitafPoints != null && PaymentMethodsViewModel.QitafPoints.isEnabled)
                    {
                        ShowQitafPaymentMethod();
                    }
                    else
                    {
                        HideQitafPaymentMethod();
                    }
                });
            });
        }

        public void LoadRemoteData(System.Action completionBlock = null)
        {
            // The progress dialog is dismissed on both the success and the error path.
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"));
            // The user id comes from stored preferences, and the request lists that user's payment
            // methods and subscription plan.
            var userId = AppPreferencesHelper.GetInt("UserId");

            PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = userId })
            .Success(q =>{
                dialog?.Dismiss();
                PaymentMethodsViewModel = q.Result;
                SubscriptionPlan = q.SubscriptionPlan;
                // Without a plan, CurrentUser keeps its previous subscription values.
                if (SubscriptionPlan != null)
                {
                    CurrentUser.SubscriptionStatus = SubscriptionPlan.SubscriptionStatus;
                    CurrentUser.isSubscriber = SubscriptionPlan.isSubscriber;
                    CurrentUser.isSubscriptionActive = SubscriptionPlan.isSubscriptionActive;
                    CurrentUser.CanUseSubscriptionBenefits = SubscriptionPlan.CanUseSubscriptionBenefits;
                    CurrentUser.DidUserConsumeAFreeTrialBefore = SubscriptionPlan.DidConsumeAFreeTrialBefore;
                    CurrentUser.NextBillingDate = SubscriptionPlan.NextBillingDate;
                    CurrentUser.SubscriptionType = SubscriptionPlan.Type;
                    // This only ever shows the row, so a plan that loses benefits does not hide it
                    // again while this activity lives.
                    if (SubscriptionPlan.CanUseSubscriptionBenefits)
                    {
                        ShowHideSubscriptionRow(true);
                    }
                    // Bundle fields are copied only when present; otherwise the earlier bundle
                    // values stay on CurrentUser.
                    if (SubscriptionPlan.BundleBenefits != null)
                    {
                        CurrentUser.BundleCode = SubscriptionPlan.BundleBenefits.BundleCode;
                        CurrentUser.BundleBenefitsStartDate = SubscriptionPlan.BundleBenefits.BundleBenefitsStartDate;
                        CurrentUser.HasBundleSubscriptionBenefits = SubscriptionPlan.BundleBenefits.HasBundleSubscriptionBenefits;
                        CurrentUser.TotalSubscriptionInDays = SubscriptionPlan.BundleBenefits.TotalSubscriptionInDays;
                        CurrentUser.LastActivityDate = SubscriptionPlan.BundleBenefits.LastActivityDate;
                        CurrentUser.HasNonSubscriptionBenefits = SubscriptionPlan.BundleBenefits.HasNonSubscriptionBenefits;
                        CurrentUser.ConsultationType = SubscriptionPlan.BundleBenefits.ConsultationType;
                    }

                }
                // Called on success only, after the state above is updated, so callers see the new
                // view model.
                completionBlock?.Invoke();
            }, true)
            .Error(ex =>{
                dialog?.Dismiss();
                // Shows the message the logger derives from the exception, and no completion is
                // called.
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        /// <summary>
        /// Deletes one card for the stored user, tracks the deletion and calls the optional
        /// completion when the request succeeds; a failure shows an alert instead.
        /// </summary>
        public void DeleteCreditCard(int CredtCardId, System.Action completionBlock = null)
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"));
            var userId = AppPreferencesHelper.GetInt("UserId");
            
            PaymentBLL.DeleteUserCreditCard(new DeleteCreditCardRequest { UserId = userId, CardId = CredtCardId })
                .Success(q =>{
                    Analytics.Track("Deleted Credit Card", null);
                    dialog?.Dismiss();
                    completionBlock?.Invoke();
                }, true)
                .Error(ex =>{
                    dialog?.Dismiss();
                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        private void BindData()
        {
            // With no loaded view model, only the card text is reset; the balance keeps its last
            // value, which is 0 on the first bind.
            if (PaymentMethodsViewModel != null)
            {
                if (PaymentMethodsViewModel.CreditCard != null && PaymentMethodsViewModel.CreditCard.isEnabled)
                {
                    var creditCard = PaymentMethodsViewModel.CreditCard.CardDetails;
                    if (creditCard != null)
                    {
                        var cardBrand = creditCard.CardBrand;
                        var cardBin = creditCard.CardBin;
                        var cardEndDateMonth = creditCard.CardExpiryMonth;
                        var cardEndDateYear = creditCard.CardExpiryYear;
                        var cardOwnerFullName = creditCard.CardHolder;
                        // Long holder names are cut to 34 characters plus an ellipsis, so a
                        // 40-character name becomes 37 characters.
                        if (!cardOwnerFullName.IsNullOrEmpty() && cardOwnerFullName.Length > 34)
                        {
                            cardOwnerFullName = $"{cardOwnerFullName.Substring(0, 34)}...";
                        }
                        var cardLast4Digits = creditCard.CardLast4Digits;
                        // The holder name sits on its own line, followed by the brand, a masked
                        // number ending in the last four digits, and the expiry month/year.
                        creditCardDetails = $"{cardOwnerFullName} \n{cardBrand} XXXX-{cardLast4Digits} - {cardEndDateMonth}/{cardEndDateYear}";
                        userHasCreditCard = true;
                    }
                    else
                    {
                        userHasCreditCard = false;
                        creditCardDetails = Globalization.LocalizedString("CreditCardNone");
                    }
                }
                else { creditCardDetails = Globalization.LocalizedString("CreditCardNone"); }
                // ZaldazoBalance is read without a null check, so the server must always send it
                // with the payment methods.
                zaldazoCreditBalance = PaymentMethodsViewModel.ZaldazoBalance.ZaldazoCreditBalance;
                ZaldazoCreditCurrencyShortName = PaymentMethodsViewModel.ZaldazoBalance.ZaldazoBalanceInCurrencyShortName;
            }
            else { creditCardDetails = Globalization.LocalizedString("CreditCardNone"); }


            // Formats the balance with its currency short name in the app language.
            tvZaldazoCreditBalance.Text = PriceFormatter.GetPriceWithCurrencyInAppLanguage(zaldazoCreditBalance, ZaldazoCreditCurrencyShortName);

            // Only the Active and Suspended statuses count as having a premium plan; any other
            // status or a null plan shows the none title, and the label text is the same either
            // way.
            if (SubscriptionPlan?.SubscriptionStatus == "Active" || SubscriptionPlan?.SubscriptionStatus == "Suspended")
            {
                subscriptionPlanTitle = Globalization.LocalizedString("SubscriptionPlanTitleZaldazoPremium");
                tvSubscriptionLabel.Text = Globalization.LocalizedString("YourSubscriptionPlan");
            }
            else
            {
                subscriptionPlanTitle = Globalization.LocalizedString("SubscriptionPlanTitleNone");
                tvSubscriptionLabel.Text = Globalization.LocalizedString("YourSubscriptionPlan");
            }

            tvSubscriptionValue.Text = subscriptionPlanTitle;
            tvTopUpCredits.Text = Globalization.LocalizedString("TopUpCredits");
        }

        /// <summary>
        /// Exported to Java so the layout can bind this as a click handler by name, and the same
        /// holds for the handlers below.
        /// </summary>
        [global::Java.Interop.Export]
        public void SubscriptionRowClicked(View v)
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Globalization.ActiveLocaleId);

            if (Globalization.ActiveLocaleId.Equals(Globalization.ArabicLocaleId))
            {
                culture = new System.Globalization.CultureInfo("ar-EG");
            }

            // Opens the subscription marketing step with the user's subscription product id and
            // flags marking that it came from settings.
            Intent intent = new Intent(this, typeof(ProductMarketingStep2Activity));
            intent.PutExtra("isPresented", true);
            intent.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
            intent.PutExtra("IsFromSettingsPage", true);
            intent.PutExtra("MarketingType", MarketingTypeEnum.Subscription.ToString());
            StartActivity(intent);
        }

        [global::Java.Interop.Export]
        public void TopUpCreditsRowClicked(View v)
        {
            Analytics.Track("Clicked Top Up Credits", null);
            // Hands the last loaded payment methods to the top-up modal.
            PaymentsHelper.ShowCreditTopUpModal(this,PaymentMethodsViewModel);
        }

        [global::Java.Interop.Export]
        public void CreditCardRowClicked(View v)
        {
            Analytics.Track("Clicked Edit Credit Cards", null);

            Intent intent = new Intent(this, typeof(EditCreditCardsActivity));
            StartActivity(intent);
        }

        [global::Java.Interop.Export]
        public void TransactionHistoryClicked(View v)
        {
            Analytics.Track("Clicked Transaction History", null);
            Intent intent = new Intent(this, typeof(TransactionHistoryActivity));
            StartActivity(intent);
        }

        [global::Java.Interop.Export]
        public void RedeemVoucherClicked(View v)
        {
            Intent intent = new Intent(this, typeof(Activities.VoucherRedeemActivity));
            StartActivity(intent);
        }

        [global::Java.Interop.Export]
        public void RedeemVoucherOrganizationClicked(View v)
        {
            Intent intent = new Intent(this, typeof(Activities.VoucherRedeemActivity));
            // Opens the same voucher screen as the plain redeem action, switched to organization
            // mode by this extra.
            intent.PutExtra("isOrganizationMode", true);
            StartActivity(intent);
        }

        [global::Java.Interop.Export]
        public void QitafRowClicked(View v)
        {
            // Opens the Qitaf screen; the row is visible only when the loaded methods enable Qitaf
            // points.
            Intent intent = new Intent(this, typeof(Activities.QitafActivity));
            StartActivity(intent);
        }
    }
}
