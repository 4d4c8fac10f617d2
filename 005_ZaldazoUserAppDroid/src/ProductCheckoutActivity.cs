/*
 * Runs the checkout screen for one product, from reading the product and seller ids on the opening
 * intent to showing prices, a promo code entry, insurance providers and the buyer's enabled
 * payment methods. OnCreate reads the intent extras, looks up every view and hooks keyboard
 * dismissal. Each OnResume reloads the product from the server while the layout is hidden. When
 * the load succeeds, BindProfileData, UpdateLocalData and BindCheckoutData run in that order on
 * the UI thread. That order matters because the first fills the free trial, carrier and insurance
 * fields that the later steps read, and the use and enabled flags are shared state that all of
 * these methods read or reset.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Zaldazo.UserApp.Droid;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.UserApp.Droid
{
    [Android.App.ActivityAttribute(Label = "@string/ProductCheckoutNavTitle", ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class ProductCheckoutActivity : BaseActivity, Android.Views.View.IOnTouchListener
    {
        /// <summary>
        /// Ids read from the opening intent in OnCreate; ProductSellerId, ProductId and
        /// ParentConsultationId become -1 when the extra is absent and are sent as they are in the
        /// product request.
        /// </summary>
        public int ProductSellerId { get; set; }
        public int ProductId { get; set; }
        public int ParentConsultationId { get; set; }
        /// <summary>
        /// Read from the intent without defaults, so these are null when the caller didn't supply
        /// them.
        /// </summary>
        public string DocName { get; set; }
        public string DocSpecialty { get; set; }
        public int DocSpecialtyId { get; set; }
        /// <summary>
        /// Currency names come from the intent first; BindProfileData fills them from the tenant
        /// info only while they are null or empty.
        /// </summary>
        public string PresentationCurrencyShortName { get; set; }
        public string PresentationCurrencyLongName { get; set; }
        /// <summary>
        /// Both default to -1 from the intent, and BindProfileData replaces any value of zero or
        /// below with the tenant's country and presentation currency ids.
        /// </summary>
        public int ProductCountryID { get; set; }
        public int ProductPriceShownInCurrencyID { get; set; }

        /// <summary>
        /// Assigned only in the success callback of LoadRemoteData, so it stays null until the
        /// first load succeeds, and UpdateLocalData does nothing while it is null.
        /// </summary>
        public ProductInfoResponse ProductInfoViewModel { get; set; }


        private bool ignoreProductPromotion = false;
        private bool ignoreProductPromotionPriceReflectedOnce = false;
        /// <summary>
        /// Which payment method the buyer picked; UpdateLocalData clears the credit card, 3-D
        /// Secure and Mada flags when no stored card details exist for them, and five of these
        /// flags decide whether the provider fee row is shown.
        /// </summary>
        private bool useZaldazoCredit = false;
        private bool useCreditCard = false;
        private bool useCreditCard3DSecurePayment = false;
        private bool useMadaPayment = false;
        private bool useApplePayPayment = false;
        private bool useSTCPayPayment = false;
        private bool useBalanceRechargePayment = false;

        /// <summary>
        /// Reset to None and none together with the matching use flag whenever UpdateLocalData
        /// drops a card selection.
        /// </summary>
        private PaymentProviderCodeEnum SelectedPaymentProviderCode = PaymentProviderCodeEnum.None;

        private PaymentMethods SelectedPaymentMethod = PaymentMethods.none;


        /// <summary>
        /// Recomputed from the loaded product on every UpdateLocalData, so any edits made between
        /// loads are overwritten.
        /// </summary>
        private float price = 0;
        /// <summary>
        /// Derived as price times PromotionDiscountPercentage, which makes that percentage a
        /// fraction: a price of 100 with 0.2 gives a discount of 20.
        /// </summary>
        private float discountAmount = 0;
        private float discountPercentage = 0;
        private float totalPrice = 0;
        /// <summary>
        /// Nullable because they are copied straight from the tenant info, which may carry no VAT.
        /// </summary>
        private float? vatValue = null;
        private float? vatPercentage = null;
        /// <summary>
        /// Zero when the buyer has no balance payment method; ShowEnabledPaymentMethods compares it
        /// with totalPrice for subscriptions.
        /// </summary>
        private float creditBalance = 0;
        private bool productDelivered = false;
        /// <summary>
        /// Once true, ShowEnabledPaymentMethods hides the SMS option and BindProfileData stops
        /// replacing the accepted insurance providers on reload.
        /// </summary>
        private bool validPromoCodeApplied = false;
        private float promoCodeDiscountPercentage = 0;
        private bool isSubscription = false;
        private bool EnableSubscriptionFreeTrial = false;
        /// <summary>
        /// Computed in BindProfileData; for a subscription, the balance row is shown only when this
        /// is true and the balance covers the total.
        /// </summary>
        private bool freeTrialEnabled = false;
        private bool hidePaymentMethodsSection;
        private bool hidePromoCodeSection;
        private bool priceAndDiscountHidden;
        private bool hideZaldazoCreditPaymentOption = false;
        private bool providerFeesHidden = false;

        LinearLayout orderDetailsSectionContainer;

        TextView tvProductTitleValue;
        TextView tvPriceValue;
        TextView tvDiscountLabel;
        TextView tvDiscountValue;
        TextView tvOrderTotalValue;
        TextView tvNotesLabel;
        TextView tvPurchaseNotes;
        TextView tvQitafNotes;
        TextView tvVatValue, tvVatLabel;
        TextView tvProviderFeesValue, tvProviderFeesLabel;

        View viewSeparator1, viewSeparator2, viewSeparator6, viewSeparator9,
            viewSeparatorZaldazoCredit, viewSeparatorCreditCard, viewSeparatorApplePay,
            viewSeparatorMada, viewSeparatorCreditCard3Ds, viewSeparatorSMS, viewSeparatorQitaf,
            viewSeparatorSTCPay, viewSeparatorWire, viewSeparatorBalanceaRechage;

        LinearLayout rowUnitPrice,
            rowDiscount,
            rowVat, rowProviderFees;

        LinearLayout promoCodeSectionContainer;

        EditText etPromoCode;
        Button btnApplyPromoCode;

        LinearLayout paymentMethodsSectionContainer;

        RelativeLayout zaldazoCreditRow;
        TextView tvZaldazoCreditBalanceValue;

        RelativeLayout creditCardRow;
        TextView tvCreditCardValue;

        RelativeLayout SMSPaymentRow;
        TextView tvSMSPaymentValue;
        TextView tvQitafPointsPaymentValue;

        RelativeLayout WireTransferPaymentRow;
        TextView tvBalanceRechargePaymentLabel;
        TextView tvWireTransferPaymentValue;

        RelativeLayout QitafPointsPaymentRow;

        RelativeLayout ApplePayPaymentRow;

        RelativeLayout MadaCardPaymentRow;
        TextView tvMadaCardValue;

        RelativeLayout CreditCard3DsPaymentRow;
        TextView tvCreditCard3DsValue;

        RelativeLayout STCPayPaymentRow;

        RelativeLayout BalanceRechargePaymentRow;
        TextView tvWireTransferPaymentLabel;
        TextView tvBalanceRechargePaymentValue;

        Button btnCheckout;
        LinearLayout rootLayout;
        ImageView imgViewZaldazoCreditCheckmark, imgViewCreditCardCheckmark, imgViewSMSPaymentCheckmark,
        imgViewWireTransferPaymentCheckmark, imgViewQitafPointsPaymentCheckmark,
        imgViewApplePayPaymentCheckmark, imgViewMadaCardPaymentCheckmark,
        imgViewCreditCard3DsPaymentCheckmark, imgViewSTCPayPaymentCheckmark,
        imgViewBalanceRechargePaymentCheckmark;

        TextView tvCreditCardDeleteUpdateTip;

        LinearLayout insuranceContainer, insuranceList;
        InsuranceEligibilityResultDto insuranceEligibilityResult;
        bool isInsuranceEligibilityPassed = false;
        int InsuranceProductId;
        List<InsuranceProvider> AcceptedInsuranceProviders;
        List<InsuranceProvider> AcceptedInsuranceProvidersData;
        /// <summary>
        /// Produces each accepted provider's Code on its own line. When the count isn't positive it
        /// returns an empty string. If building the text throws, the exception is logged and an
        /// empty string is returned as well.
        /// </summary>
        public string AcceptedInsuranceProvidersCodes
        {
            get
            {
                try
                {
                    if (AcceptedInsuranceProviders.NullableCount() > 0)
                        return string.Join(System.Environment.NewLine, AcceptedInsuranceProviders?.Select(a => string.Join(", ", a.Code)));
                }
                catch (Exception exc)
                {
                    Zaldazo.Droid.Core.Logger.LogException(exc);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// State for carrier billing. SupportedCarriers holds the operator names joined with " | ",
        /// or null when there are none, and ShowEnabledPaymentMethods hides the SMS option on null
        /// or empty.
        /// </summary>
        bool isSMSPaymentSupported = false;
        bool useSMSPayment = false;
        string SupportedCarriers = null;

        string MSISDN;
        bool MSISDNAuthenticatedByQitaf = false;
        bool MSISDNAuthenticatedBySMSProvider = false;
        string SMSPinCode = null;
        string SMSTransactionId = null;
        string SubscriptionContractId = null;
        string SMSOperatorCode = null;
        /// <summary>
        /// While this is zero, UpdateLocalData hides the provider fee row whatever method is
        /// selected.
        /// </summary>
        float PaymentProviderFees = 0;

        /// <summary>
        /// Per-method availability flags; UpdateLocalData reads the three card flags to decide
        /// which stored card to describe.
        /// </summary>
        bool isWireTransferEnabled = false;
        bool isQitafPointsEnabled = false;
        bool isCreditCardPaymentEnabled = false;
        bool isCreditCard3DSecurePaymentEnabled = false;
        bool isMadaPaymentEnabled = false;
        bool isApplePayPaymentEnabled = false;
        bool isSTCPayPaymentEnabled = false;
        bool isBalanceRechargePaymentEnabled = false;

        bool useWirePayment = false;
        bool useQitafPointsPayment = false;
        bool isQitafPayWallet = false;
        bool WireInfoSubmitted = false;

        string notes;
        bool IsFixedRatePromoCode;

        ProductPurchaseRequest request;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base activity must be set up before the toolbar and action bar calls below.
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            Title = Globalization.LocalizedString("ProductCheckoutNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);
            // The layout must be inflated before any FindViewById call; otherwise every lookup
            // below returns null.
            SetContentView(Resource.Layout.ProductCheckoutLayout);

            // GetIntExtra returns the given default when the key is missing, so absent ids become
            // -1 here and DocSpecialtyId becomes 0.
            ProductSellerId = Intent.GetIntExtra("ProductSellerId", -1);
            ProductId = Intent.GetIntExtra("ProductId", -1);
            ParentConsultationId = Intent.GetIntExtra("ParentConsultationId", -1);
            DocName = Intent.GetStringExtra("DocName");
            DocSpecialty = Intent.GetStringExtra("DocSpecialty");
            DocSpecialtyId = Intent.GetIntExtra("DocSpecialtyId", 0);
            PresentationCurrencyShortName = Intent.GetStringExtra("PresentationCurrencyShortName");
            PresentationCurrencyLongName = Intent.GetStringExtra("PresentationCurrencyLongName");
            ProductCountryID = Intent.GetIntExtra("ProductCountryID", -1);
            ProductPriceShownInCurrencyID = Intent.GetIntExtra("ProductPriceShownInCurrencyID", -1);

            orderDetailsSectionContainer = FindViewById<LinearLayout>(Resource.Id.orderDetailsSectionContainer);
            tvProductTitleValue = FindViewById<TextView>(Resource.Id.tvProductTitleValue);
            tvPriceValue = FindViewById<TextView>(Resource.Id.tvPriceValue);
            tvProviderFeesValue = FindViewById<TextView>(Resource.Id.tvProviderFeesValue);
            tvProviderFeesLabel = FindViewById<TextView>(Resource.Id.tvProviderFeesLabel);
            tvVatValue = FindViewById<TextView>(Resource.Id.tvVatValue);
            tvVatLabel = FindViewById<TextView>(Resource.Id.tvVatLabel);
            tvDiscountLabel = FindViewById<TextView>(Resource.Id.tvDiscountLabel);
            tvDiscountValue = FindViewById<TextView>(Resource.Id.tvDiscountValue);
            tvOrderTotalValue = FindViewById<TextView>(Resource.Id.tvOrderTotalValue);
            tvNotesLabel = FindViewById<TextView>(Resource.Id.tvNotesLabel);
            tvPurchaseNotes = FindViewById<TextView>(Resource.Id.tvPurchaseNotes);
            tvQitafNotes = FindViewById<TextView>(Resource.Id.tvQitafNotes);

            viewSeparator1 = FindViewById<View>(Resource.Id.viewSeparator1);
            viewSeparator2 = FindViewById<View>(Resource.Id.viewSeparator2);
            viewSeparator6 = FindViewById<View>(Resource.Id.viewSeparator6);
            viewSeparator9 = FindViewById<View>(Resource.Id.viewSeparator9);
            viewSeparatorZaldazoCredit = FindViewById<View>(Resource.Id.viewSeparatorZaldazoCredit);
            viewSeparatorCreditCard = FindViewById<View>(Resource.Id.viewSeparatorCreditCard);
            viewSeparatorApplePay = FindViewById<View>(Resource.Id.viewSeparatorApplePay);
            viewSeparatorMada = FindViewById<View>(Resource.Id.viewSeparatorMada);
            viewSeparatorCreditCard3Ds = FindViewById<View>(Resource.Id.viewSeparatorCreditCard3Ds);
            viewSeparatorSMS = FindViewById<View>(Resource.Id.viewSeparatorSMS);
            viewSeparatorQitaf = FindViewById<View>(Resource.Id.viewSeparatorQitaf);
            viewSeparatorSTCPay = FindViewById<View>(Resource.Id.viewSeparatorSTCPay);
            viewSeparatorWire = FindViewById<View>(Resource.Id.viewSeparatorWire);
            viewSeparatorBalanceaRechage = FindViewById<View>(Resource.Id.viewSeparatorBalanceaRechage);

            rowUnitPrice = FindViewById<LinearLayout>(Resource.Id.rowUnitPrice);
            rowDiscount = FindViewById<LinearLayout>(Resource.Id.rowDiscount);
            rowVat = FindViewById<LinearLayout>(Resource.Id.rowVat);
            rowProviderFees = FindViewById<LinearLayout>(Resource.Id.rowProviderFees);

            promoCodeSectionContainer = FindViewById<LinearLayout>(Resource.Id.promoCodeSectionContainer);
            etPromoCode = FindViewById<EditText>(Resource.Id.etPromoCode);
            btnApplyPromoCode = FindViewById<Button>(Resource.Id.btnApplyPromoCode);

            paymentMethodsSectionContainer = FindViewById<LinearLayout>(Resource.Id.paymentMethodsSectionContainer);

            zaldazoCreditRow = FindViewById<RelativeLayout>(Resource.Id.zaldazoCreditRow);
            tvZaldazoCreditBalanceValue = FindViewById<TextView>(Resource.Id.tvZaldazoCreditBalanceValue);

            creditCardRow = FindViewById<RelativeLayout>(Resource.Id.creditCardRow);
            tvCreditCardValue = FindViewById<TextView>(Resource.Id.tvCreditCardValue);

            SMSPaymentRow = FindViewById<RelativeLayout>(Resource.Id.SMSPaymentRow);
            tvSMSPaymentValue = FindViewById<TextView>(Resource.Id.tvSMSPaymentValue);
            tvQitafPointsPaymentValue = FindViewById<TextView>(Resource.Id.tvQitafPointsPaymentValue);

            ApplePayPaymentRow = FindViewById<RelativeLayout>(Resource.Id.ApplePayPaymentRow);

            MadaCardPaymentRow = FindViewById<RelativeLayout>(Resource.Id.MadaCardPaymentRow);
            tvMadaCardValue = FindViewById<TextView>(Resource.Id.tvMadaCardValue);

            CreditCard3DsPaymentRow = FindViewById<RelativeLayout>(Resource.Id.CreditCard3DsPaymentRow);
            tvCreditCard3DsValue = FindViewById<TextView>(Resource.Id.tvCreditCard3DsValue);

            STCPayPaymentRow = FindViewById<RelativeLayout>(Resource.Id.STCPayPaymentRow);

            BalanceRechargePaymentRow = FindViewById<RelativeLayout>(Resource.Id.BalanceRechargePaymentRow);
            tvBalanceRechargePaymentLabel = FindViewById<TextView>(Resource.Id.tvBalanceRechargePaymentLabel);
            tvBalanceRechargePaymentValue = FindViewById<TextView>(Resource.Id.tvBalanceRechargePaymentValue);

            WireTransferPaymentRow = FindViewById<RelativeLayout>(Resource.Id.WireTransferPaymentRow);
            tvWireTransferPaymentLabel = FindViewById<TextView>(Resource.Id.tvWireTransferPaymentLabel);
            tvWireTransferPaymentValue = FindViewById<TextView>(Resource.Id.tvWireTransferPaymentValue);

            QitafPointsPaymentRow = FindViewById<RelativeLayout>(Resource.Id.QitafPointsPaymentRow);

            btnCheckout = FindViewById<Button>(Resource.Id.btnCheckout);

            imgViewZaldazoCreditCheckmark = FindViewById<ImageView>(Resource.Id.imgViewZaldazoCreditCheckmark);
            imgViewCreditCardCheckmark = FindViewById<ImageView>(Resource.Id.imgViewCreditCardCheckmark);
            imgViewSMSPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewSMSPaymentCheckmark);
            imgViewWireTransferPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewWireTransferPaymentCheckmark);
            imgViewQitafPointsPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewQitafPointsPaymentCheckmark);
            imgViewApplePayPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewApplePayPaymentCheckmark);
            imgViewMadaCardPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewMadaCardPaymentCheckmark);
            imgViewCreditCard3DsPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewCreditCard3DsPaymentCheckmark);
            imgViewSTCPayPaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewSTCPayPaymentCheckmark);
            imgViewBalanceRechargePaymentCheckmark = FindViewById<ImageView>(Resource.Id.imgViewBalanceRechargePaymentCheckmark);

            tvCreditCardDeleteUpdateTip = FindViewById<TextView>(Resource.Id.tvCreditCardDeleteUpdateTip);

            insuranceContainer = FindViewById<LinearLayout>(Resource.Id.insuranceContainer);
            insuranceList = FindViewById<LinearLayout>(Resource.Id.insuranceList);

            rootLayout = FindViewById<LinearLayout>(Resource.Id.container);
            // Runs after rootLayout is found and walks the whole tree once, so only views present
            // at this point get the touch listener.
            HookKeyboardDismiess(rootLayout);

            // The Qitaf notes start hidden on every creation.
            tvQitafNotes.Visibility = ViewStates.Gone;

            // Runs once per creation, before OnResume has started the remote load, so
            // ProductInfoViewModel is still null at this point.
            BindData();
        }

        #region Keyboard dismiss
        /// <summary>
        /// Hides the soft keyboard on any touch of a hooked view. It returns false, so the touch is
        /// not consumed and clicks and scrolling still get it.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            UIHelpers.HideSoftKeyboard(this);
            return false;
        }

        /// <summary>
        /// Attaches this activity as touch listener to the given view and, recursively, to every
        /// descendant except EditText fields. Tapping anywhere outside a text field then dismisses
        /// the keyboard, while tapping a field still lets it open.
        /// </summary>
        public void HookKeyboardDismiess(View view)
        {
            if (!(view is EditText))
            {
                view.SetOnTouchListener(this);
            }
            if (view is ViewGroup)
            {
                for (var i = 0; i < ((ViewGroup)view).ChildCount; i++)
                {
                    var innerView = ((ViewGroup)view).GetChildAt(i);
                    HookKeyboardDismiess(innerView);
                }
            }
        }
        #endregion

        protected override void OnResume()
        {
            base.OnResume();
            // Reloads on every resume, not only the first, so prices, balance and payment methods
            // are fetched again whenever the screen returns to the foreground.
            LoadAndBinRemoteData();

            // Tags the in-app message context as product checkout before asking for a message to
            // show.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.ProductCheckout.ToString());
            SyreLinDelegate.ShowInAppMessage(this);

            IntercomDelegate.ShowIntercomLauncher(visible: true);

            // Keeps the Java default locale matching the language of the activity's resources, so
            // locale-dependent formatting follows the app language.
            if (this.Resources.Configuration.Locale.Language != Java.Util.Locale.Default.Language)
            {
                Java.Util.Locale.Default = new Java.Util.Locale(this.Resources.Configuration.Locale.Language);
            }
        }

        void LoadAndBinRemoteData()
        {
            // Invisible rather than Gone, so the layout keeps its size while stale or empty
            // content stays hidden until binding ends.
            rootLayout.Visibility = ViewStates.Invisible;
            LoadRemoteData(() =>
            {
                // The load callback can arrive off the UI thread, so view work is posted back to
                // it. BindProfileData must run first because UpdateLocalData reads
                // freeTrialEnabled, SupportedCarriers and AcceptedInsuranceProviders.
                RunOnUiThread(() =>
                {
                    BindProfileData();
                    UpdateLocalData();
                    BindCheckoutData();
                    Zaldazo.Droid.Core.Dismisser.DismissLoading();
                    rootLayout.Visibility = ViewStates.Visible;
                });
            });
        }

        /// <summary>
        /// Loads the product, the buyer's payment methods and bundle benefits for this checkout,
        /// priced with the insurance eligibility once it has passed. The callback runs only after
        /// a successful load; a failure dismisses the loading dialog and shows the error.
        /// </summary>
        void LoadRemoteData(Action completionBlock)
        {
            // The progress dialog opened here is closed by Dismisser on both the success path and
            // the error path.
            ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);
            // BuyerUserAuthId comes from the stored UserId preference. The insurance eligibility
            // result is attached only after eligibility has passed; before that, null is sent.
            PaymentBLL.GetProductInfo(new ProductInfoRequest
            {
                BuyerUserAuthId = AppPreferencesHelper.GetInt("UserId"),
                ProductSellerUserAuthId = ProductSellerId,
                ProductSellerChosen = true,
                ProductId = ProductId,
                ParentConsultationId = ParentConsultationId,
                InsuranceEligibiltyRequest = isInsuranceEligibilityPassed ? insuranceEligibilityResult : null
            })
            .Success(q =>
            {
                ProductInfoViewModel = q;
                // Only stores the response and hands off; any view work must happen inside the
                // completion block.
                completionBlock?.Invoke();
            })
            .Error(ex =>
            {
                // On failure, rootLayout stays invisible because only the success path makes it
                // visible again.
                RunOnUiThread(() =>
                {
                    Zaldazo.Droid.Core.Dismisser.DismissLoading();
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
            });
        }

        /// <summary>
        /// Copies the loaded product's currency, country, free trial, SMS carriers and accepted
        /// insurance providers into the fields that UpdateLocalData and BindData read. Values the
        /// opening intent supplied are kept; providers stay cleared once a promo code is applied.
        /// </summary>
        void BindProfileData()
        {
            // Nothing is copied when the load produced no product info.
            var productInfo = ProductInfoViewModel?.ProductInfo;
            if (productInfo == null)
                return;

            if (productInfo.TenantInfo != null)
            {
                // A value from the opening intent wins; tenant values only fill blanks.
                // ProductCountryID and ProductPriceShownInCurrencyID count as blank when zero or
                // below, which covers the -1 intent default.
                if (PresentationCurrencyShortName.IsNullOrEmpty())
                    PresentationCurrencyShortName = productInfo.TenantInfo.PresentationCurrencyShortName;
                if (PresentationCurrencyLongName.IsNullOrEmpty())
                    PresentationCurrencyLongName = productInfo.TenantInfo.PresentationCurrencyLongName;
                if (ProductCountryID <= 0)
                    ProductCountryID = productInfo.TenantInfo.ProductCountryID;
                if (ProductPriceShownInCurrencyID <= 0)
                    ProductPriceShownInCurrencyID = productInfo.TenantInfo.PresentationCurrencyID;
            }

            // A free trial is offered only once per user.
            freeTrialEnabled = productInfo.isSubscriptionProudct && productInfo.EnableSubscriptionFreeTrial && !CurrentUser.DidUserConsumeAFreeTrialBefore;

            var carriers = ProductInfoViewModel.UserPaymentMethods?.SMSPaymentMethod?.SupportedCarriers;
            // Two carriers named A and B give "A | B"; no carriers give null, which hides the SMS
            // option.
            SupportedCarriers = carriers.NullableCount() > 0 ? string.Join(" | ", carriers.Select(c => c.OperatorName)) : null;

            // Providers are refreshed from the server only while no promo code is applied.
            // AcceptedInsuranceProvidersData gets the same list reference.
            if (!validPromoCodeApplied)
            {
                AcceptedInsuranceProviders = productInfo.InsuranceProvidersInfo?.AcceptedInsuranceProviders;
                AcceptedInsuranceProvidersData = AcceptedInsuranceProviders;
            }
            // The insurance section is shown only when at least one accepted provider exists.
            if (insuranceContainer != null)
                insuranceContainer.Visibility = AcceptedInsuranceProviders.NullableCount() > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Shows or hides one row per payment method. A method is shown when its entry in
        /// UserPaymentMethods exists and is enabled. UserPaymentMethods itself is dereferenced
        /// without a check, so it must be present. UpdateLocalData calls this after it has set
        /// totalPrice and creditBalance, and the balance rule below depends on those values being
        /// fresh.
        /// </summary>
        void ShowEnabledPaymentMethods()
        {
            if (ProductInfoViewModel.UserPaymentMethods.SMSPaymentMethod != null &&
                ProductInfoViewModel.UserPaymentMethods.SMSPaymentMethod.isEnabled)
            {
                // SMS needs both an enabled method and at least one carrier name, and is also
                // withheld while a promo code is applied.
                if (SupportedCarriers.IsNullOrEmpty())
                {
                    HideSMSPaymentOption();
                }
                else
                {
                    if (validPromoCodeApplied == true)
                        HideSMSPaymentOption();
                    else
                        ShowSMSPaymentOption();
                }
            }
            else
            {
                HideSMSPaymentOption();
            }

            if (ProductInfoViewModel.UserPaymentMethods.WireTransferMethod != null &&
                ProductInfoViewModel.UserPaymentMethods.WireTransferMethod.isEnabled)
            {
                ShowWireTransferPaymentMethod();
            }
            else
            {
                HideWireTransferPaymentMethod();
            }

            if (ProductInfoViewModel.UserPaymentMethods.QitafPoints != null &&
                ProductInfoViewModel.UserPaymentMethods.QitafPoints.isEnabled)
            {
                ShowQitafPointsPaymentMethod();
            }
            else
            {
                HideQitafPointsPaymentMethod();
            }

            if (ProductInfoViewModel.UserPaymentMethods.ZaldazoBalance != null &&
                ProductInfoViewModel.UserPaymentMethods.ZaldazoBalance.isEnabled)
            {
                // Non-subscription products show the balance option whenever it is enabled. For a
                // subscription with a free trial, the balance must cover the total: a balance of
                // 50 against a total of 80 hides the row, and 80 against 80 shows it.
                if (ProductInfoViewModel.ProductInfo.isSubscriptionProudct)
                {
                    if (freeTrialEnabled)
                    {
                        if (creditBalance < totalPrice)
                        {
                            HideZaldazoCreditPaymentOption();
                        }
                        else
                        {
                            ShowZaldazoCreditPaymentOption();
                        }
                    }
                }
                else
                {
                    ShowZaldazoCreditPaymentOption();
                }
            }
            else
            {
                HideZaldazoCreditPaymentOption();
            }

            if (ProductInfoViewModel.UserPaymentMethods.CreditCard != null &&
                ProductInfoViewModel.UserPaymentMethods.CreditCard.isEnabled)
            {
                ShowCreditCardPaymentOption();
            }
            else
            {
                HideCreditCardPaymentOption();
            }

            if (ProductInfoViewModel.UserPaymentMethods.CreditCard3DSecurePaymentMethod != null &&
                ProductInfoViewModel.UserPaymentMethods.CreditCard3DSecurePaymentMethod.isEnabled)
            {
                ShowCreditCard3DSecurePaymentOption();
            }
            else
            {
                HideCreditCard3DSecurePaymentOption();
            }

            if (ProductInfoViewModel.UserPaymentMethods.MadaPaymentMethod != null &&
                ProductInfoViewModel.UserPaymentMethods.MadaPaymentMethod.isEnabled)
            {
                ShowMadaPaymentOption();
            }
            else
            {
                HideMadaPaymentOption();
            }

            if (ProductInfoViewModel.UserPaymentMethods.STCPayPaymentMethod != null &&
                ProductInfoViewModel.UserPaymentMethods.STCPayPaymentMethod.isEnabled)
            {
                ShowSTCPayPaymentOption();
            }
            else
            {
                HideSTCPayPaymentOption();
            }

            // Apple Pay is hidden unconditionally, whatever the server reports.
            HideApplePayPaymentOption();

            if (ProductInfoViewModel.UserPaymentMethods.BalanceRechargeMethod != null &&
                ProductInfoViewModel.UserPaymentMethods.BalanceRechargeMethod.isEnabled)
            {
                ShowBalanceRechargePaymentOption();
            }
            else
            {
                HideBalanceRechargePaymentOption();
            }
        }
        /// <summary>
        /// Copies prices, VAT, balance and subscription flags from the loaded product, then updates
        /// the payment rows, promo section, stored card descriptions and insurance list. It does
        /// nothing until a load has succeeded.
        /// </summary>
        void UpdateLocalData()
        {
            if (ProductInfoViewModel != null)
            {
                // The fee row is hidden when the fee is zero or none of the credit, card, SMS,
                // Qitaf or wire flags is set. Other selections count as none here.
                if (PaymentProviderFees == 0 || (useZaldazoCredit == false && useCreditCard == false &&
                    useSMSPayment == false && useQitafPointsPayment == false && useWirePayment == false))
                {
                    HidePaymentProviderFees();
                }
                else
                {
                    UpdatePricePerProviderFees();
                }

                // These assignments follow the fee step, and ShowEnabledPaymentMethods runs after
                // them so its balance check sees this load's totals.
                price = ProductInfoViewModel.ProductInfo.ProductPrice;
                discountPercentage = ProductInfoViewModel.ProductInfo.PromotionDiscountPercentage;
                discountAmount = ProductInfoViewModel.ProductInfo.ProductPrice * ProductInfoViewModel.ProductInfo.PromotionDiscountPercentage;
                totalPrice = ProductInfoViewModel.ProductInfo.ProductFinalPrice;
                vatValue = ProductInfoViewModel.ProductInfo.TenantInfo.VATValue;
                vatPercentage = ProductInfoViewModel.ProductInfo.TenantInfo.VATPercentage;
                // Falls back to 0 when the buyer has no balance entry; the currency name then
                // becomes null.
                creditBalance = ProductInfoViewModel.UserPaymentMethods.ZaldazoBalance?.ZaldazoCreditBalance ?? 0;
                ZaldazoCreditCurrencyShortName = ProductInfoViewModel.UserPaymentMethods.ZaldazoBalance?.ZaldazoBalanceInCurrencyShortName;

                isSubscription = ProductInfoViewModel.ProductInfo.isSubscriptionProudct;
                EnableSubscriptionFreeTrial = ProductInfoViewModel.ProductInfo.EnableSubscriptionFreeTrial;

                ShowEnabledPaymentMethods();
                if (isSubscription)
                {
                    HidePromoCodeSection();
                }

                // Runs after the subscription check, so this branch decides the promo section's
                // final visibility. Passed insurance eligibility hides the section; otherwise it
                // is shown.
                if (isInsuranceEligibilityPassed)
                {
                    HidePromoCodeSection();
                }
                else
                {
                    ShowPromoCodeSection();
                }

                // Builds masked card text for whichever card methods are enabled. When both plain
                // and 3-D Secure cards are enabled, the 3-D Secure card is read second and its
                // details win.
                if (isCreditCardPaymentEnabled || isCreditCard3DSecurePaymentEnabled || isMadaPaymentEnabled)
                {
                    CreditCardDto creditCardDto = null;
                    if (isCreditCardPaymentEnabled)
                    {
                        creditCardDto = ProductInfoViewModel.UserPaymentMethods.CreditCard.CardDetails;
                    }
                    if (isCreditCard3DSecurePaymentEnabled)
                    {
                        creditCardDto = ProductInfoViewModel.UserPaymentMethods.CreditCard3DSecurePaymentMethod.CardDetails;
                    }
                    if (creditCardDto is not null)
                    {
                        var cardBrand = creditCardDto.CardBrand;
                        var cardBin = creditCardDto.CardBin;
                        var cardExpiryMonth = creditCardDto.CardExpiryMonth;
                        var cardExpiryYear = creditCardDto.CardExpiryYear;
                        var cardHolder = creditCardDto.CardHolder;
                        var cardLast4Digits = creditCardDto.CardLast4Digits;

                        // Holder names longer than 34 characters are cut to 34 and get "..."
                        // appended: a 40-character name becomes 37 characters.
                        if (!cardHolder.IsNullOrEmpty() &&
                            cardHolder.Length > 34)
                        {
                            cardHolder = cardHolder.Substring(0, 34) + "...";
                        }

                        // The text shows four mask dots, the last four digits, the localized
                        // expiry label and month/year. Both plain card methods share this one
                        // field.
                        creditCardDetails = $"●●●● {cardLast4Digits} - {Globalization.LocalizedString("CreditCardsExpires")} {cardExpiryMonth}/{cardExpiryYear}";
                    }

                    if (isMadaPaymentEnabled)
                    {
                        creditCardDto = ProductInfoViewModel.UserPaymentMethods.MadaPaymentMethod.CardDetails;
                    }
                    if (creditCardDto is not null)
                    {
                        var cardBrand = creditCardDto.CardBrand;
                        var cardBin = creditCardDto.CardBin;
                        var cardExpiryMonth = creditCardDto.CardExpiryMonth;
                        var cardExpiryYear = creditCardDto.CardExpiryYear;
                        var cardHolder = creditCardDto.CardHolder;
                        var cardLast4Digits = creditCardDto.CardLast4Digits;

                        if (!cardHolder.IsNullOrEmpty() &&
                            cardHolder.Length > 34)
                        {
                            cardHolder = cardHolder.Substring(0, 34) + "...";
                        }

                        // Mada card text is kept apart from the plain card text so each row can
                        // describe its own card.
                        creditCardMadaDetails = $"●●●● {cardLast4Digits} - {Globalization.LocalizedString("CreditCardsExpires")} {cardExpiryMonth}/{cardExpiryYear}";
                    }

                    // A selected card method without a stored card description is deselected, and
                    // the selected provider and method return to None and none. The plain and 3-D
                    // Secure checks both read creditCardDetails.
                    if (creditCardDetails.IsNullOrEmpty() && useCreditCard)
                    {
                        useCreditCard = false;
                        SelectedPaymentProviderCode = PaymentProviderCodeEnum.None;
                        SelectedPaymentMethod = PaymentMethods.none;
                    }
                    if (creditCardDetails.IsNullOrEmpty() && useCreditCard3DSecurePayment)
                    {
                        useCreditCard3DSecurePayment = false;
                        SelectedPaymentProviderCode = PaymentProviderCodeEnum.None;
                        SelectedPaymentMethod = PaymentMethods.none;
                    }
                    if (creditCardMadaDetails.IsNullOrEmpty() && useMadaPayment)
                    {
                        useMadaPayment = false;
                        SelectedPaymentProviderCode = PaymentProviderCodeEnum.None;
                        SelectedPaymentMethod = PaymentMethods.none;
                    }
                }
                // Insurance provider views are built only when the accepted list is non-empty; an
                // empty or null list leaves insuranceList as it was.
                if (AcceptedInsuranceProviders != null && AcceptedInsuranceProviders.Count > 0)
                {
                    CreateInsuranceProviders();
                }
            }
        }
    }
}
