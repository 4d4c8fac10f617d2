/*
 * Displays one CardItemVM as a page of the rotator pager, setting its title and subtitle and
 * sending taps to DoctorBrowserHelpers.ExecuteClickAction along with the card's section.
 * RotatorViewPagerAdapter creates it through the two-argument constructor, and the data is applied
 * when the view is created.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.Fragment.App;

using Zaldazo.Mobile.Foundation.CommonModels;

using Humanizer;

namespace Zaldazo.Droid.Core
{
    public class RotatorCardItemFragment : Fragment
    {
        private CardItemVM cardItemVm;
        TextView titleTextView;
        TextView subtitleTextView;
        SectionViewModel sectionModel;

        /// <summary>
        /// With this constructor both models stay null. SetDataFromModel's exception is logged, and
        /// clicks do nothing because ItemClick checks for null.
        /// </summary>
        public RotatorCardItemFragment()
        {
        }

        public RotatorCardItemFragment(CardItemVM cardItemVm, SectionViewModel sectionModel)
        {
            this.sectionModel = sectionModel;
            this.cardItemVm = cardItemVm;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View mainView = inflater.Inflate(Resource.Layout.rotator_card_item_layout, container, false);
            try
            {
                // RotatorCellViewHolder flips the whole pager the same way for Arabic, so flipping
                // each page again keeps its text readable while pages run in the mirrored
                // direction.
                mainView.RotationY = Globalization.isArabic ? 180 : 0;
                titleTextView = mainView.FindViewById<TextView>(Resource.Id.rotatoritem_txt_title);
                subtitleTextView = mainView.FindViewById<TextView>(Resource.Id.rotatoritem_txt_subtitle);
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(mainView.Context, FontHelper.NewMainBoldFontName);
                subtitleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(mainView.Context, FontHelper.NewMainRegularFontName);
                SetDataFromModel();
                // Removing before adding keeps ItemClick subscribed at most once on this view.
                mainView.Click -= ItemClick;
                mainView.Click += ItemClick;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return mainView;
        }

        private void ItemClick(object sender, EventArgs e)
        {
            try
            {
                if (cardItemVm != null && sectionModel != null)
                {
                    // The context of the clicked view is passed to the click action.
                    DoctorBrowserHelpers.ExecuteClickAction(cardItemVm, (sender as View).Context, sectionModel);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void SetDataFromModel()
        {
            try
            {
                // Blank strings leave the layout's own text in place.
                if (!string.IsNullOrWhiteSpace(cardItemVm.TitleText))
                {
                    titleTextView.Text = cardItemVm.TitleText;
                }
                if (!string.IsNullOrWhiteSpace(cardItemVm.SubtitleText))
                {
                    subtitleTextView.Text = cardItemVm.SubtitleText;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
