/*
 * Shows a five-slide onboarding carousel in a ViewPager2, with a progress bar, a Next control, a
 * Get Started button, a skip text and a language toggle. OnCreate binds the views and creates the
 * page callback around the same, still empty, slide list. It then attaches the handlers, and
 * SetData fills the list and attaches the adapter. Swipes and Next taps come back through the
 * callback's event into OnPageChangeCallback, which moves the progress bar and, on the last slide,
 * swaps Next for Get Started. The language toggle stores the other locale and recreates the
 * activity, and AttachBaseContext applies that locale to the new instance.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Transitions;
using Android.Views;
using Android.Animation;
using AndroidX.ViewPager2.Widget;
using Zaldazo.Droid.Core;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Java.Util;

namespace Zaldazo.UserApp.Droid.Activities
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProductOnboardingCarouselActivity : BaseActivity
    {
        /// <summary>
        /// One list instance is handed to the page callback in OnCreate and is filled later in
        /// SetData. The callback sees the slides only because it holds this same reference.
        /// </summary>
        private List<ProductOnboardingDto> ProductOnboardingImages = new List<ProductOnboardingDto>();
        ViewPager2 viewPager;
        ImagePagerAdapter pagerAdapter;
        int numberofpages;
        TextView getstarted_textview, txtNext;
        Button btnNext, btnGetStarted;
       
        LinearLayout indicatorContainer;
        /// <summary>
        /// Created once in OnCreate and kept in a field so that UnRegisterEvents can detach exactly
        /// the instance that RegisterEvents attached.
        /// </summary>
        OnPageChangeCallback onPageChangeCallback;
        bool changelanguage;
        int firstIndex;
        ValueAnimator animator;
        View indicatorView;
        ImageButton btnChangeLanguage;
        ProgressBar progressBar;
        int totalPages;
        int currentPage;
        string AppLang;
        RelativeLayout btnNextLayout;
        ImageView imgNext, imgCuraicon;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The title and fullscreen window features are set before SetContentView, because
            // Android does not accept RequestWindowFeature once content has been added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_product_onboarding_carousel);
            SupportActionBar.Hide();
            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            SupportActionBar.SetDisplayShowHomeEnabled(false);

            viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);
            getstarted_textview = FindViewById<TextView>(Resource.Id.getstarted_textview);
            btnGetStarted = FindViewById<Button>(Resource.Id.btnGetStarted);
            btnChangeLanguage = FindViewById<ImageButton>(Resource.Id.btnChangeLanguage);
            indicatorContainer = FindViewById<LinearLayout>(Resource.Id.indicatorContainer);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            btnNextLayout = FindViewById<RelativeLayout>(Resource.Id.btnNextLayout);
            txtNext = FindViewById<TextView>(Resource.Id.txtNext);
            imgNext = FindViewById<ImageView>(Resource.Id.imgNext);
            imgCuraicon = FindViewById<ImageView>(Resource.Id.imgCuraicon);
            // The callback receives the list while it is still empty; the five slides added in
            // SetData reach it through the shared reference.
            onPageChangeCallback = new OnPageChangeCallback(ProductOnboardingImages);
            // Removing the handlers before adding them keeps each one subscribed once. On a fresh
            // activity, removing C# event handlers that were never added does nothing.
            UnRegisterEvents();
            RegisterEvents();
            if (Globalization.isArabic)
            {
                imgCuraicon.SetImageResource(Resource.Drawable.zaldazo_white_ar_new);
            }
            else
            {
                imgCuraicon.SetImageResource(Resource.Drawable.zaldazo_white_new);
            }
            // SetData runs after RegisterEvents, so the page callback is already registered when
            // the adapter is attached and the first page is selected.
            SetData();
            Analytics.Track("Viewed Product Tour", null);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
        private void SetData()
        {
            try
            {
                numberofpages = ProductOnboardingImages.Count + 1;
                viewPager.OffscreenPageLimit = 3;
                currentPage = viewPager.CurrentItem;
                // The bar starts at 1 for the first slide. UpdateProgress later sets it to index +
                // 1 against a maximum of 5.
                progressBar.Progress = 1;
                pagerAdapter = new ImagePagerAdapter(this, ProductOnboardingImages);

                // Each slide's Id equals its index in the list (0 to 4). SlidePage and
                // OnPageChangeCallback treat Id and pager position as the same number.
                ProductOnboardingImages.Add(new ProductOnboardingDto()
                {
                    Id = 0,
                    ImageLink = Resource.Drawable.productonboard_slide1,
                    HeaderText = Globalization.LocalizedString("ProductOnboardHeader1"),
                    DescText = Globalization.LocalizedString("ProductOnboardDesc1"),
                });
                ProductOnboardingImages.Add(new ProductOnboardingDto()
                {
                    Id = 1,
                    ImageLink = Resource.Drawable.productonboard_slide2,
                    HeaderText = Globalization.LocalizedString("ProductOnboardHeader2"),
                    DescText = Globalization.LocalizedString("ProductOnboardDesc2"),
                });
                ProductOnboardingImages.Add(new ProductOnboardingDto()
                {
                    Id = 2,
                    ImageLink = Resource.Drawable.productonboard_slide3,
                    HeaderText = Globalization.LocalizedString("ProductOnboardHeader3"),
                    DescText = Globalization.LocalizedString("ProductOnboardDesc3"),
                });
                ProductOnboardingImages.Add(new ProductOnboardingDto()
                {
                    Id = 3,
                    ImageLink = Resource.Drawable.productonboard_slide4,
                    HeaderText = Globalization.LocalizedString("ProductOnboardHeader4"),
                    DescText = Globalization.LocalizedString("ProductOnboardDesc4"),
                });
                ProductOnboardingImages.Add(new ProductOnboardingDto()
                {
                    Id = 4,
                    ImageLink = Resource.Drawable.productonboard_slide5,
                    HeaderText = Globalization.LocalizedString("ProductOnboardHeader5"),
                    DescText = Globalization.LocalizedString("ProductOnboardDesc5"),
                });

                // The adapter is given the filled list and only then attached, so the pager never
                // shows an empty adapter. NotifyDataSetChanged then refreshes any pages already
                // bound.
                pagerAdapter.SetAdapterData(ProductOnboardingImages);
                viewPager.Adapter = pagerAdapter;
                pagerAdapter.NotifyDataSetChanged();
                txtNext.Text = Globalization.LocalizedString(Resource.String.btn_next);
                ((TextView)btnGetStarted).Text = Globalization.LocalizedString(Resource.String.btn_get_started);
                UpdateUIonLang();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Mirrors the Next control for the language. In Arabic the back_arrow image sits left of
        /// the Next text, with padding on its right. Otherwise the right arrow sits right of the
        /// text, with padding on its left. Both cases centre the arrow vertically and pick the
        /// matching icon for the language button.
        /// </summary>
        void UpdateUIonLang()
        {
            try
            {
                if (Globalization.isArabic)
                {
                    btnChangeLanguage.SetBackgroundResource(Resource.Drawable.globe_black);

                    // New layout params replace the ones from the XML, so only the two rules added
                    // here position the arrow.
                    RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
                    layoutParams.AddRule(LayoutRules.LeftOf, Resource.Id.txtNext);
                    layoutParams.AddRule(LayoutRules.CenterVertical);
                    imgNext.SetImageResource(Resource.Drawable.back_arrow);
                    imgNext.SetPadding(0, 0, 20, 0);
                    imgNext.LayoutParameters = (layoutParams);

                }
                else
                {
                    btnChangeLanguage.SetBackgroundResource(Resource.Drawable.toggle_English);
                    RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.WrapContent);
                    layoutParams.AddRule(LayoutRules.RightOf, Resource.Id.txtNext);
                    layoutParams.AddRule(LayoutRules.CenterVertical);
                    imgNext.SetImageResource(Resource.Drawable.product_onboarding_arrow_right);
                    imgNext.SetPadding(20, 0, 0, 0);
                    imgNext.LayoutParameters = (layoutParams);


                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }



        /// <summary>
        /// The parameter hides the currentPage field, and calls without an argument reset the bar
        /// to the first slide. The maximum is fixed at 5 rather than taken from the list: page
        /// index 2 gives a progress of 3 out of 5.
        /// </summary>
        private void UpdateProgress(int currentPage = 0)
        {
            try
            {
                totalPages = ProductOnboardingImages.Count;

                if (Globalization.isArabic)
                {
                    progressBar.Progress = currentPage + 1;
                    progressBar.Max = 5;
                    // For Arabic the bar is also given a horizontal scale of -1 and a 180°
                    // rotation, which are applied together with its fill.
                    progressBar.ScaleX = -1;
                    progressBar.Rotation = 180;
                }
                else
                {
                    progressBar.Progress = currentPage + 1;
                    progressBar.Max = 5;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Next taps are taken on the surrounding btnNextLayout, not on a button field. The Get
        /// Started button and the skip text share the same destination.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                viewPager.RegisterOnPageChangeCallback(onPageChangeCallback);
                // Page selections reach OnPageChangeCallback only through the callback's event
                // subscribed at the end of this method. The ViewPager2 registration alone only
                // calls the callback object.
                btnNextLayout.Click += OnbtnNextClicked;
                btnGetStarted.Click += BtnGetStarted_Click;
                btnChangeLanguage.Click += OnbtnChangeLanguageClicked;
                getstarted_textview.Click += Getstarted_textview_Click;
                onPageChangeCallback.UpdatePageDetails += OnPageChangeCallback;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void UnRegisterEvents()
        {
            try
            {
                viewPager.UnregisterOnPageChangeCallback(onPageChangeCallback);
                btnNextLayout.Click -= OnbtnNextClicked;
                btnGetStarted.Click -= BtnGetStarted_Click;
                btnChangeLanguage.Click -= OnbtnChangeLanguageClicked;
                getstarted_textview.Click -= Getstarted_textview_Click;
                onPageChangeCallback.UpdatePageDetails -= OnPageChangeCallback;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Opens mobile verification and finishes this activity, so pressing Back from there does
        /// not return to the tour.
        /// </summary>
        public void Getstarted_textview_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(this, typeof(UserMobileVerificationActivity));
                StartActivity(intent);
                Finish();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Does the same as the skip text handler: opens mobile verification and finishes the tour.
        /// </summary>
        public void BtnGetStarted_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(this, typeof(UserMobileVerificationActivity));
                StartActivity(intent);
                Finish();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Advances one slide with smooth scrolling, then sets the buttons from the last slide's
        /// Id. For example, on slide 3 it requests slide 4, and SlidePage compares Id 4 with the
        /// pager's current item.
        /// </summary>
        private void OnbtnNextClicked(object sender, EventArgs e)
        {
            try
            {
                var currentitem = viewPager.CurrentItem;

                // Indexing with the current item throws when it is outside the list. The catch
                // then skips the advance and the button update.
                var response = ProductOnboardingImages[Convert.ToInt32(currentitem)];

                viewPager.SetCurrentItem(viewPager.CurrentItem + 1, true);

                // The null-conditional guards only a null list. On an empty list Last throws, and
                // the catch below logs it.
                var lastitem = ProductOnboardingImages?.Last();
                SlidePage(lastitem);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// On the last slide, Get Started replaces the Next layout. The skip text is made Invisible
        /// rather than Gone, so it keeps its space in the layout. On any other slide, the Next
        /// layout and the skip text come back.
        /// </summary>
        private void SlidePage(ProductOnboardingDto lastitem)
        {
            try
            {
                if (lastitem.Id == viewPager.CurrentItem)
                {
                    btnGetStarted.Visibility = ViewStates.Visible;
                    btnNextLayout.Visibility = ViewStates.Gone;
                    getstarted_textview.Visibility = ViewStates.Invisible;
                }
                else
                {
                    btnGetStarted.Visibility = ViewStates.Gone;
                    btnNextLayout.Visibility = ViewStates.Visible;
                    getstarted_textview.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Receives the position as a double and converts it back to an int; whole positions
        /// convert exactly. Index 4 equals Count - 1 for the five slides, so it shows Get Started.
        /// Indexes 0 to 3 show Next.
        /// </summary>
        private void OnPageChangeCallback(object sender, double e)
        {
            try
            {
                ProductOnboardingDto productOnboardingDto = new ProductOnboardingDto();
                productOnboardingDto = ProductOnboardingImages[Convert.ToInt32(e)];
                // View changes are posted to the UI thread. The slide lookup above runs first, so
                // an index outside the list throws there and nothing is posted.
                RunOnUiThread(() =>
                {
                    currentPage = productOnboardingDto.Id;
                    UpdateProgress(currentPage);

                    if (Convert.ToInt32(e) == ProductOnboardingImages.Count - 1)
                    {
                        btnGetStarted.Visibility = ViewStates.Visible;
                        btnNextLayout.Visibility = ViewStates.Gone;
                        getstarted_textview.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                        btnGetStarted.Visibility = ViewStates.Gone;
                        btnNextLayout.Visibility = ViewStates.Visible;
                        getstarted_textview.Visibility = ViewStates.Visible;
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sets the indicator view's width to the animator's current integer value, then asks for a
        /// new layout so the width takes effect.
        /// </summary>
        void Animator_Update(object sender, ValueAnimator.AnimatorUpdateEventArgs e)
        {
            try
            {
                int number = (int)e.Animation?.AnimatedValue;
                indicatorView.LayoutParameters.Width = number;
                indicatorView?.RequestLayout();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Flips between English and Arabic based on the current language. It saves the new locale
        /// under the preference key, sets it as active, flags LanguageHasChanged and updates the
        /// Intercom locale. UpdateUIonLang runs before the locale is switched. When the call comes
        /// from the button, ResetView rebuilds the activity.
        /// </summary>
        public void ChangeAppLanguage(bool FromChangeLangButton)
        {
            try
            {
                if (Globalization.isArabic) //if lang is Arabic then change to English ELse vice versa
                {
                    UpdateUIonLang();
                    AppPreferencesHelper.Put("UserOverridenAppleLanguages1", Globalization.EnglishLocaleId);
                    Globalization.ActiveLocaleId = Globalization.EnglishLocaleId;
                    AppPreferencesHelper.Put("LanguageHasChanged", "true");

                    if (FromChangeLangButton)
                    {
                        ResetView();
                    }
                    IntercomDelegate.UpdateIntercomLocale();
                }
                else
                {
                    UpdateUIonLang();
                    AppPreferencesHelper.Put("UserOverridenAppleLanguages1", Globalization.ArabicLocaleId);
                    Globalization.ActiveLocaleId = Globalization.ArabicLocaleId;
                    AppPreferencesHelper.Put("LanguageHasChanged", "true");


                    if (FromChangeLangButton)
                    {
                        ResetView();
                    }
                    IntercomDelegate.UpdateIntercomLocale();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sets the bar's layout direction to match the language, then calls UpdateProgress without
        /// an argument, which puts the bar back at 1.
        /// </summary>
        private void UpdateProgressBarDirection(string appLang)
        {
            try
            {
                RunOnUiThread((() =>
                {
                    if (Globalization.isArabic)
                    {
                        progressBar.LayoutDirection = LayoutDirection.Rtl;
                        UpdateProgress();
                    }
                    else
                    {
                        progressBar.LayoutDirection = LayoutDirection.Ltr;
                        UpdateProgress();
                    }
                }));

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Both branches make the same call. The direction of the switch is decided inside
        /// ChangeAppLanguage from the current language, not from this flag.
        /// </summary>
        private void OnbtnChangeLanguageClicked(object sender, EventArgs e)
        {
            try
            {
                changelanguage = !changelanguage;
                RunOnUiThread(() =>
                {
                    if (changelanguage)
                    {
                        ChangeAppLanguage(true);
                    }
                    else
                    {
                        ChangeAppLanguage(true);
                    }
                });

            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Recreate makes Android destroy and rebuild the activity. The new instance goes through
        /// AttachBaseContext and OnCreate with the updated locale. The lines after it still run on
        /// this instance's views: they reset the buttons, select the first slide and reset the
        /// progress bar.
        /// </summary>
        private void ResetView()
        {
            try
            {
                Recreate();
                btnGetStarted.Visibility = ViewStates.Gone;
                btnNextLayout.Visibility = ViewStates.Visible;
                getstarted_textview.Visibility = ViewStates.Visible;
                viewPager.SetCurrentItem(0, true);
                UpdateProgressBarDirection(AppLang);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Detaches the page callback and every handler before teardown, including the teardown
        /// caused by Recreate, so none of them call into the destroyed instance.
        /// </summary>
        protected override void OnDestroy()
        {
            UnRegisterEvents();
            base.OnDestroy();
        }

        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
            // Only on API levels 21 through 25 is the locale written into the override
            // configuration here. The whole ActiveLocaleId string is used as the Locale's language
            // argument.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21 && (int)Android.OS.Build.VERSION.SdkInt <= 25)
            {
                string code = Globalization.ActiveLocaleId;
                AppLang = code.ToString();
                Java.Util.Locale locale = new Java.Util.Locale(code);
                overrideConfiguration.SetLocale(locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        /// <summary>
        /// Runs before OnCreate, so a locale chosen with ChangeAppLanguage takes effect in the
        /// instance Recreate builds. AppLang records the code that was used.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            try
            {
                var code = Globalization.ActiveLocaleId;
                AppLang = code.ToString();
                Globalization.ChangeLang(this, @base, code);
                base.AttachBaseContext(@base);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
