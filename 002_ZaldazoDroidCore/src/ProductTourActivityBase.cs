/*
 * Runs a swipeable product tour of full-screen images, with dot indicators and skip, next and done
 * buttons. Subclasses fill ProductTourImages and set TutuorialEndActivityClass. OnCreate builds
 * one dot per image, hands the image list to ScreenSlidePagerAdapter, and each adapter page
 * becomes a ProductTourFragment with that image as its background. For Arabic the list is reversed
 * and the tour starts at the last index, so paging goes right to left. Page callbacks, back and
 * next therefore mirror positions with NUM_PAGES - 2 - position. Ending the tour, by skip, done or
 * the page callback, logs a completion event and replaces this activity with the end activity.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.ViewPager.Widget;
using Com.Appsflyer;
using Java.Lang;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation;
using Java.Util;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class ProductTourActivityBase : BaseActivity, ViewPager.IOnPageChangeListener
    {
        protected ViewPager pager;
        protected ScreenSlidePagerAdapter pagerAdapter;
        protected RelativeLayout rootLayout;
        protected LinearLayout circles;
        protected Button skip, done;
        protected RelativeLayout buttonLayout;
        protected ImageButton next;
        protected Java.Lang.Class TutuorialEndActivityClass;

        protected List<int> ProductTourImages = new List<int>();
        /// <summary>
        /// Set to the image count plus one, so NUM_PAGES - 1 is the number of dots and NUM_PAGES -
        /// 2 is the index of the last image.
        /// </summary>
        protected int NUM_PAGES;
        protected Android.Graphics.Color primary_material_lightColor, lightColor, transparentColor;
        /// <summary>
        /// Tracks the pager's current background, so OnPageScrolled only repaints when the state
        /// actually changes.
        /// </summary>
        protected bool isOpaque = true;

        public ProductTourActivityBase(){}
        public ProductTourActivityBase(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                Window.SetFlags(WindowManagerFlags.LayoutNoLimits, WindowManagerFlags.LayoutNoLimits);

                // ProductTourImages must already be filled at this point, since the dot count and
                // all the index arithmetic derive from it.
                NUM_PAGES = ProductTourImages.Count + 1;
                SetContentView(Resource.Layout.product_tour_activity);

                skip = FindViewById<Button>(Resource.Id.skip);
                skip.Click += (object sender, EventArgs e) => endTutorial();
                next = FindViewById<ImageButton>(Resource.Id.next);
                // The handler reads pager when clicked, so it may be attached before pager is
                // assigned. Arabic moves to a lower index because the image order is reversed.
                next.Click += delegate
                {
                    if (Globalization.isArabic)
                        pager.SetCurrentItem(pager.CurrentItem - 1, true);
                    else
                        pager.SetCurrentItem(pager.CurrentItem + 1, true);
                };
                done = FindViewById<Button>(Resource.Id.done);
                done.Click += (object sender, EventArgs e) => endTutorial();
                pager = FindViewById<ViewPager>(Resource.Id.pager);

                pagerAdapter = new ScreenSlidePagerAdapter(SupportFragmentManager);

                buttonLayout = FindViewById<RelativeLayout>(Resource.Id.button_layout);
                circles = FindViewById<LinearLayout>(Resource.Id.circles);
                rootLayout = FindViewById<RelativeLayout>(Resource.Id.rootLayout);

                // Reverses the list in place, and the adapter receives this same list, so the
                // pages display in mirrored order.
                if (Globalization.isArabic)
                    ProductTourImages?.Reverse();
                
                pagerAdapter.SetAdapterData(ProductTourImages);

                pager.OffscreenPageLimit = 3;
                pager.Adapter = pagerAdapter;
                pager.AddOnPageChangeListener(this);
                BuildCircles();
                // With 4 images in Arabic, the start index is 3, which shows the first image of
                // the reversed list. The next arrow is flipped to point left.
                int setPosition = 0;
                if (Globalization.isArabic)
                {
                    setPosition = ProductTourImages.Count - 1;
                    next.RotationY = 180;
                }

                pager.SetCurrentItem(setPosition, false);

                // The indicator colours are resolved before the closing SetIndicator call, which
                // paints the dots with them.
                primary_material_lightColor = new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.primary_material_light));
                lightColor = new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.theme_light_color));
                transparentColor = new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.transparent));
                Analytics.Track("Viewed Product Tour", null);
                SetIndicator(setPosition);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (pager != null)
                pager.ClearOnPageChangeListeners();
        }

        public override void OnBackPressed()
        {
            // Back leaves the activity only on the first page in reading order. That is index 0,
            // or the last index for Arabic. Otherwise it steps one page back in that order.
            if ((Globalization.isArabic && pager.CurrentItem == ProductTourImages.Count - 1) ||
           (!Globalization.isArabic && pager.CurrentItem == 0))
            {
                base.OnBackPressed();
            }
            else
            {
                if (Globalization.isArabic)
                    pager.SetCurrentItem(pager.CurrentItem + 1, true);
                else
                    pager.SetCurrentItem(pager.CurrentItem - 1, true);
            }
        }

        /// <summary>
        /// Each dot gets 5dp of horizontal padding, rounded to pixels. On a density of 2 that is
        /// (int)(10.5) = 10 px.
        /// </summary>
        void BuildCircles()
        {
            var scale = Resources.DisplayMetrics.Density;
            var padding = (int)(5 * scale + 0.5f);

            for (int i = 0; i < NUM_PAGES - 1; i++)
            {
                var circle = new ImageView(this);
                circle.SetImageResource(Resource.Drawable.ic_swipe_indicator_white_18dp);
                circle.LayoutParameters = new ViewGroup.LayoutParams(
                ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                circle.SetAdjustViewBounds(true);
                circle.SetPadding(padding, 0, padding, 0);
                circles.AddView(circle);
            }
        }

        /// <summary>
        /// Highlights exactly one dot with lightColor and tints the rest with transparentColor. For
        /// Arabic the pager index is mirrored first, so with NUM_PAGES 5, position 3 lights dot 0
        /// and the dots still read left to right.
        /// </summary>
        void SetIndicator(int index)
        {
            if (index < NUM_PAGES)
            {
                if (Globalization.isArabic)
                    index = NUM_PAGES - 2 - index;

                for (int i = 0; i < NUM_PAGES - 1; i++)
                {
                    var circle = (ImageView)circles.GetChildAt(i);
                    if (i == index)
                        circle.SetColorFilter(lightColor);
                    else
                        circle.SetColorFilter(transparentColor);
                }
            }
        }

        /// <summary>
        /// A failure to log the analytics event is caught and logged, so navigation to the end
        /// activity always goes ahead. Finish removes the tour from the back stack before the fade
        /// transition is applied.
        /// </summary>
        public virtual void endTutorial()
        {
            try
            {
                var kvp = new Dictionary<string, Java.Lang.Object>();
                kvp.Add("af_customer_user_id", CurrentUser.UserId);

                AppsFlyerLib.Instance.LogEvent(this, "af_tutorial_completion", kvp);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            var intent = new Intent(this, TutuorialEndActivityClass);
            base.StartActivity(intent);
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (Globalization.isArabic)
                position = NUM_PAGES - 2 - (int)positionOffset;

            // The pager turns transparent while dragging beyond the last image and returns to the
            // light theme colour otherwise.
            if (position == (NUM_PAGES - 2) && positionOffset > 0)
            {
                if (isOpaque)
                {
                    pager.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    isOpaque = false;
                }
            }
            else
            {
                if (!isOpaque)
                {
                    pager.SetBackgroundColor(primary_material_lightColor);
                    isOpaque = true;
                }
            }
        }

        /// <summary>
        /// The indicator is updated with the raw pager position, because SetIndicator does its own
        /// mirroring. Only then is the position mirrored for the button logic.
        /// </summary>
        public void OnPageSelected(int position)
        {
            SetIndicator(position);

            if (Globalization.isArabic)
                position = NUM_PAGES - 2 - position;

            // On the last image only Done is shown. On earlier images Skip and Next are shown and
            // Done is hidden.
            if (position == NUM_PAGES - 2)
            {
                skip.Visibility = ViewStates.Gone;
                next.Visibility = ViewStates.Gone;
                done.Visibility = ViewStates.Visible;
            }
            else if (position < NUM_PAGES - 2)
            {
                skip.Visibility = ViewStates.Visible;
                next.Visibility = ViewStates.Visible;
                done.Visibility = ViewStates.Gone;

            }
            else if (position == NUM_PAGES - 1)
            {
                endTutorial();
            }
        }

        public void OnPageScrollStateChanged(int state) { }

        public override void ApplyOverrideConfiguration(Configuration overrideConfiguration)
        {
            // On API 21 to 25 the locale from Globalization.ActiveLocaleId is forced into the
            // override configuration before the base applies it.
            if ((int)Build.VERSION.SdkInt >= 21 && (int)Build.VERSION.SdkInt <= 25)
            {
                Locale locale = new Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        protected override void AttachBaseContext(Context @base)
        {
            string desiredLanguage = Globalization.ActiveLocaleId;
            // The context is wrapped in the active language before attaching, so resources load in
            // that language.
            var newBase = Globalization.ChangeLang(this, @base, desiredLanguage);
            base.AttachBaseContext(newBase);
        }
    }



    /// <summary>
    /// Creates one ProductTourFragment per image position. SetAdapterData must run before the pager
    /// asks for Count or items, because the list reference is null until then.
    /// </summary>
    public class ScreenSlidePagerAdapter : AndroidX.Fragment.App.FragmentStatePagerAdapter
    {
        List<int> ProductTourImages;

        public void SetAdapterData(List<int> list)
        {
            // Stores the caller's list itself, so changes to it later change what the adapter
            // reports.
            ProductTourImages = list;
        }

        public ScreenSlidePagerAdapter(AndroidX.Fragment.App.FragmentManager fm) : base(fm)
        {
        }

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            // The template layout id travels in the fragment's arguments, while the image id is
            // set directly on the new fragment.
            ProductTourFragment fragment = ProductTourFragment.FromLayoutId(Droid.Core.Resource.Layout.product_tour_fragment_template);
            fragment.BackgroundResourceId = ProductTourImages[position];
            return fragment;
        }

        public override int Count
        {
            get { return ProductTourImages.Count; }
        }
    }

    public class CrossfadePageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        /// <summary>
        /// Looks up the page's container, heading and content views but does not change the page.
        /// </summary>
        public void TransformPage(View page, float position)
        {
            int pageWidth = page.Width;

            View fragment = page.FindViewById(Droid.Core.Resource.Id.welcome_fragment);
            View heading = page.FindViewById(Droid.Core.Resource.Id.heading);
            View content = page.FindViewById(Droid.Core.Resource.Id.content);

        }
    }
}
