/*
 * Displays a footer cell built from a SectionViewModel, with a title, a subtitle, an info line and
 * one image. The constructor looks up the four views once and gives the three text views regular,
 * bold and regular cached typefaces. The bind method then copies section fields into those views.
 * No click handling is attached to this cell.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Square.Picasso;
using ScaleType = Android.Widget.ImageView.ScaleType;

namespace Zaldazo.Droid.Core {
    public class FooterV2CellViewHolder : RecyclerView.ViewHolder {

        public TextView titleTextView;

        public TextView subTitleTextView;
        
        public TextView infoTextView;

        public ImageView sectionImageView;

        public FooterV2CellViewHolder(View itemView) : base(itemView) {
            try {

                titleTextView = itemView.FindViewById<TextView>(Resource.Id.footerv2_txt_title);
                subTitleTextView = itemView.FindViewById<TextView>(Resource.Id.footerv2_txt_subtitle);
                infoTextView = itemView.FindViewById<TextView>(Resource.Id.footerv2_txt_info);
                sectionImageView = itemView.FindViewById<ImageView>(Resource.Id.footerv2_img_mainimg);

                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
                    FontHelper.NewMainRegularFontName);
                subTitleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
                    FontHelper.NewMainBoldFontName);
                infoTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
                    FontHelper.NewMainRegularFontName);

            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Each field is written only when it has content. A blank title, subtitle or description
        /// leaves whatever text the view already holds. The image check uses IsNullOrEmpty, so a
        /// whitespace-only SectionImage is still passed to the loader.
        /// </summary>
        public void BindFooterV4CellViewHolder(SectionViewModel sectionData) {
            try {
                if (!string.IsNullOrWhiteSpace(sectionData.Title)) {
                    titleTextView.Text = sectionData.Title;
                }

                if (!string.IsNullOrWhiteSpace(sectionData.Subtitle)) {
                    subTitleTextView.Text = sectionData.Subtitle;
                }

                if (!string.IsNullOrWhiteSpace(sectionData.Description)) {
                    infoTextView.Text = sectionData.Description;

                }

                if (!string.IsNullOrEmpty(sectionData.SectionImage)) {
		           // The empty placeholder drawable is handed over together with the image path.
		           // Fetching and displaying the image are left to ImageHelpers.
		           ImageHelpers.LoadImage(sectionData.SectionImage,Resource.Drawable.emptyPlaceholder,sectionImageView);

                }
            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

    }


}
