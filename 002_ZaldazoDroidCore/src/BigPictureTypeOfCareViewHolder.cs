/*
 * Holds the views of one large picture card in a recycled list. The constructor finds the title,
 * main image and indicator views once and gives them fonts, and each call to
 * BindTypeOfCareViewHolder fills them from a BigPictureItemVM with colors from CardColorsHelper.
 * The click is rewired on every bind, so a tap hands the latest item, with the section model
 * stored at construction, to DoctorBrowserHelpers.ExecuteClickAction.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;

using Zaldazo.Backend.Service.ServiceModel.Types;

using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class BigPictureTypeOfCareViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleTextView;
        public ImageView mainImgView;
        public TextView indicatorIconTxtView;

        /// <summary>
        /// Kept for the click action; it stays fixed for the life of the holder, while the item
        /// changes on each bind.
        /// </summary>
        private SectionViewModel sectionModel;

        private System.EventHandler itemClickHandler;

        /// <summary>
        /// A failed lookup or font assignment is logged rather than thrown, so the holder is still
        /// created, with the fields after the failing step possibly unset.
        /// </summary>
        public BigPictureTypeOfCareViewHolder(View itemView, SectionViewModel sectionModel) : base(itemView)
        {
            try
            {
                this.sectionModel = sectionModel;

                titleTextView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_typeofcare_txt_title);
                mainImgView = itemView.FindViewById<ImageView>(Resource.Id.bigpicture_typeofcare_mainimg);
                indicatorIconTxtView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_typeofcare_txt_indicatoricon);

                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainBoldFontName);
                indicatorIconTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void BindTypeOfCareViewHolder(BigPictureItemVM itemVM)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(itemVM.TitleText))
                {
                    titleTextView.Text = itemVM.TitleText;
                    titleTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }


                if (!string.IsNullOrEmpty(itemVM.MainImage))
                {
                    ImageHelpers.LoadImage(itemVM.MainImage, Resource.Drawable.emptyPlaceholder, mainImgView);
                }

                // The indicator uses the FontAwesome typeface set in the constructor, so these are
                // glyph codes; the two codes are swapped when the layout is Arabic.
                indicatorIconTxtView.Text = Globalization.isArabic ? "\uF104" : "\uF105";
                indicatorIconTxtView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));

                ItemView.Background = CardColorsHelper.GetCardBackgroundDrawable(ItemView.Context, itemVM.BackgroundColor);

                // Removing the previous handler first keeps one subscription per holder; without
                // it, a recycled holder would run the click action once for every item it had ever
                // shown.
                if (itemClickHandler != null)
                    ItemView.Click -= itemClickHandler;
                itemClickHandler = (s, e) => ItemClicked(itemVM);
                ItemView.Click += itemClickHandler;

            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        void ItemClicked(BigPictureItemVM itemVM)
        {
            try
            {
                DoctorBrowserHelpers.ExecuteClickAction<BigPictureItemVM>(itemVM, ItemView.Context, sectionModel);
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
