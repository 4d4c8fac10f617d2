/*
 * Shows the features of a service or membership for one marketing type and routes the main button
 * accordingly. OnCreate reads launch extras, hides the content and fetches feature pricing. The
 * reply either bypasses to checkout or the doctor browser, or stores the feature lists and price
 * that ShowFeatureLists renders on the UI thread. For the upgrade type, rendering also reloads the
 * subscription so the button offers upgrading or cancelling. The button leads to checkout,
 * cancellation, a free consultation, the doctor browser, or this screen relaunched as an upgrade.
 * CurrentUser carries subscription state, overwritten by LoadUserSubscriptionInfo and
 * CancelSubscription and compared in OnResume against a creation-time snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.ViewPager.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using ServiceStack;
using ServiceStack.Text;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Locked to portrait, so no rotation recreates the activity and repeats the data fetch that
    /// OnCreate starts.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProductMarketingStep2Activity : BaseActivity, View.IOnClickListener
    {
        #region Data elements
        /// <summary>
        /// Seller, product and parent consultation ids come from launch extras, defaulting to 0
        /// when absent. They are forwarded unchanged to checkout, to the product-info request and
        /// to the relaunch intent.
        /// </summary>
        public int ProductSellerId { get; set; }
        public int ProductId { get; set; }
        public int ParentConsultationId { get; set; }
        /// <summary>
        /// Read from the launch extras and only reported in the analytics event sent by
        /// ShowFeatureLists.
        /// </summary>
        public bool isPremium { get; set; }
        public bool isBenifits { get; set; }
        /// <summary>
        /// Doctor details from the launch extras (null when absent). They are passed on to checkout
        /// and the relaunch intent and sent with analytics events.
        /// </summary>
        public string DocName { get; set; }
        public string DocSpecialty { get; set; }
        public int DocSpecialtyId { get; set; }
        /// <summary>
        /// Drives almost every branch of the screen: button text, titles, which lists appear and
        /// where the main button leads. It is parsed in OnCreate from a required string extra.
        /// </summary>
        public MarketingTypeEnum MarketingType { get; set; }
        /// <summary>
        /// Null until LoadUserSubscriptionInfo succeeds, which in this class happens only for the
        /// upgrade type. The null-conditional checks in the button handler treat a null plan as
        /// neither Active, Suspended nor Canceled.
        /// </summary>
        public UserSubscriptionDto SubscriptionPlan { get; set; }
        public override bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            return base.OnKeyUp(keyCode, e);
        }


        // Response
        private List<FeatureList> FeaturesList = null;
        /// <summary>
        /// Second feature list, filled only for the upgrade type and shown in secondListView under
        /// the second section header.
        /// </summary>
        private List<FeatureList> FeaturesList2 = null;
        private LinearLayout featureListContainer;
        private ListView listView;

        private ListView secondListView;
        private ProductMarketingStep2Adapter adapter;
        private ProductMarketingStep2Adapter secondAdapter;
        /// <summary>
        /// Stays null until GetProductInfo succeeds. Analytics and the relaunch intent built before
        /// any checkout attempt therefore carry no product details. Reads use null-conditional
        /// access, except the promotion check right after assignment.
        /// </summary>
        private ProductInfoResponse ProductInfoViewModel = null;

        private RadioButton membershipRadioBu;
        private RadioButton withoutmembershipRadioBu;
        private RadioGroup RadioG;
        private LinearLayout radioButtonsContainer;
        private LinearLayout RootView;
        private LinearLayout bottomSectionContainer;
        private TextView tvScreenTitle;
        private TextView freeConsultationLabel;
		private Button goPremiumButton;
        /// <summary>
        /// Initial radio choice from the launch extras. Without-membership defaults to true, so
        /// with neither extra set the screen opens on the without-membership option.
        /// </summary>
        private bool isWithoutmemberSelected = false;
        private bool isMembershipSelected = false;
        /// <summary>
        /// Visibility the layout gave these two views. OnCreate saves it before hiding them, and
        /// ShowFeatureLists restores it once the data has arrived.
        /// </summary>
        private ViewStates radioButtonsContainerVisibility;
        private ViewStates freeConsultationLabelVisibility;

        /// <summary>
        /// Only forwarded to the "Viewed Access To Service" analytics event.
        /// </summary>
        private bool FromDeepLink = false;
        /// <summary>
        /// Value of CurrentUser.CanUseSubscriptionBenefits when the screen was created. OnResume
        /// compares it with the live value to detect benefits gained elsewhere.
        /// </summary>
        private bool canUseSubscriptionBenefitsSnapshot;
        /// <summary>
        /// Active-subscription flag captured at creation. ShowFeatureLists uses it, not the live
        /// value, to decide whether the bottom section and main button appear.
        /// </summary>
        private bool userhasActiveSubscription;
        /// <summary>
        /// Culture used for the long dates in the subscription dialogs. It is built at the end of
        /// OnCreate from the active locale, with the Arabic locale mapped to ar-EG.
        /// </summary>
        private System.Globalization.CultureInfo info;

        /// <summary>
        /// Section header titles: index 0 labels the first list and index 1 the second.
        /// ShowFeatureLists appends both each time it runs.
        /// </summary>
        private List<String> SectionFeatureList = new List<string>();
        private string SubscriptionPriceAmount { get; set; }
        private string SubscriptionPriceCurrency { get; set; }
        /// <summary>
        /// Price text from the feature-pricing reply, substituted into the UpgradeMembershipButton
        /// format string. It is null until that reply arrives, and string.Format renders a null
        /// argument as empty text.
        /// </summary>
        private string SubscriptionPriceForDisplay { get; set; }

        #endregion

        #region Lifecycle
        protected override void OnResume()
        {
            base.OnResume();

            // Example: the screen opens with CanUseSubscriptionBenefits false, the user upgrades
            // on another screen and comes back. The snapshot is false and the live value is true,
            // so the screen finishes. If it opened with true, this check never closes it.
            if(this.MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta
                || this.MarketingType == MarketingTypeEnum.FreeConsultation
                 || this.MarketingType == MarketingTypeEnum.BrowseDoctors)
            {
                // If user made a FreeConsultation or BrowseDoctors or UpgradeMembershipViaPrimaryCta
                // without an active subscription in the first place, there will be no meaning to go back to the screen


                // We need to close the screen in case upon coming back to it 
                // The user has an active subscription due to upgrading from another spot
                // this wont be needed if the user already had an active subscription
                // and didnt change anything about it since opening this screen
                // because that wouldnt be reflected here and the screen would stay open
                // even if the user has no active subscription

                // So it only matters if the user already has an active subscription because it will
                // take effect here only on coming back to the screen after changing the sub status
                if(!canUseSubscriptionBenefitsSnapshot && CurrentUser.CanUseSubscriptionBenefits == true)
                {
                    Finish();
                }
            }

            // Runs on every resume, after the possible Finish above. The in-app context is
            // therefore set to SubscriptionProducts even when the screen is closing.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.SubscriptionProducts.ToString());
            SyreLinDelegate.ShowInAppMessage(this);

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set the screen from android layout page
            SetContentView(Resource.Layout.ProductsGreyScreenActivity);

            // Both snapshots are taken before any server call. OnResume and ShowFeatureLists thus
            // compare against the state at opening, even after LoadUserSubscriptionInfo or
            // CancelSubscription overwrite CurrentUser.
            this.canUseSubscriptionBenefitsSnapshot = CurrentUser.CanUseSubscriptionBenefits;
            this.userhasActiveSubscription = CurrentUser.isSubscriptionActive;


            // Title stays empty while loading; ShowFeatureLists sets the real title once the data
            // has arrived.
            Title = "";
            FontHelper.ApplyFontForToolbarTitle(this);
            FeaturesList = new List<FeatureList>();
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            isPremium = Intent.GetBooleanExtra("isPremium", false);
            ProductSellerId = Intent.GetIntExtra("ProductSellerId", 0);
            ProductId = Intent.GetIntExtra("ProductId", 0);
            ParentConsultationId = Intent.GetIntExtra("ParentConsultationId", 0);
            DocName = Intent.GetStringExtra("DocName");
            DocSpecialty = Intent.GetStringExtra("DocSpecialty");
            DocSpecialtyId = Intent.GetIntExtra("DocSpecialtyId", 0);
            // The MarketingType extra is required and must be the exact name of a
            // MarketingTypeEnum member. Enum.Parse throws on a missing (null) or unknown value,
            // and OnCreate fails with it.
            MarketingType = (MarketingTypeEnum)Enum.Parse(typeof(MarketingTypeEnum), Intent.GetStringExtra("MarketingType"));

            isMembershipSelected = Intent.GetBooleanExtra("MembershipSelected", false);
            isWithoutmemberSelected = Intent.GetBooleanExtra("WithoutMembershipSelected", true);

            FromDeepLink = Intent.GetBooleanExtra("FromDeepLink", false);


            var headerTitleLabel = (TextView)FindViewById(Resource.Id.headerTitleBlue);
            var headerDescription = (TextView)FindViewById(Resource.Id.headerDescription);
            var membershipIcon = (ImageView)FindViewById(Resource.Id.iconLeft);
            var clockIcon = (ImageView)FindViewById(Resource.Id.clock2);
            var membershipLabel = (TextView)FindViewById(Resource.Id.membershipLabel);


            freeConsultationLabel = (TextView)FindViewById(Resource.Id.labelTextView);
            goPremiumButton = (Button)FindViewById(Resource.Id.go_premium_button);
            membershipRadioBu = (RadioButton)FindViewById(Resource.Id.radio_membership);
            withoutmembershipRadioBu = FindViewById<RadioButton>(Resource.Id.radio_without_membership);

            featureListContainer = FindViewById<LinearLayout>(Resource.Id.featureListContainer);
            radioButtonsContainer = FindViewById<LinearLayout>(Resource.Id.radioButtonsContainer);
            tvScreenTitle = FindViewById<TextView>(Resource.Id.tvScreenTitle);
            RadioG = FindViewById<RadioGroup>(Resource.Id.RadioG);

            RootView = FindViewById<LinearLayout>(Resource.Id.RootView);
            bottomSectionContainer = FindViewById<LinearLayout>(Resource.Id.bottom_section_container);
            // Content stays invisible until ShowFeatureLists runs, so the unfilled layout is never
            // shown. If the pricing request fails, the content remains invisible behind the error
            // alert.
            RootView.Visibility = ViewStates.Invisible;
            membershipRadioBu.SetOnClickListener(this);
            withoutmembershipRadioBu.SetOnClickListener(this);
            withoutmembershipRadioBu.ButtonTintList = AndroidX.Core.Content.ContextCompat.GetColorStateList(this, Resource.Drawable.curra_radio_button_blue_selector);
            membershipRadioBu.ButtonTintList = AndroidX.Core.Content.ContextCompat.GetColorStateList(this, Resource.Drawable.curra_radio_button_blue_selector);
            

            // Membership wins if both extras are true. OnClick is called directly because setting
            // Checked from code does not fire a click listener, and the button text must match the
            // preselected option.
            if (isMembershipSelected == true)
            {
                membershipRadioBu.Checked = true;
                withoutmembershipRadioBu.Checked = false;

                // The price is not loaded yet here, so any upgrade label set by this call is
                // formatted with an empty price.
                OnClick(membershipRadioBu);
                
            }
            else if (isWithoutmemberSelected == true)
            {
                membershipRadioBu.Checked = false;
                withoutmembershipRadioBu.Checked = true;
                OnClick(withoutmembershipRadioBu);
            }
            


            // Wraps ShowFeatureLists in RunOnUiThread so the views are touched on the UI thread,
            // whichever thread the pricing success callback runs on.
            Action animations = () =>
            {
                RunOnUiThread(ShowFeatureLists);

            };


            // The layout-defined visibility is saved before hiding, so ShowFeatureLists can
            // restore it instead of forcing Visible.
            radioButtonsContainerVisibility = radioButtonsContainer.Visibility;
            freeConsultationLabelVisibility = freeConsultationLabel.Visibility;

            // The main button stays hidden until ShowFeatureLists decides, from the creation-time
            // subscription flag, whether to show it at all.
            goPremiumButton.Visibility = ViewStates.Invisible;

            radioButtonsContainer.Visibility = ViewStates.Invisible;
            freeConsultationLabel.Visibility = ViewStates.Invisible;


            // Starts the asynchronous load. ShowFeatureLists only runs if the reply does not
            // bypass to checkout or the doctor browser. The button texts and click handler below
            // are set up before the reply arrives.
            GetAllFeaturesList(MarketingType, callback: animations);


            // These assignments run after the OnClick call above and overwrite any label it set
            // for these three types. UpgradeMembershipViaPrimaryCta keeps the layout text here and
            // gets its label in ShowFeatureLists and GetLocalizedStrings.
            if(MarketingType == MarketingTypeEnum.SpecializedConsultation)
            {
                goPremiumButton.Text = Globalization.LocalizedString("CheckoutButton");
            }
            else if(MarketingType == MarketingTypeEnum.FreeConsultation)
            {
                goPremiumButton.Text = Globalization.LocalizedString("ContinueButton");
            }
            else if(MarketingType == MarketingTypeEnum.BrowseDoctors)
            {
                goPremiumButton.Text = Globalization.LocalizedString("BrowseAllDoctors");
            }
            
            headerTitleLabel.Text = Globalization.LocalizedString("ServicesLabel");

            // FeaturesTitle replaces ServicesLabel for these two types; every other type keeps
            // ServicesLabel.
            if(MarketingType == MarketingTypeEnum.SpecializedConsultation || MarketingType == MarketingTypeEnum.FreeConsultation)
            {
                headerTitleLabel.Text = Globalization.LocalizedString("FeaturesTitle");
            }

            headerDescription.Text = Globalization.LocalizedString("withoutMembershipLabel");
            membershipLabel.Text = Globalization.LocalizedString("membershipLabel");
            freeConsultationLabel.Text = Globalization.LocalizedString("YouHaveFreeConsultation");

            // With membership preselected for these two types, the without-membership option is
            // disabled so the user cannot switch back.
            if((membershipRadioBu.Checked == true && MarketingType == MarketingTypeEnum.SpecializedConsultation)
                ||
               (membershipRadioBu.Checked == true && MarketingType == MarketingTypeEnum.BrowseDoctors))
            {
                withoutmembershipRadioBu.Enabled = false;
            }



            // Because && binds tighter than ||, the first condition reads: (radio choice matches
            // benefit state AND SpecializedConsultation) OR (UpgradeMembershipViaPrimaryCta AND
            // the user is not a subscriber or holds a Canceled plan with no benefits left).
            // Example: SpecializedConsultation with without-membership checked and no benefits
            // goes to checkout, and the upgrade type for a non-subscriber also goes to checkout.
            goPremiumButton.Click += delegate
            {             

                // if the user has free access to the service the screen itself is offering
                // or
                // the user is already a subscriber
                // bypass to checkout
                if (((withoutmembershipRadioBu.Checked == true && !CurrentUser.CanUseSubscriptionBenefits)
                        || (membershipRadioBu.Checked == true && CurrentUser.CanUseSubscriptionBenefits))
                     && MarketingType == MarketingTypeEnum.SpecializedConsultation

                    || MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta

                     && (!CurrentUser.isSubscriber || (CurrentUser.isSubscriber && ((this.SubscriptionPlan?.SubscriptionStatus == "Canceled" && this.SubscriptionPlan.CanUseSubscriptionBenefits == false)))))
                     { 


                    // Checkout first fetches product info and opens only if that request succeeds.
                    GoToCheckout();
                }
                else if (MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta) // Cancellation scenario
                {
                    // Bundle benefits block cancellation from this screen: the alert replaces the
                    // cancel flow and the handler stops.
                    if (CurrentUser.HasBundleSubscriptionBenefits != null
                        &&
                        (bool)CurrentUser.HasBundleSubscriptionBenefits == true)
                    {
                        DialogHelper.ShowAlert(this, "", Globalization.LocalizedString("CancelBundleSubscriptionBenefitsErrorMessage"));
                        return;
                    }

                    // Only an Active or Suspended plan reaches the cancel confirmation, and a null
                    // plan matches neither. The dialog and server call follow in
                    // ShowConfirmCancelSubscription.
                    if (this.SubscriptionPlan?.SubscriptionStatus == "Active" || this.SubscriptionPlan?.SubscriptionStatus == "Suspended")
                    {
                        ShowConfirmCancelSubscription(CancelCallBack: () =>
                        {
                            this.RunOnUiThread(
                                 () =>
                                 {
                                 });
                        });
                    }
                    else if (SubscriptionPlan?.CanUseSubscriptionBenefits == true)
                    {
                        // Plan neither Active nor Suspended but benefits still usable: the message
                        // carries NextBillingDate in the "dddd, dd MMMM yyyy" format of the
                        // culture from OnCreate. If neither branch matches, the click does
                        // nothing.
                        var message = string.Format(Globalization.LocalizedString("SubscriberCanResubscribeAfterBenefitDateEnds"), SubscriptionPlan.NextBillingDate.ToString("dddd, dd MMMM yyyy", info));
                        DialogHelper.ShowAlert(this, "", message);
                    }
                }
                 else
                {
                    // A free consultation without membership skips the upgrade path entirely and
                    // opens a consultation request instead.
                    if (withoutmembershipRadioBu.Checked == true
                       && MarketingType == MarketingTypeEnum.FreeConsultation
                    )
                    {
                        Analytics.Track("Clicked Continue to Zaldazo AnyTime for Free",
                     new Dictionary<string, object>
                               {
                                                        { "Marketing Type", MarketingType.ToString()},

                               }
                        );

                        // A consultation cannot start while a video call is active; the user gets
                        // an error and nothing else happens.
                        if (VideoCallManager.IsUserInCall == true)
                        {
                            DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("MustCloseActiveCallFirst"));
                            return;
                        }

                        // Go to  start a consult
                        var startConsultationIntent = new Intent(BaseContext, typeof(ContactCenterRequestActivity));
                        startConsultationIntent.PutExtra("isPresented", true);

                        // Navigate to checkout and start free consultation with doctor
                        startConsultationIntent.PutExtra("withoutMemberSelected", true);

                        this.StartActivity(startConsultationIntent);
                        return;
                    }

                    // Builds a relaunch of this same screen. It is only started in the membership
                    // branch below, which sets MarketingType to the upgrade type; otherwise the
                    // intent is never started.
                    var intent = new Intent(this, typeof(ProductMarketingStep2Activity));
                    intent.PutExtra("isPresented", true);
                    intent.PutExtra("ProductSellerId", this.ProductSellerId);
                    // Check user benefits during marketing (is user is allowed to see the product access service screen in the first place)
                    if ((CurrentUser.CanUseSubscriptionBenefits == false && this.MarketingType == MarketingTypeEnum.SpecializedConsultation)
                            || MarketingType == MarketingTypeEnum.FreeConsultation)
                    {
                        // IF USER HAS NO ACTIVE SUBSCRIPTION
                        
                        // Delegate the Id to be the subscription recommended Id from server
                        // Server should give us the Subscription that gives maximum access to service for specialized/free

                        intent.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
                    }
                    else
                    {
                        intent.PutExtra("ProductId", this.ProductId);
                    }
                    intent.PutExtra("ParentConsultationId", this.ParentConsultationId);
                    intent.PutExtra("DocName", this.DocName);
                    intent.PutExtra("DocSpecialty", this.DocSpecialty);
                    intent.PutExtra("DocSpecialtyId", this.DocSpecialtyId);

                    // The last fetched product info travels as a JSON string through
                    // ServiceStack's JsonSerializer. It is still null unless a checkout fetch has
                    // already run on this screen.
                    intent.PutExtra("ProductInfoViewModel", JsonSerializer.SerializeToString(this.ProductInfoViewModel));
                    // If the goPremiumButton was user clicking on Upgrade Membership Button

                    if (membershipRadioBu.Checked == true
                         && CurrentUser.CanUseSubscriptionBenefits == false)
                    {
                        if (MarketingType == MarketingTypeEnum.SpecializedConsultation
                           || MarketingType == MarketingTypeEnum.BrowseDoctors
                           || MarketingType == MarketingTypeEnum.FreeConsultation)
                        {
                           

                            // This is for upgrade membership only so, we will setup Uograde Membership type in the intent.
                            intent.PutExtra("MarketingType", MarketingTypeEnum.UpgradeMembershipViaPrimaryCta.ToString());
                            this.StartActivity(intent);

                            Analytics.Track("Clicked Upgrade Membership Button",
                             new Dictionary<string, object>
                             {
                                 { "Doctor Id", this.ProductSellerId },
                                 { "Doctor Name", this.DocName},
                                 { "Doctor Specialty", this.DocSpecialty},
                                 { "Doctor SpecialtyId", this.DocSpecialtyId},
                                 { "Parent Consultation Id", this.ParentConsultationId},
                                 { "Product Id", this.ProductSellerId },
                                 { "Product Type", this.ProductInfoViewModel?.ProductInfo?.ProductType},
                                 { "Marketing Type", MarketingType.ToString()},
                                 { "Doctor Tenant", this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                                 { "Doctor Country", this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}

                             }
                             );
                        }




                    }

                    // For browsing doctors, the radio choice must agree with the benefit state
                    // (without-membership and no benefits, or membership and benefits). The result
                    // then goes back to the caller and the screen closes. Membership without
                    // benefits was already handled by the relaunch above.
                    if (MarketingType == MarketingTypeEnum.BrowseDoctors)
                    {

                        if ((withoutmembershipRadioBu.Checked == true && CurrentUser.CanUseSubscriptionBenefits == false)
                            || (membershipRadioBu.Checked == true && CurrentUser.CanUseSubscriptionBenefits == true))
                        {
                            GoToDoctorBrowser();
                        }
                    }
                }
            };

            // Hidden right after its visibility was saved; ShowFeatureLists restores the saved
            // value when the lists appear.
            freeConsultationLabel.Visibility = ViewStates.Gone;

            // Dates are formatted only in dialogs opened by the main button, which cannot run
            // before OnCreate returns, so building the culture here is early enough.
            info = new System.Globalization.CultureInfo(Globalization.ActiveLocaleId);
            if (Globalization.ActiveLocaleId.Equals(Globalization.ArabicLocaleId))
            {
                info = new System.Globalization.CultureInfo("ar-EG");
            }

        }


        /// <summary>
        /// Sets the upgrade screen's title and button once the subscription has been reloaded.
        /// Bundle benefits or an Active/Suspended plan turn the screen into a cancellation screen;
        /// anything else shows the upgrade label with the loaded price. Other marketing types are
        /// left untouched. It runs as the completion of LoadUserSubscriptionInfo, so
        /// SubscriptionPlan is current.
        /// </summary>
        public void GetLocalizedStrings()
        {
            if (this.MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta)
            {
                if ((CurrentUser.HasBundleSubscriptionBenefits != null
					&&
					(bool)CurrentUser.HasBundleSubscriptionBenefits == true)
					||

					(this.SubscriptionPlan?.SubscriptionStatus == "Active"
					|| this.SubscriptionPlan?.SubscriptionStatus == "Suspended"))
				 {
                    this.Title = Globalization.LocalizedString("YourMembershipBenefitsNavTitle");
                    this.goPremiumButton.Text = Globalization.LocalizedString("CancelSubscription");
				}
				else
				{
					this.goPremiumButton.Text = string.Format(Globalization.LocalizedString("UpgradeMembershipButton"), SubscriptionPriceForDisplay);
				}
            }
        }
        #endregion

        /// <summary>
        /// Fetches the user's payment methods to read the attached subscription plan, then mirrors
        /// that plan into CurrentUser so later checks see the new state. The user id comes from app
        /// preferences. The completion runs only on success; on failure, dismissing the alert
        /// closes the screen.
        /// </summary>
        public void LoadUserSubscriptionInfo(Action completionBlock = null)
        {
            var userId = AppPreferencesHelper.GetInt("UserId");

            PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = userId })
                .Success(response =>
                {
                    ProgressHud.Dismiss();
                    SubscriptionPlan = response.SubscriptionPlan;

                    // If the reply has no plan, SubscriptionPlan becomes null while CurrentUser
                    // keeps its previous values.
                    if (SubscriptionPlan != null)
                    {
                        CurrentUser.SubscriptionStatus = SubscriptionPlan.SubscriptionStatus;
                        CurrentUser.isSubscriber = SubscriptionPlan.isSubscriber;
                        CurrentUser.isSubscriptionActive = SubscriptionPlan.isSubscriptionActive;
                        CurrentUser.CanUseSubscriptionBenefits = SubscriptionPlan.CanUseSubscriptionBenefits;
                        CurrentUser.DidUserConsumeAFreeTrialBefore = SubscriptionPlan.DidConsumeAFreeTrialBefore;
                        CurrentUser.NextBillingDate = SubscriptionPlan.NextBillingDate;
                        CurrentUser.SubscriptionType = SubscriptionPlan.Type;

                        // Bundle fields are copied only when the reply carries them; otherwise the
                        // bundle values already in CurrentUser stay as they were.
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

                    // Runs after CurrentUser is updated, so the completion (GetLocalizedStrings or
                    // Finish) sees the fresh state.
                    completionBlock?.Invoke();
                })
                .Error(ex =>
                {
                    ProgressHud.Dismiss();
                    DialogHelper.ShowAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex), () =>
                    {
                        Finish();
                    });
                });
        }

        /// <summary>
        /// Asks for confirmation showing the subscription start and next billing dates, then
        /// cancels on the server and shows the outcome. After that alert closes, it reloads the
        /// subscription before finishing, so CurrentUser matches the server when the screen closes.
        /// </summary>
        private void ShowConfirmCancelSubscription(Action CancelCallBack)
        {
            // Only reached with an Active or Suspended plan, so SubscriptionPlan is set whenever
            // this message is built.
            var message = string.Format(Globalization.LocalizedString("CancelSubscriptionConfirmation"),
                SubscriptionPlan?.SubscriptionDate.ToString("dddd, dd MMMM yyyy", info),
                SubscriptionPlan?.NextBillingDate.ToString("dddd, dd MMMM yyyy", info));

            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), message, () =>
            {
                Analytics.Track("Clicked Confirm Cancel Subscription");
                CancelSubscription(CurrentUser.UserId, SubscriptionPlan.SubscriptionId, lastSubscription =>
                {

                    var date = lastSubscription.NextBillingDate;
                    var cancelMessage = Globalization.LocalizedString("SubscriptionCancelled");
                    // The "still usable" message needs both remaining benefits and a real date.
                    // DateTime.MinValue means no date, and then the plain cancelled message is
                    // shown.
                    if (lastSubscription.CanUseSubscriptionBenefits && lastSubscription.NextBillingDate != DateTime.MinValue)
                    {
                        cancelMessage = string.Format(Globalization.LocalizedString("SubscriptionCancelledButCanStillBeUsed"), date.ToString("dddd, dd MMMM yyyy", info));
                    }
                    DialogHelper.ShowAlert(this, "", cancelMessage, () =>
                    {
                        LoadUserSubscriptionInfo(() =>
                        {
                            Finish();
                        });
                    });
                });
            });
        }

        /// <summary>
        /// Shows a blocking progress HUD and sends the cancellation with the user id from app
        /// preferences. On success it copies the returned status into CurrentUser, dismisses the
        /// HUD and invokes the callback. A reply with SubscriptionCancelled false, or a failed
        /// call, shows an error, skips the callback and leaves CurrentUser unchanged.
        /// </summary>
        public void CancelSubscription(int userId, int subscriptionId, Action<UserSubscriptionDto> successCompletionBlock = null)
        {
            ProgressHud.Show(this, null, null, true, false);
            var userAuthId = AppPreferencesHelper.GetInt("UserId");

            PaymentBLL.CancelSubscription(new SubscriptionCancellationRequest { UserAuthId = userAuthId, SubscriptionId = subscriptionId })
                .Success(response =>
                {
                    Analytics.Track("Canceled Subscription");

                    if (!response.SubscriptionCancelled)
                    {
                        ProgressHud.Dismiss();
                        DialogHelper.ShowErrorAlert(this, "", response.ErrorMessage);
                        return;
                    }

                    // Only status, subscriber flags, benefits, free-trial use and billing date are
                    // updated here. Bundle fields and subscription type are refreshed afterwards
                    // by LoadUserSubscriptionInfo in the confirm flow.
                    var lastSubscription = response.LastSubscripitonStatus;
                    CurrentUser.SubscriptionStatus = lastSubscription.SubscriptionStatus;
                    CurrentUser.isSubscriber = lastSubscription.isSubscriber;
                    CurrentUser.isSubscriptionActive = lastSubscription.isSubscriptionActive;
                    CurrentUser.CanUseSubscriptionBenefits = lastSubscription.CanUseSubscriptionBenefits;
                    CurrentUser.DidUserConsumeAFreeTrialBefore = lastSubscription.DidConsumeAFreeTrialBefore;
                    CurrentUser.NextBillingDate = lastSubscription.NextBillingDate;

                    ProgressHud.Dismiss();
                    successCompletionBlock?.Invoke(lastSubscription);
                })
                .Error(ex =>
                {
                    ProgressHud.Dismiss();
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        /// <summary>
        /// Returns Result.Ok with ShouldExit set to the activity that started this one for a
        /// result, then closes. No activity is started; the intent only carries the extra back.
        /// </summary>
        private void GoToDoctorBrowser()
        {
            var intent = new Intent(this, typeof(ProductRotatorActivity));
            intent.PutExtra("ShouldExit", true);
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// Loads basic product info first, then opens checkout on the UI thread with the ids and
        /// doctor details. The currency and country are added when tenant info is present.
        /// shouldRemoveCurrentActivity is true only on the pricing bypass, where the content was
        /// never revealed, and this screen is finished behind checkout.
        /// </summary>
        private void GoToCheckout(bool shouldRemoveCurrentActivity = false)
        {
            Action openCheckout = () =>
            {
                RunOnUiThread(() =>
                {
                    var checkoutIntent = new Intent(BaseContext, typeof(ProductCheckoutActivity));
                    checkoutIntent.PutExtra("isPresented", false);
                    checkoutIntent.PutExtra("ProductSellerId", ProductSellerId);
                    checkoutIntent.PutExtra("ProductId", ProductId);
                    checkoutIntent.PutExtra("ParentConsultationId", ParentConsultationId);
                    checkoutIntent.PutExtra("DocName", DocName);
                    checkoutIntent.PutExtra("DocSpecialty", DocSpecialty);
                    checkoutIntent.PutExtra("DocSpecialtyId", DocSpecialtyId);
                    // If the product info lacks tenant info, checkout receives no currency or
                    // country extras.
                    if (ProductInfoViewModel?.ProductInfo?.TenantInfo != null)
                    {
                        checkoutIntent.PutExtra("PresentationCurrencyShortName", ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyShortName);
                        checkoutIntent.PutExtra("PresentationCurrencyLongName", ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyLongName);
                        checkoutIntent.PutExtra("ProductCountryID", ProductInfoViewModel.ProductInfo.TenantInfo.ProductCountryID);
                        checkoutIntent.PutExtra("ProductPriceShownInCurrencyID", ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyID);
                    }
                    StartActivity(checkoutIntent);

                    Analytics.Track("Continued to Checkout",
                        new Dictionary<string, object>
                        {
                            { "Doctor Id", ProductSellerId },
                            { "Doctor Name", DocName},
                            { "Doctor Specialty", DocSpecialty},
                            { "Doctor SpecialtyId", DocSpecialtyId},
                            { "Parent Consultation Id", ParentConsultationId},
                            { "Product Id", ProductSellerId },
                            { "Marketing Type", MarketingType.ToString()},
                            { "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                            { "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}
                        }
                        );

                    if (shouldRemoveCurrentActivity)
                    {
                        Finish();
                    }
                });
            };

            // If product info fails, GetProductInfo closes this screen and openCheckout never
            // runs.
            GetProductInfo(openCheckout);
        }

        /// <summary>
        /// Requests only basic info for the chosen seller and product, stores the reply in
        /// ProductInfoViewModel, then runs the callback. A promotion the user can no longer use
        /// only adds an informational alert; the callback still runs and checkout opens. Failure
        /// shows an error whose dismissal finishes the screen.
        /// </summary>
        private void GetProductInfo(Action callback)
        {
            var dialog = ProgressHud.Show(this, null, null, true, false);
            var userId = CurrentUser.UserId;
            var errorMessage = "";

            PaymentBLL.GetProductInfo(new ProductInfoRequest
            {
                BuyerUserAuthId = userId,
                ProductSellerUserAuthId = ProductSellerId,
                ProductSellerChosen = true,
                ProductId = ProductId,
                ParentConsultationId = ParentConsultationId,
                FetchBasicProductInfoOnly = true
            })
                .Success(response =>
                {
                    dialog?.Dismiss();
                    ProductInfoViewModel = response;

                    if (ProductInfoViewModel.ProductInfo.UserCantBenefitFromProductPromotion)
                    {
                        errorMessage = "Eventhough the product is currently under promotion (discount), you have exceeded the purchase limit for this promotion so you will be offered to buy at the regular rate. Thank you.";
                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("Info"), errorMessage);
                    }

                    callback?.Invoke();
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    errorMessage = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), errorMessage, () =>
                    {
                        Finish();
                    });
                });
        }

        /// <summary>
        /// Divides by the density scale (DensityDpi over the 160 dpi baseline) and rounds. Example:
        /// DensityDpi 480 gives a scale of 3, so 90 px becomes 30.
        /// </summary>
        protected int px2dp(float px)
        {
            var displayMetrics = Resources.DisplayMetrics;
            return (int)Math.Round(px / ((int)displayMetrics.DensityDpi / 160f));
        }

        /// <summary>
        /// Sums the measured heights of all rows, including the header and footer views added in
        /// ShowFeatureLists. After AddHeaderView/AddFooterView the Adapter property returns the
        /// wrapping adapter, whose Count includes them. Rows are measured with unspecified specs,
        /// at their natural size without a width limit.
        /// </summary>
        private int GetTotalHeightofListView(ListView currentListView)
        {
            var listAdapter = currentListView.Adapter;
            int totalHeight = 0;

            for (int i = 0; i < listAdapter.Count; i++)
            {
                View listItem = listAdapter.GetView(i, null, currentListView);
                listItem.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                totalHeight += listItem.MeasuredHeight;
                Logger.Log("HEIGHT" + i, Java.Lang.String.ValueOf(totalHeight));
            }

            // Dividers sit between rows, hence Count minus one. The flat 100 px is added only for
            // the upgrade type. Example: header 60, three rows of 120, footer 80 and divider 2
            // give 500 + 2 × 4 = 508, plus 100 on the upgrade screen = 608.
            return totalHeight
                + (MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta ? 100 : 0)
                + currentListView.DividerHeight * (listAdapter.Count - 1);
        }

        /// <summary>
        /// Fetches feature pricing for the type, seller and user behind a progress HUD. On a bypass
        /// reply, BrowseDoctors returns to the caller and every other type goes to checkout,
        /// finishing this screen. Otherwise the lists and prices are stored before the callback, so
        /// ShowFeatureLists and the button text can read them. On failure only an error alert
        /// appears and the callback does not run.
        /// </summary>
        private void GetAllFeaturesList(MarketingTypeEnum marketingType, Action callback)
        {
            var dialog = ProgressHud.Show(this, null, null, true, false);
            var userId = CurrentUser.UserId;

            PaymentBLL.GetFeaturePricing(marketingType, ProductSellerId, userId)
                .Success(response =>
                {
                    dialog?.Dismiss();

                    if (response.BypassToCheckout)
                    {
                        if (MarketingType == MarketingTypeEnum.BrowseDoctors)
                        {
                            GoToDoctorBrowser();
                            return;
                        }

                        GoToCheckout(true);
                        return;
                    }

                    FeaturesList = response.FeaturesList;
                    // Only the upgrade type uses a second list. For other types FeaturesList2
                    // stays null and secondListView never gets an adapter.
                    if (marketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta)
                    {
                        FeaturesList2 = response.FeaturesList2;
                    }

                    SubscriptionPriceAmount = response.SubscriptionPriceAmount;
                    SubscriptionPriceCurrency = response.SubscriptionPriceCurrency;
                    SubscriptionPriceForDisplay = response.SubscriptionPriceForDisplay;

                    callback?.Invoke();
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowErrorAlert(this, Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        /// <summary>
        /// Click listener for the two radio buttons, also called directly from OnCreate. The
        /// membership option shows the upgrade label with the loaded price, but only to users
        /// without usable benefits. The without-membership option sets the label for the three
        /// offer types and leaves other types unchanged.
        /// </summary>
        public void OnClick(View v)
        {
            if (v.Id == Resource.Id.radio_membership)
            {
                if (!CurrentUser.CanUseSubscriptionBenefits)
                {
                    goPremiumButton.Text = string.Format(Globalization.LocalizedString("UpgradeMembershipButton"), SubscriptionPriceForDisplay);
                }

                if (MarketingType == MarketingTypeEnum.FreeConsultation)
                {
                    freeConsultationLabel.Visibility = ViewStates.Visible;
                }
            }
            else if (v.Id == Resource.Id.radio_without_membership)
            {
                freeConsultationLabel.Visibility = ViewStates.Invisible;

                if (MarketingType == MarketingTypeEnum.SpecializedConsultation)
                {
                    goPremiumButton.Text = Globalization.LocalizedString("CheckoutButton");
                }
                else if (MarketingType == MarketingTypeEnum.FreeConsultation)
                {
                    goPremiumButton.Text = Globalization.LocalizedString("ContinueButton");
                }
                else if (MarketingType == MarketingTypeEnum.BrowseDoctors)
                {
                    goPremiumButton.Text = Globalization.LocalizedString("BrowseAllDoctors");
                }
            }

            freeConsultationLabel.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Renders the loaded data once: reveals the content, sets the titles, restores the saved
        /// visibilities and fills the first list, plus a second one for the upgrade type. It then
        /// sizes the container to the measured row heights, so each list is as tall as all its
        /// rows. Any exception is shown as an error alert.
        /// </summary>
        private void ShowFeatureLists()
        {
            try
            {
                RootView.Visibility = ViewStates.Visible;
                // Page Title
                Title = Globalization.LocalizedString("ProductMarketingStep2NavTitle");
                FontHelper.ApplyFontForToolbarTitle(this);

                if (MarketingType == MarketingTypeEnum.BrowseDoctors || MarketingType == MarketingTypeEnum.SpecializedConsultation)
                {
                    tvScreenTitle.Text = Globalization.LocalizedString("SpecializedConsultation");
                }
                else if (MarketingType == MarketingTypeEnum.FreeConsultation)
                {
                    tvScreenTitle.Text = Globalization.LocalizedString("InstantConsultation");
                }

                // Uses the creation-time flag: without an active subscription at opening, the
                // bottom section and main button are removed from the layout for the whole visit.
                if (!userhasActiveSubscription)
                {
                    bottomSectionContainer.Visibility = ViewStates.Gone;
                    goPremiumButton.Visibility = ViewStates.Gone;
                }
                else
                {
                    goPremiumButton.Visibility = ViewStates.Visible;
                }

                // Restores what OnCreate saved; the upgrade branch below then hides the radio
                // buttons regardless.
                radioButtonsContainer.Visibility = this.radioButtonsContainerVisibility;
                freeConsultationLabel.Visibility = this.freeConsultationLabelVisibility;


                listView = FindViewById<ListView>(Resource.Id.listView);
                secondListView = FindViewById<ListView>(Resource.Id.secondListView);

                // Disabled lists ignore taps, so the rows only display features.
                secondListView.Enabled = false;
                listView.Enabled = false;

                // Adapter
                adapter = new ProductMarketingStep2Adapter(this, FeaturesList, MarketingType);

                // Appended on each call, so the titles are at indexes 0 and 1 only on the first
                // run. This method runs once per successful pricing load.
                SectionFeatureList.Add(Globalization.LocalizedString("SectionHeaderTitle1"));
                SectionFeatureList.Add(Globalization.LocalizedString("SectionHeaderTitle2"));




                // Only the upgrade screen labels its first list with a section header. Headers and
                // footers are added as non-selectable, and before Adapter is set, the order older
                // Android versions require for a ListView.
                if (MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta)
                {
                    ViewGroup headerView1 = (ViewGroup)LayoutInflater.Inflate(Resource.Layout.vwSectionHeader, listView, false);
                    headerView1.FindViewById<TextView>(Resource.Id.sectionTitle).Text = SectionFeatureList[0];
                    listView.AddHeaderView(headerView1, null, false);
                }

                ViewGroup footerView = (ViewGroup)LayoutInflater.Inflate(Resource.Layout.vwProductMarketingFooter, listView, false);
                listView.AddFooterView(footerView, null, false);

                // in listview setuo the adapter.
                listView.Adapter = adapter;




                if (MarketingType == MarketingTypeEnum.UpgradeMembershipViaPrimaryCta)
                {
                    Title = Globalization.LocalizedString("UpgradeMembershipTitle");

                   
                    // Users who can still use benefits keep the current text here until
                    // GetLocalizedStrings picks the cancel or upgrade label.
                    if(CurrentUser.CanUseSubscriptionBenefits == false)
					{
                        this.goPremiumButton.Text = string.Format(Globalization.LocalizedString("UpgradeMembershipButton"), SubscriptionPriceForDisplay);
                    }


                    // Hide membership radio buttons
                    radioButtonsContainer.Visibility = ViewStates.Gone;

                    // Show membership item listview
                    secondListView.Visibility = ViewStates.Visible;

                    // Adapter
                    secondAdapter = new ProductMarketingStep2Adapter(this, FeaturesList2, MarketingType);

                    // Header
                    ViewGroup secondHeaderView = (ViewGroup)LayoutInflater.Inflate(Resource.Layout.vwSectionHeader, secondListView, false);
                    secondHeaderView.FindViewById<TextView>(Resource.Id.sectionTitle).Text = SectionFeatureList[1];
                    secondListView.AddHeaderView(secondHeaderView, null, false);

                    // Footer
                    ViewGroup secondFooterView = (ViewGroup)LayoutInflater.Inflate(Resource.Layout.vwProductMarketingFooter, secondListView, false);
                    secondListView.AddFooterView(secondFooterView, null, false);

                    // In the listview setuo the adapter.
                    secondListView.Adapter = secondAdapter;

                    // The container holds both lists stacked, so its height is the sum of both
                    // measured totals, each including the 100 px upgrade allowance.
                    int height = GetTotalHeightofListView(listView) + GetTotalHeightofListView(secondListView);
                    ViewGroup.LayoutParams parameters = featureListContainer.LayoutParameters;
                    parameters.Height = height;

                    featureListContainer.LayoutParameters = parameters;
                    featureListContainer.RequestLayout();

                    // Laod Sub Info and Get Updated Sub Status (3/3)
                    LoadUserSubscriptionInfo(() => GetLocalizedStrings());
                }
                else
                {
                    // Set height to ListView
                    int height = GetTotalHeightofListView(listView);
                    ViewGroup.LayoutParams parameters = featureListContainer.LayoutParameters;
                    parameters.Height = height;

                    featureListContainer.LayoutParameters = parameters;
                    featureListContainer.RequestLayout();
                    // The list itself gets the same fixed height, with weight 1, so it fills the
                    // container instead of wrapping its content.
                    listView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, parameters.Height, 1);
                    listView.RequestLayout();
                }

                // Sent after rendering. Product fields are null unless product info was loaded
                // earlier, because only GetProductInfo fills ProductInfoViewModel.
                Analytics.Track("Viewed Access To Service",
                  new Dictionary<string, object>
                  {
                       { "Doctor Name", DocName},
                       { "Doctor Id", ProductSellerId },
                       { "Doctor Specialty", DocSpecialty},
                       { "Doctor SpecialtyId", DocSpecialtyId},
                       { "Parent Consultation Id", ParentConsultationId},
                       { "ProductId", ProductId},
                       { "Marketing Type", MarketingType.ToString()},
                       { "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId },
                       { "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()},
                       { "isPremium", isPremium},
                       { "Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
                       { "Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                       { "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                       { "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry},
                       { "FromDeepLink", FromDeepLink},
                  }
                  );
            }
            catch(Exception ex)
            {
                // A failure here leaves the screen as far as rendering got and shows the error
                // text.
                DialogHelper.ShowErrorAlert(this, Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
    }
}
