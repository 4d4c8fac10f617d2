/*
 * Shows a two-page swipeable promotion with a row of dot indicators under it and a learn-more
 * button that opens the URL passed in the "weburl" intent extra. OnCreate builds the info and
 * steps fragments, hands the list to TabbyPromoFragmentAdapter on a ViewPager, and draws the dots
 * for page 0. Each page change redraws the dots through UpdateDots. The activity is the click
 * listener for the button and for every dot, and a dot's Tag holds its page index, which OnClick
 * uses to jump the pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Zaldazo.Droid.Core;
using Zaldazo.Droid.Core.Activities;
using Zaldazo.UserApp.Droid.Fragments;
using Color = Android.Graphics.Color;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Zaldazo.UserApp.Droid.Activities.Payment
{
    [Activity()]
    public class TabbyPromoRotatorActivity : BaseActivity, View.IOnClickListener
    {
        /// <summary>
        /// Page fragments in display order. The adapter is given this same list, so its Count is
        /// the length of this list.
        /// </summary>
        private List<Fragment> listFragments = new List<Fragment>();
        private ViewPager rotatorViewPager;
        private LinearLayout rotatorDotsLayout;
        /// <summary>
        /// Indicator views rebuilt on every UpdateDots call; the dot at index i stands for pager
        /// page i.
        /// </summary>
        private List<View> dots = new List<View>();
        private Button btnLearnMore;
        private TabbyPromoFragmentAdapter adapter;
        /// <summary>
        /// Stays empty unless the intent carries "weburl", which leaves the learn-more button
        /// inert.
        /// </summary>
        private string webUrl = string.Empty;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                this.SetContentView(Resource.Layout.tabby_rotator_layout);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.Title = Globalization.LocalizedString("TabbyNowAvailable");
                webUrl = Intent.GetStringExtra("weburl");

                rotatorViewPager = FindViewById<ViewPager>(Resource.Id.rotatorViewPager);
                rotatorDotsLayout = FindViewById<LinearLayout>(Resource.Id.rotatorDotsLayout);
                btnLearnMore = FindViewById<Button>(Resource.Id.btnLearnMore);
                btnLearnMore.Typeface = TypeFaceCacheHelper.GetTypeFace(this, FontHelper.MainBoldFontName);
                
                Fragment infoFragment = new TabbyPromoInfoFragment();
                Fragment stepsFragment = new TabbyPromoStepsFragment();

                listFragments?.Add(infoFragment);
                listFragments?.Add(stepsFragment);

                // For Arabic the pager is flipped horizontally so that pages run right to left.
                // Each fragment applies the same 180 rotation to its own root view, and the two
                // flips cancel so the page content reads normally.
                rotatorViewPager.RotationY = Globalization.isArabic ? 180 : 0;
                adapter = new TabbyPromoFragmentAdapter(SupportFragmentManager, listFragments);

                rotatorViewPager.Adapter = adapter;
                // The adapter has to be assigned before this call because UpdateDots takes the
                // number of dots from adapter.Count. With no adapter it counts zero and draws
                // nothing.
                UpdateDots(0);

                rotatorViewPager.PageSelected -= (sender, e) => { UpdateDots(e.Position); };
                rotatorViewPager.PageSelected += (sender, e) => { UpdateDots(e.Position); };
                btnLearnMore.SetOnClickListener(this);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            Analytics.Track(AnalyticsEvent.InPaymentTabbyPromoPageTapped.Description(), null);
        }

        public void OnClick(View v)
        {
            try
            {
                // Only the dots get a Tag in this class, so a tagged view is taken to be a dot
                // whose Tag boxes its page index. The pager then scrolls to that page with
                // animation.
                if (v?.Tag != null)
                {
                    rotatorViewPager?.SetCurrentItem((int)v.Tag, true);
                }

                // The button opens the in-app browser only when a URL was supplied, and it logs an
                // analytics event first.
                if (v.Id == Resource.Id.btnLearnMore && !string.IsNullOrEmpty(webUrl))
                {
                    Analytics.Track(AnalyticsEvent.InTabbyPromoLearnMore.Description(), null);
                    //redirect to website url
                    Intent intent = new Intent(this, typeof(InAppWebBrowserActivity));
                    intent.PutExtra("navBarTitle", string.Empty);
                    intent.PutExtra("linkURL", webUrl);

                    StartActivity(intent);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Throws away every dot and builds the whole row again instead of restyling the existing
        /// views. Example: with 2 pages and selectedPosition 1, dot 0 becomes an 8x8 dp inactive
        /// dot and dot 1 a 24x8 dp active bar.
        /// </summary>
        private void UpdateDots(int selectedPosition)
        {
            try
            {
                if (rotatorDotsLayout == null || dots == null)
                {
                    return;
                }
            
                rotatorDotsLayout.RemoveAllViews();
                dots.Clear();

                // A missing adapter counts as zero pages, and the method then returns with an
                // empty row.
                var count = adapter?.Count ?? 0;

                if (count == 0)
                {
                    return;
                }

                for (int i = 0; i < count; i++)
                {
                    View dot = new View(this);
                    UpdateDotsDimensions(dot, false);
                    dot.SetBackgroundResource(Resource.Drawable.rotator_indicator_inactive);
                    dots.Add(dot);
                    rotatorDotsLayout.AddView(dot);
                    // The index is stored so that OnClick can map a tapped dot back to its page.
                    dot.Tag = i;

                    dot.SetOnClickListener(this);
                }

                if (selectedPosition >= 0 && selectedPosition < dots.Count)
                {
                    dots[selectedPosition].SetBackgroundResource(Resource.Drawable.rotator_indicator_active);
                    UpdateDotsDimensions(dots[selectedPosition], true);
                }
                else
                {
                    dots[selectedPosition].SetBackgroundResource(Resource.Drawable.rotator_indicator_inactive);
                    UpdateDotsDimensions(dots[selectedPosition], true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Selected dots are 24 dp wide and the others 8 dp, all 8 dp tall, with an 8 dp margin on
        /// both sides.
        /// </summary>
        private void UpdateDotsDimensions(View dotView, bool isSelected)
        {
            try
            {
                LinearLayout.LayoutParams dotLayoutParams = new(isSelected ? AndroidUtilities.Dp(24) : AndroidUtilities.Dp(8), AndroidUtilities.Dp(8));
                dotLayoutParams.SetMargins(AndroidUtilities.Dp(8), 0, AndroidUtilities.Dp(8), 0);
                dotView.LayoutParameters = dotLayoutParams;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
