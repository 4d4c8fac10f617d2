/*
 * Builds the first promotion page by inflating its layout and applying the app's medium, regular
 * and bold typefaces to four text views. It also picks a language-specific banner image. For
 * Arabic the root view is rotated 180 degrees around Y, which cancels the matching flip that the
 * hosting pager applies. Any failure during setup is logged, and the inflated view is still
 * returned.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid.Fragments
{
    public class TabbyPromoInfoFragment : RefreshableFragmentBase
    {
        private TextView txtTitle;
        private TextView txtSubTitle;
        private TextView txtHomeService;
        private TextView txtWellnessProg;
        private ImageView bannerImg;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_tabby_promo_layout, container, false);
            try
            {
                // This cancels the pager's own Arabic mirroring. Without it the text and images on
                // this page would show up mirrored.
                view.RotationY = Globalization.isArabic ? 180 : 0;
                txtTitle = view.FindViewById<TextView>(Resource.Id.txtTitle);
                txtSubTitle = view.FindViewById<TextView>(Resource.Id.txtSubTitle);
                txtHomeService = view.FindViewById<TextView>(Resource.Id.txtHomeService);
                txtWellnessProg = view.FindViewById<TextView>(Resource.Id.txtWellnessProg);
                bannerImg = view.FindViewById<ImageView>(Resource.Id.bannerImg);

                txtTitle.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainMediumFontName);
                txtSubTitle.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainRegularFontName);
                txtHomeService.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainBoldFontName);
                txtWellnessProg.Typeface = TypeFaceCacheHelper.GetTypeFace(view.Context, FontHelper.MainBoldFontName);

                // The banner drawable is chosen by the current UI language.
                var resId = Globalization.isArabic ? Resource.Drawable.rotator_image_3_ar : Resource.Drawable.rotator_image_3_en;
                bannerImg.SetImageResource(resId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // If setup failed, the view is returned partly set up, with default fonts or no
            // banner.
            return view;
        }
    }
}
