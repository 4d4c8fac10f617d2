/*
 * Shows a swipeable series of marketing pages for a consultation product, then sends the user on
 * to the next step of buying or requesting it. OnCreate reads the product and doctor details from
 * the launching intent and picks index-aligned title, description and image lists by marketing
 * type. For users outside the default tenant it trims some of those pages, then feeds the lists to
 * a ProductRotatorAdapter inside a ViewPager and builds one indicator dot per titled page. The
 * bottom button routes by marketing type and subscription status: to the step-2 screen, to
 * checkout after GetProductInfo loads product data, to the contact center, or back to the caller
 * with a doctor-browser flag. The page-change callbacks share NUM_PAGES, the dot views and
 * isOpaque to keep the dots, the button styling and the pager background in step with the visible
 * page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using ServiceStack;
using Java.Util;
using Android.Util;
using Com.Appsflyer;
using System.Security.Cryptography;
using AndroidX.Core.Content;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// The screen is locked to portrait, so a rotation does not recreate the activity or rebuild
    /// its pages and dots.
    /// </summary>
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProductRotatorActivity : BaseActivity, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Tracks whether the pager currently has its theme background, so OnPageScrolled changes
        /// the colour only on a transition and not on every scroll event.
        /// </summary>
        protected bool isOpaque = true;
        protected ProductRotatorAdapter _adapter;
        protected ViewPager _pager;
        AdvancedButton nextButton;
        /// <summary>
        /// Stays null until GetProductInfo succeeds; only the checkout path fills it.
        /// </summary>
        private ProductInfoResponse ProductInfoViewModel;

        public int ProductSellerId { get; set; }

        public int ProductId { get; set; }

        public int ParentConsultationId { get; set; }

        public string DocName { get; set; }

        public string DocSpecialty { get; set; }

        public int DocSpecialtyId { get; set; }

        public MarketingTypeEnum MarketingType { get; set; }
        /// <summary>
        /// Holds the indicator dots built by BuildCircles; child i is the dot for titled page i.
        /// </summary>
        protected LinearLayout circles;
        protected RelativeLayout buttonLayout;
        /// <summary>
        /// One more than the number of titled pages. BuildCircles, SetIndicator and OnPageScrolled
        /// all subtract 1 or 2 from it, so it must be set before BuildCircles runs.
        /// </summary>
        protected int NUM_PAGES;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ProductRotatorActivityScreen);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Add the title
            Title = Globalization.LocalizedString("ProductRotatorNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);

            var UserId = AppPreferencesHelper.GetInt("UserId");
            ProductSellerId = Intent.GetIntExtra("ProductSellerId", 0);
            ProductId = Intent.GetIntExtra("ProductId", 0);
            ParentConsultationId = Intent.GetIntExtra("ParentConsultationId", 0);
            // The MarketingType extra must be present and must exactly match an enum member name,
            // because Enum.Parse throws on null or on an unknown name. Every branch below depends
            // on this value.
            MarketingType = (MarketingTypeEnum)Enum.Parse(typeof(MarketingTypeEnum), Intent.GetStringExtra("MarketingType"));

            DocName = Intent.GetStringExtra("DocName");
            DocSpecialty = Intent.GetStringExtra("DocSpecialty");
            DocSpecialtyId = Intent.GetIntExtra("DocSpecialtyId", 0);
            // The three lists are index-aligned: entry i of each describes the same page. Any
            // removal must be made at the same index in all three.
            List<string> Titles = null;
            List<string> Descriptions = null;
            List<int> Images = null;

            if (MarketingType == MarketingTypeEnum.FollowUpConsultation || MarketingType == MarketingTypeEnum.NewFollowUp)
            {
                // The follow-up and new follow-up types share one five-page set, so both give
                // NUM_PAGES = 6.
                Titles = new List<string> {
                    Globalization.LocalizedString("ProductRotatorFollowUpTitle1"),
                    Globalization.LocalizedString("ProductRotatorFollowUpTitle2"),
                    Globalization.LocalizedString("ProductRotatorFollowUpTitle3"),
                    Globalization.LocalizedString("ProductRotatorFollowUpTitle4"),
                    Globalization.LocalizedString("ProductRotatorFollowUpTitle5")
                };
                Descriptions = new List<string> {
                    Globalization.LocalizedString("ProductRotatorFollowUpDescription1"),
                    Globalization.LocalizedString("ProductRotatorFollowUpDescription2"),
                    Globalization.LocalizedString("ProductRotatorFollowUpDescription3"),
                    Globalization.LocalizedString("ProductRotatorFollowUpDescription4"),
                    Globalization.LocalizedString("ProductRotatorFollowUpDescription5")
                };

                Images = new List<int> {
                    Resource.Drawable.followup1,
                    Resource.Drawable.followup2,
                    Resource.Drawable.followup3,
                    Resource.Drawable.followup4,
                    Resource.Drawable.followup5
                };
            }
            else if (MarketingType == MarketingTypeEnum.Instant)
            {
                Titles = new List<string>
                {
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle1"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle2"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle3"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle4"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle5"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle6"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationTitle7")
                };
                Descriptions = new List<string>
                {
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription1"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription2"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription3"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription4"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription5"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription6"),
                    Globalization.LocalizedString("ProductRotatorInstantConsultationDescription7")
                };

                // Some drawables are reused from the follow-up set. Only the order matters,
                // because position i pairs with title i.
                Images = new List<int> {
                    Resource.Drawable.instant1,
                    Resource.Drawable.instant2,
                    Resource.Drawable.instant3,
                    Resource.Drawable.followup4,
                    Resource.Drawable.followup5,
                    Resource.Drawable.instant4,
                    Resource.Drawable.followup3
                };

                // Users outside the default tenant lose the third Instant page (index 2). This
                // leaves 6 pages, so NUM_PAGES is 7 and six dots are built.
                if (!CurrentUser.IsDefaultTenantUser)
                {
                    Titles.RemoveAt(2);
                    Descriptions.RemoveAt(2);
                    Images.RemoveAt(2);
                }
            }
            else
            {
                // Any marketing type not handled above falls here, including FullConsultation,
                // ExistingOrder and DoctorBrowserSegue.
                Titles = new List<string>
                {
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle1"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle2"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle3"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle4"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle5"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle6"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle7"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle8"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle9"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle10"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationTitle11")
                };
                Descriptions = new List<string>
                {
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription1"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription2"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription3"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription4"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription5"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription6"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription7"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription8"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription9"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription10"),
                    Globalization.LocalizedString("ProductRotatorFullConsultationDescription11")
                };

                Images = new List<int> {
                    Resource.Drawable.main1,
                    Resource.Drawable.main2,
                    Resource.Drawable.instant3,
                    Resource.Drawable.main3,
                    Resource.Drawable.main4,
                    Resource.Drawable.main5,
                    Resource.Drawable.followup4,
                    Resource.Drawable.followup5,
                    Resource.Drawable.instant4,
                    Resource.Drawable.followup3,
                    Resource.Drawable.instant1
                };

                // The first RemoveAt(1) drops original page 1, which shifts original page 2 into
                // index 1 for the second call. Together the two calls remove original pages 1 and
                // 2, so 11 pages become 9 and NUM_PAGES becomes 10.
                if (!CurrentUser.IsDefaultTenantUser)
                {
                    Titles.RemoveAt(1);
                    Titles.RemoveAt(1);
                    Descriptions.RemoveAt(1);
                    Descriptions.RemoveAt(1);
                    Images.RemoveAt(1);
                    Images.RemoveAt(1);
                }
            }
            DisplayMetrics Metrics = new DisplayMetrics();
            // GetRealMetrics reports the full physical display size, including areas taken by
            // system bars. The adapter receives these measurements.
            WindowManager.DefaultDisplay.GetRealMetrics(Metrics);
            _adapter = new ProductRotatorAdapter(
                SupportFragmentManager,
                Titles.ToArray(),
                Descriptions.ToArray(),
                Images.ToArray(),
                Metrics
            );

            // The + 1 is relied on elsewhere: BuildCircles makes NUM_PAGES - 1 dots, which equals
            // Titles.Count.
            NUM_PAGES = Titles.Count + 1;
            _pager = FindViewById<ViewPager>(Resource.Id.viewPager);
            _pager.Adapter = _adapter;
            // Keeps up to three pages on each side of the current one alive, so swiping back and
            // forth through the images does not recreate them.
            _pager.OffscreenPageLimit = 3;

            // Attach the page change listener inside the activity
            _pager.AddOnPageChangeListener(this);

            // Add "circles" indicator
            BuildCircles();

            buttonLayout = FindViewById<RelativeLayout>(Resource.Id.layout_button);
            nextButton = FindViewById<AdvancedButton>(Resource.Id.button_next);
            // The intent is filled with every shared extra up front. Each branch then overwrites
            // or adds extras; PutExtra with an existing key replaces the earlier value. A
            // marketing type matching no branch makes the click do nothing.
            nextButton.Click += (a, c) =>
            {
                RunOnUiThread(() =>
                {
                    if (MarketingType == MarketingTypeEnum.DoctorBrowserSegue)
                    {
                        GoToDoctorBrowser();
                    }
                    else
                    {
                        var intent = new Intent(this, typeof(ProductMarketingStep2Activity));
                        intent.PutExtra("isPresented", false);
                        intent.PutExtra("ProductSellerId", ProductSellerId);
                        intent.PutExtra("ProductId", ProductId);
                        intent.PutExtra("MarketingType", MarketingType.ToString());
                        intent.PutExtra("ParentConsultationId", ParentConsultationId);
                        intent.PutExtra("DocName", DocName);
                        intent.PutExtra("DocSpecialty", DocSpecialty);
                        intent.PutExtra("DocSpecialtyId", DocSpecialtyId);
                        // NewFollowUp is normalised to FollowUpConsultation before step 2.
                        // MembershipSelected versus WithoutMembershipSelected tells that screen
                        // whether subscription benefits apply.
                        if (CurrentUser.CanUseSubscriptionBenefits && (MarketingType == MarketingTypeEnum.FollowUpConsultation || MarketingType == MarketingTypeEnum.NewFollowUp))
                        {
                            intent.PutExtra("MarketingType", MarketingTypeEnum.FollowUpConsultation.ToString());
                            intent.PutExtra("MembershipSelected", true);
                            StartActivity(intent);
                        }
                        else if (!CurrentUser.CanUseSubscriptionBenefits && (MarketingType == MarketingTypeEnum.FollowUpConsultation || MarketingType == MarketingTypeEnum.NewFollowUp))
                        {
                            intent.PutExtra("MarketingType", MarketingTypeEnum.FollowUpConsultation.ToString());
                            intent.PutExtra("WithoutMembershipSelected", true);
                            StartActivity(intent);
                        }
                        else if (MarketingType == MarketingTypeEnum.ExistingOrder)
                        {
                            // Checkout ignores the prepared intent. GoToCheckout builds its own
                            // intent once product info has been fetched.
                            GoToCheckout();
                        }
                        else if (CurrentUser.CanUseSubscriptionBenefits && MarketingType == MarketingTypeEnum.Instant)
                        {
                            // A subscriber cannot open a contact-center request while a video call
                            // is active; an error is shown and nothing is started.
                            if (VideoCallManager.IsUserInCall)
                            {
                                DialogHelper.ShowErrorAlert(BaseContext, null, Globalization.LocalizedString("MustCloseActiveCallFirst"));
                                return;
                            }
                            Intent ContactCenterScreen = new Intent(this, typeof(ContactCenterRequestActivity));
                            StartActivity(ContactCenterScreen);
                        }
                        else if (!CurrentUser.CanUseSubscriptionBenefits && MarketingType == MarketingTypeEnum.Instant)
                        {
                            // Non-subscribers reach the same screen in prepaid mode, carrying the
                            // product id so it can be charged.
                            Intent ContactCenterScreen = new Intent(this, typeof(ContactCenterRequestActivity));
                            ContactCenterScreen.PutExtra("isPrePaidMode", true);
                            ContactCenterScreen.PutExtra("ProductId", ProductId);
                            StartActivity(ContactCenterScreen);
                        }
                        else if (MarketingType == MarketingTypeEnum.FullConsultation && !CurrentUser.CanUseSubscriptionBenefits)
                        {
                            intent.PutExtra("MarketingType", MarketingTypeEnum.FullConsultation.ToString());
                            intent.PutExtra("WithoutMembershipSelected", true);
                            // Only the FullConsultation branches start step 2 for a result.
                            // Request code 13 is what OnActivityResult checks to decide whether to
                            // close back to the doctor browser.
                            StartActivityForResult(intent, 13);
                        }
                        else if (MarketingType == MarketingTypeEnum.FullConsultation && CurrentUser.CanUseSubscriptionBenefits)
                        {
                            intent.PutExtra("MarketingType", MarketingTypeEnum.FullConsultation.ToString());
                            intent.PutExtra("MembershipSelected", true);
                            StartActivityForResult(intent, 13);
                        }
                    }
                });
            };

            var attributes = new Dictionary<string, object> {
                { "Doctor Name", DocName },
                { "Doctor Id", ProductSellerId },
                { "Doctor Specialty", DocSpecialty },
                { "Doctor Specialty Id", DocSpecialtyId },
                { "Parent Consultation Id", ParentConsultationId },
                { "ProductId", ProductId },
                { "Marketing Type", MarketingType.ToString() },
            };

            // Logged once per creation with the intent values, before any product info has been
            // loaded.
            Analytics.Track("Viewed Product Marketing", attributes);

            if (MarketingType == MarketingTypeEnum.Instant)
            {
                try
                {
                    // The AppsFlyer map takes Java objects, so ints and floats are boxed through
                    // Java.Lang wrappers. A missing id or price is replaced by 0 through ?? 0.
                    AppsFlyerLib.Instance.LogEvent(this, "af_content_view", new Dictionary<string, Java.Lang.Object> {
                                {"af_content_id", Java.Lang.Integer.ValueOf(ProductInfoViewModel?.ProductInfo?.ProductId ?? 0) },
                                {"af_content_type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString() },
                                {"af_price", Java.Lang.Float.ValueOf(ProductInfoViewModel?.ProductInfo?.ProductFinalPrice ?? 0)},
                                { "af_customer_user_id", Java.Lang.Integer.ValueOf(CurrentUser.UserId) },
                            });
                }
                catch (Exception e)
                {
                    // Any exception while logging the event is recorded and swallowed, so
                    // analytics cannot stop the screen from opening.
                    Logger.LogException(e);
                }
            }

            if (MarketingType == MarketingTypeEnum.DoctorBrowserSegue)
            {
                // This initial text matches what OnPageSelected gives non-last pages: "skip"
                // normally, "browse all doctors" for the DoctorBrowserSegue type.
                nextButton.Text = Globalization.LocalizedString("BrowseAllDoctors");
            }
            else
            {
                nextButton.Text = Globalization.LocalizedString("SkipButton");
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The in-app context is set before the show call so that messages are chosen for the
            // product marketing context. This repeats on every resume, not just the first.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.ProductMarketing.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        void GoToCheckout()
        {
            // Building the intent is deferred into this callback so it runs only after the product
            // info request succeeds. On error the callback never runs and the activity finishes
            // instead.
            var resultsPerformMarketingHomeRefresh = new Action(() =>
            {
                RunOnUiThread(() =>
                {
                    var intent = new Intent(BaseContext, typeof(ProductCheckoutActivity));
                    intent.PutExtra("isPresented", false);
                    intent.PutExtra("ProductSellerId", ProductSellerId);
                    intent.PutExtra("ProductId", ProductId);
                    intent.PutExtra("ParentConsultationId", ParentConsultationId);
                    intent.PutExtra("DocName", DocName);
                    intent.PutExtra("DocSpecialty", DocSpecialty);
                    intent.PutExtra("DocSpecialtyId", DocSpecialtyId);
                    // This runs only from the success callback of GetProductInfo, after
                    // ProductInfoViewModel has been set. Without TenantInfo the currency extras
                    // are left out.
                    if (this.ProductInfoViewModel?.ProductInfo?.TenantInfo != null)
                    {
                        intent.PutExtra("PresentationCurrencyShortName", this.ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyShortName);
                        intent.PutExtra("PresentationCurrencyLongName", this.ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyLongName);
                        intent.PutExtra("ProductCountryID", this.ProductInfoViewModel.ProductInfo.TenantInfo.ProductCountryID);
                        intent.PutExtra("ProductPriceShownInCurrencyID", this.ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyID);
                    }
                    StartActivity(intent);
                    // The checkout event is tracked after the next activity is started. The tenant
                    // and country fields come from the freshly loaded product info and are null
                    // when TenantInfo is absent.
                    Analytics.Track("Continued to Checkout", new Dictionary<string, object> {
                        { "Doctor Id", ProductSellerId },
                        { "Doctor Name", DocName },
                        { "Doctor Specialty", DocSpecialty },
                        { "Doctor Specialty Id", DocSpecialtyId },
                        { "Parent Consultation Id", ParentConsultationId },
                        { "Product Id", ProductId },
                        { "Marketing Type", MarketingType.ToString() },
                        { "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                        { "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry},
                    });
                });
            });
            GetProductInfo(resultsPerformMarketingHomeRefresh);
        }

        /// <summary>
        /// Shows a blocking progress HUD and requests basic product info for this buyer, seller,
        /// product and parent consultation. On success the result is stored in
        /// ProductInfoViewModel, an info alert may be shown, and the callback runs. On error an
        /// alert is shown and the activity finishes when that alert is dismissed.
        /// </summary>
        private void GetProductInfo(Action callback)
        {
            // The HUD is dismissed in both the success and the error handler, so it never outlives
            // the request.
            var dialog = ProgressHud.Show(this, null, null, true);
            var _userId = CurrentUser.UserId;
            string errorMessage = "";

            PaymentBLL.GetProductInfo(new ProductInfoRequest
            {
                BuyerUserAuthId = _userId,
                ProductSellerUserAuthId = ProductSellerId,
                ProductSellerChosen = true,
                ProductId = ProductId,
                ParentConsultationId = ParentConsultationId,
                FetchBasicProductInfoOnly = true
            })
            .Success((productInfo) =>
            {
                dialog?.Dismiss();
                this.ProductInfoViewModel = productInfo;

                // The alert does not block: the callback still runs right after it, so the user
                // sees the notice while moving on to checkout.
                if (this.ProductInfoViewModel.ProductInfo.UserCantBenefitFromProductPromotion)
                {
                    // Promo code validation failed because the user has gone over the purchase limit.
                    errorMessage = "Eventhough the product is currently under promotion (discount), you have exceeded the purchase limit for this promotion so you will be offered to buy at the regular rate. Thank you.";
                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Info"), errorMessage);
                }

                // A null callback is allowed; the product info is then only stored.
                if (callback != null)
                    callback.Invoke();

            }).Error((ex) =>
            {
                dialog?.Dismiss();
                errorMessage = Logger.HandleExceptionAndGetErrorMsg(ex);
                // Finish is passed as the alert's dismissal action, so the user reads the error
                // before the screen closes.
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), errorMessage, () => { Finish(); });
            });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            //Remove Page change listener before Activity is destroyed to ensure no memory leaks happen
            _pager?.ClearOnPageChangeListeners();
        }

        // Helper method for "circles" indicator
        void BuildCircles()
        {
            // The layout direction is forced to left-to-right so dot i lines up with page i even
            // in right-to-left locales.
            circles = FindViewById<LinearLayout>(Resource.Id.layout_page_indicator);
            circles.LayoutDirection = LayoutDirection.Ltr;

            float scale = Resources.DisplayMetrics.Density;
            // Converts 5 dp to pixels and rounds to nearest: at density 2.0 this gives 5 * 2 + 0.5
            // = 10.5, truncated to 10 px on each side.
            int padding = (int)(5 * scale + 0.5f);

            // Creates one dot per titled page (NUM_PAGES - 1). With 5 follow-up titles, NUM_PAGES
            // is 6 and five dots are added.
            for (int i = 0; i < NUM_PAGES - 1; i++)
            {
                var circle = new ImageView(this);
                circle.SetImageResource(Resource.Drawable.application_intro_indicator);
                circle.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                circle.SetAdjustViewBounds(true);
                circle.SetPadding(padding, 0, padding, 0);
                circles.AddView(circle);
            }


            // Highlights the first dot, because the pager starts on page 0.
            SetIndicator(0);
        }

        /// <summary>
        /// Colours the dot at index with the enabled colour and every other dot with the disabled
        /// colour. With 5 titles (NUM_PAGES = 6), index 5 passes the guard but matches no dot, so
        /// all five dots are dimmed.
        /// </summary>
        void SetIndicator(int index)
        {
            var EnabledPageIndicatorColor = Color.ParseColor("#FF9DA2A5");
            var DisabledPageIndicatorColor = Color.ParseColor("#FFC4C7C9");

            // Positions of NUM_PAGES or beyond are ignored entirely, leaving the dots as they
            // were.
            if (index < NUM_PAGES)
            {
                for (int i = 0; i < NUM_PAGES - 1; i++)
                {
                    ImageView circle = (ImageView)circles.GetChildAt(i);
                    if (i == index)
                    {
                        circle.SetColorFilter(EnabledPageIndicatorColor);
                    }
                    else
                    {
                        circle.SetColorFilter(DisabledPageIndicatorColor);
                    }
                }
            }
        }

        private void GoToDoctorBrowser()
        {
            // The intent only carries the ShouldOpenDoctorBrowserCategories flag back to whichever
            // activity started this one. That caller reads it from the Ok result after this
            // activity finishes.
            Intent intent = new Intent(this, typeof(HomeFragment));
            intent.PutExtra("ShouldOpenDoctorBrowserCategories", true);
            SetResult(Result.Ok, intent);
            this.Finish();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            // Only results from the FullConsultation step-2 launch (request code 13) that include
            // data are examined. A ShouldExit flag set by that screen closes this one as well and
            // passes the doctor-browser request up the chain.
            if (data != null && requestCode == 13)
            {
                var ShouldExit = data.GetBooleanExtra("ShouldExit", false);
                if (ShouldExit)
                {
                    GoToDoctorBrowser();
                }
                else
                {
                    base.OnActivityResult(requestCode, resultCode, data);
                }
            }
            else
            {
                base.OnActivityResult(requestCode, resultCode, data);
            }
        }

        #region ViewPager.IOnPageChangeListener members

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// Switches the pager background off while the user drags forward from the page at index
        /// NUM_PAGES - 2. With 5 titles that is index 4, and positionOffset &gt; 0 means the next
        /// page is partly in view. Any other scroll position restores the theme colour.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (position == NUM_PAGES - 2 && positionOffset > 0)
            {
                // We don't want the background of the pager when we are on the last page
                if (isOpaque == true)
                {
                    _pager.SetBackgroundColor(Color.Transparent);
                    isOpaque = false;
                }
            }
            else
            {
                if (isOpaque == false)
                {
                    _pager.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.DefaultThemeBgColor)));

                    isOpaque = true;
                }
            }
        }

        /// <summary>
        /// Keeps the dots and the bottom button in step with the selected page. The last page,
        /// judged by the adapter's count, gets "next" text with the theme background and
        /// flat-button colours swapped. Earlier pages get white "skip" text on a transparent
        /// background.
        /// </summary>
        public void OnPageSelected(int position)
        {
            SetIndicator(position);
            string nextButtonText, skipButtonText;
            nextButtonText = Globalization.LocalizedString("NextButton");
            skipButtonText = Globalization.LocalizedString("SkipButton");

            if (MarketingType == MarketingTypeEnum.DoctorBrowserSegue)
            {
                // For the doctor-browser flow both labels become the same text, so only the button
                // colours differ between the last page and earlier ones.
                nextButtonText = skipButtonText = Globalization.LocalizedString("BrowseAllDoctors");
            }

            if (position == _adapter.Count - 1)
            {
                nextButton.Text = nextButtonText;
                nextButton.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.DefaultThemeBgColor)));
                nextButton.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.FlatButtonTextColor)));
            }
            else
            {
                nextButton.Text = skipButtonText;
                nextButton.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.WhiteColor)));
                nextButton.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Android.Resource.Color.Transparent)));
            }
        }

        #endregion
    }
}
