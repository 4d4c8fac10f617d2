/*
 * Hosts the rotator pager inside a list row. Binding builds a RotatorViewPagerAdapter for the
 * section, shows or hides the bottom divider and resets the page dots. Each page change updates
 * the dots and may send an analytics event. ViewPager, AutoScrolled and UpdateDots come from
 * PagesViewHolder.
 */
using System;

using Android.Views;

using AndroidX.ViewPager.Widget;

using Zaldazo.Mobile.Foundation.CommonModels;

using Humanizer;

using static Zaldazo.Droid.Core.Analytics;

namespace Zaldazo.Droid.Core
{
    public class RotatorCellViewHolder : PagesViewHolder
    {
        RotatorViewPagerAdapter pagerAdapter;
        SectionViewModel sectionViewModel;
        private View bottomDevider;
        private int pagesCount;
        public RotatorCellViewHolder(View itemView) : base(itemView)
        {
            try
            {

                ViewPager = itemView.FindViewById<AndroidX.ViewPager.Widget.ViewPager>(Resource.Id.rotator_discovery_viewpager);
                bottomDevider = itemView.FindViewById<View>(Resource.Id.rotator_bottom_devider);
                // Mirrors the pager for Arabic so pages run right to left; RotatorCardItemFragment
                // flips each page back.
                ViewPager.RotationY = Globalization.isArabic ? 180 : 0;
                ViewPager.PageSelected -= (sender, e) => { PageSelected(e.Position); };
                ViewPager.PageSelected += (sender, e) => { PageSelected(e.Position); };
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void BindRotatorCellViewHolder(SectionViewModel sectionModel)
        {
            try
            {
                sectionViewModel = sectionModel;
                // The row's context must be a FragmentActivity, whose support FragmentManager owns
                // the page fragments; each bind builds a new adapter.
                pagerAdapter = new RotatorViewPagerAdapter((ItemView.Context as AndroidX.Fragment.App.FragmentActivity).SupportFragmentManager, sectionModel);
                ViewPager.Adapter = pagerAdapter;

                bottomDevider.Visibility = sectionModel.AddDivider ? ViewStates.Visible : ViewStates.Gone;

                // The page count sizes the dots, and 0 marks the first page as current.
                pagesCount = sectionModel != null && sectionModel.ModelList != null ? sectionModel.ModelList.Count : 0;
                UpdateDots(0, pagesCount);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void PageSelected(int position)
        {
            // Only this slug is tracked, and only while AutoScrolled is false. The flag is then
            // cleared, so the next change counts as manual unless it is set again.
            if (sectionViewModel.Slug == "wllnss_Pgrms" && !AutoScrolled)
            {
                Track(AnalyticsEvent.SwipedEducationalCarouselManually.Description());
            }
            AutoScrolled = false;
            UpdateDots(position, pagesCount);
        }

    }
}
