/*
 * Builds the second promotion page: it inflates the steps layout, sets typefaces on three text
 * views and picks a banner by language. Like the info page, it rotates its root 180 degrees for
 * Arabic to cancel the pager's flip, and it logs setup failures while still returning the view.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid.Fragments
{
    public class TabbyPromoStepsFragment : RefreshableFragmentBase
    {
        private ImageView bannerImg;
        private TextView txtNoFees;
        private TextView txtNoInterest;
        private TextView txtChooseTabby;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_tabby_steps_layout, container, false);
            try
            {
                // This cancels the 180-degree flip the pager applies in Arabic, so the page
                // content is not mirrored.
                view.RotationY = Globalization.isArabic ? 180 : 0;
                bannerImg = view.FindViewById<ImageView>(Resource.Id.bannerImg);
                txtNoFees = view.FindViewById<TextView>(Resource.Id.txtNoFees);
                txtNoInterest = view.FindViewById<TextView>(Resource.Id.txtNoInterest);
                txtChooseTabby = view.FindViewById<TextView>(Resource.Id.txtChooseTabby);

                txtNoFees.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainMediumFontName);
                txtNoInterest.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainMediumFontName);
                txtChooseTabby.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainRegularFontName);

                // The banner drawable depends on whether the UI language is Arabic.
                var resId = Globalization.isArabic ? Resource.Drawable.rotator_image_1_ar : Resource.Drawable.rotator_image_2_en;
                bannerImg.SetImageResource(resId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // If an exception was logged above, this returns the view without the remaining fonts
            // or banner applied.
            return view;
        }
    }
}
