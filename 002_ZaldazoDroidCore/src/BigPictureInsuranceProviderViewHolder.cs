/*
 * Fills a RecyclerView card for an insurance-provider item. The constructor finds the title,
 * subtitle, price, image and indicator views once and sets their typefaces.
 * BindInsuranceProviderViewHolder then copies one BigPictureItemVM into those views on each bind.
 * Each bind replaces the item-view click handler, so a tap runs
 * DoctorBrowserHelpers.ExecuteClickAction with the item bound last and the SectionViewModel given
 * at construction. Every method logs exceptions through Logger and does not rethrow them.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class BigPictureInsuranceProviderViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleText, subTitleText, priceText, indicatorIconTxtView;
        public ImageView mainImg;
        /// <summary>
        /// Set once in the constructor and passed with every click, so all items bound to this
        /// holder share the same section.
        /// </summary>
        SectionViewModel sectionModel;
        /// <summary>
        /// Holds the delegate added on the last bind so the next bind can remove it. Without this,
        /// a recycled holder would gain one more handler per bind and fire clicks for earlier
        /// items.
        /// </summary>
        EventHandler clickHandler;
        public BigPictureInsuranceProviderViewHolder(View itemView, SectionViewModel sectionModel) : base(itemView)
        {
            // A failure here is logged and not rethrown, so the holder is still created with only
            // the fields assigned before the failure.
            try
            {
                this.sectionModel = sectionModel;
                titleText = itemView.FindViewById<TextView>(Resource.Id.bigpicture_insp_txt_title);
                subTitleText = itemView.FindViewById<TextView>(Resource.Id.bigpicture_insp_txt_subtitle);
                priceText = itemView.FindViewById<TextView>(Resource.Id.bigpicture_insp_txt_price);
                mainImg = itemView.FindViewById<ImageView>(Resource.Id.bigpicture_insp_mainimg);
                indicatorIconTxtView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_insp_txt_indicatoricon);
                
                titleText.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainBoldFontName);
                priceText.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                subTitleText.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
                indicatorIconTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void BindInsuranceProviderViewHolder(BigPictureItemVM itemVM)
        {
            try
            {
                // Whitespace-only text counts as blank. A blank row is set Gone rather than
                // emptied, so the remaining rows close up. The subtitle and price rows follow the
                // same pattern with the item's TextColor.
                if (!string.IsNullOrWhiteSpace(itemVM.TitleText))
                {
                    titleText.Visibility = ViewStates.Visible;
                    titleText.Text = itemVM.TitleText;
                    titleText.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }
                else
                {
                    titleText.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrWhiteSpace(itemVM.AdditionalInfoText))
                {
                    subTitleText.Visibility = ViewStates.Visible;
                    subTitleText.Text = itemVM.AdditionalInfoText;
                    subTitleText.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }
                else
                {
                    subTitleText.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrWhiteSpace(itemVM.AdditionalInfo2Text))
                {
                    priceText.Visibility = ViewStates.Visible;
                    priceText.Text = itemVM.AdditionalInfo2Text;
                    priceText.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }
                else
                {
                    priceText.Visibility = ViewStates.Gone;
                }

                // For a null or empty MainImage no load is started, and the image view is not
                // changed.
                if (!string.IsNullOrEmpty(itemVM.MainImage))
                {
                    ImageHelpers.LoadImage(itemVM.MainImage, Resource.Drawable.emptyPlaceholder, mainImg);
                }

                // Picks one of two icon-font glyphs by the Arabic flag. The view draws them with
                // the FontAwesome typeface set in the constructor.
                indicatorIconTxtView.Text = Globalization.isArabic ? "\uF104" : "\uF105";
                indicatorIconTxtView.SetTextColor(ItemView.Context.Resources.GetColor(Resource.Color.theme_light_color));

                ItemView.Background = CardColorsHelper.GetCardBackgroundDrawable(ItemView.Context, itemVM.BackgroundColor);
                if (clickHandler != null)
                    this.ItemView.Click -= clickHandler;
                // The lambda captures this bind's itemVM, so a tap always acts on the item bound
                // most recently.
                clickHandler = (s, e) => { ItemClicked(itemVM); };
                this.ItemView.Click += clickHandler;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void ItemClicked(BigPictureItemVM itemVM)
        {
            try
            {
                DoctorBrowserHelpers.ExecuteClickAction(itemVM, ItemView.Context, sectionModel);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
