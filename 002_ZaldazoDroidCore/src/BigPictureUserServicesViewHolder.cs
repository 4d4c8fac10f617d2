/*
 * Fills a RecyclerView card for a user-service item from a BigPictureItemVM. The constructor finds
 * the text, image, banner and indicator views, records the main image's inflated height and sets
 * typefaces. BindUserServicesViewHolder then copies one item into those views on each bind. Each
 * optional part is emptied or hidden when its value is blank. The main image comes either from a
 * drawable named after the item's Icon or from a MainImage URL shown at a smaller fixed height.
 * Each bind swaps the click handler, so taps reach DoctorBrowserHelpers.ExecuteClickAction with
 * the latest item and the constructor's SectionViewModel.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class BigPictureUserServicesViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleTextView, subtitleTextView, infoTextView, additionalInfoTextView, additionalInfo2TextView, indicatorIconTxtView;
        public ImageView mainImgView, promoBannerImgView;
        /// <summary>
        /// Set once in the constructor and passed unchanged with every click, so it is shared by
        /// all items bound here.
        /// </summary>
        SectionViewModel sectionModel;
        /// <summary>
        /// The delegate last added to ItemView.Click. It is removed on the next bind, so one
        /// handler at most is attached at a time.
        /// </summary>
        EventHandler clickHandler;
        /// <summary>
        /// Layout height of the main image as inflated, read before any bind changes it. The Icon
        /// branch restores this height after the MainImage branch has set the view to 32dp.
        /// </summary>
        int mainImgDefaultHeight;
        public BigPictureUserServicesViewHolder(View itemView, SectionViewModel sectionModel) : base(itemView)
        {
            // Any failure is logged and the holder is still created, with only the fields assigned
            // before the failure set.
            try
            {
                this.sectionModel = sectionModel;
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_userservice_txt_title);
                subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_userservice_txt_subtitle);
                infoTextView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_userservices_txt_info);
                additionalInfoTextView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_userservice_txt_additionalinfo);
                additionalInfo2TextView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_userservice_txt_additionalinfo2);
                mainImgView = itemView.FindViewById<ImageView>(Resource.Id.bigpicture_userservice_mainimg);
                // This must run before the first bind, because binding overwrites this same
                // LayoutParameters.Height.
                mainImgDefaultHeight = mainImgView.LayoutParameters.Height;
                promoBannerImgView = itemView.FindViewById<ImageView>(Resource.Id.bigpicture_userservice_promobanner);
                indicatorIconTxtView = itemView.FindViewById<TextView>(Resource.Id.bigpicture_userservice_txt_indicatoricon);
                
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                subtitleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainBoldFontName);
                infoTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainBoldFontName);
                additionalInfoTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                additionalInfo2TextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
                indicatorIconTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Title, subtitle, additional-info and main-image views are cleared or hidden when their
        /// value is blank, so a recycled holder does not show the previous item's text or image.
        /// </summary>
        public void BindUserServicesViewHolder(BigPictureItemVM itemVM)
        {
            try
            {
                // Title and subtitle are emptied rather than set Gone, so their views keep their
                // place in the layout. A blank subtitle also loses its tinted background.
                if (!string.IsNullOrWhiteSpace(itemVM.TitleText))
                {
                    titleTextView.Text = itemVM.TitleText;
                    titleTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }
                else
                {
                    titleTextView.Text = string.Empty;
                }
                if (!string.IsNullOrWhiteSpace(itemVM.SubtitleText))
                {
                    subtitleTextView.Text = itemVM.SubtitleText;
                    subtitleTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                    // The subtitle background uses the card's background color at 0.3 alpha; the
                    // Info background below uses 0.1.
                    subtitleTextView.Background = CardColorsHelper.GetCardBackgroundDrawableSubtitleWithAlpha(ItemView.Context, itemVM.BackgroundColor, 0.3f);
                }
                else
                {
                    subtitleTextView.Text = string.Empty;
                    subtitleTextView.Background = null;
                }
                // Unlike title and subtitle, the two additional-info rows and Info are set Gone
                // when blank, so they take up no space.
                if (!string.IsNullOrWhiteSpace(itemVM.AdditionalInfoText))
                {
                    additionalInfoTextView.Visibility = ViewStates.Visible;
                    additionalInfoTextView.Text = itemVM.AdditionalInfoText;
                    additionalInfoTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }
                else
                {
                    additionalInfoTextView.Visibility = ViewStates.Gone;
                }
                if (!string.IsNullOrWhiteSpace(itemVM.AdditionalInfo2Text))
                {
                    additionalInfo2TextView.Visibility = ViewStates.Visible;
                    additionalInfo2TextView.Text = itemVM.AdditionalInfo2Text;
                    additionalInfo2TextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                }
                else
                {
                    additionalInfo2TextView.Visibility = ViewStates.Gone;
                }
                if (!string.IsNullOrWhiteSpace(itemVM.Info))
                {
                    infoTextView.Visibility = ViewStates.Visible;
                    infoTextView.Text = itemVM.Info;
                    infoTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, itemVM.TextColor));
                    infoTextView.Background = CardColorsHelper.GetCardBackgroundDrawableInfoWithAlpha(ItemView.Context, itemVM.BackgroundColor, 0.1f);
                }
                else
                {
                    // Info is hidden again on a blank value.
                    infoTextView.Visibility = ViewStates.Gone;
                }
                // An Icon other than None takes priority over MainImage, so an item that has both
                // shows the drawable.
                if (itemVM.Icon != Icon.None)
                {
                    mainImgView.LayoutParameters.Height = mainImgDefaultHeight;
                    // Reads the static field on Resource.Drawable whose name equals the enum
                    // value's name. For example, an Icon value named Foo reads
                    // Resource.Drawable.Foo. A missing field makes GetField return null, and the
                    // ?? turns that into 0.
                    int resourceID = (int)(typeof(Resource.Drawable).GetField(itemVM.Icon.ToString())?.GetValue(null) ?? 0);
                    // Neither 0 nor -1 is a usable resource id, so the image is cleared for
                    // those.
                    if(resourceID != 0 && resourceID != -1)
                    {
                        mainImgView.SetImageResource(resourceID);
                    }
                    else
                    {
                        mainImgView.SetImageDrawable(null);
                    }
                }
                else
                {
                    if(!string.IsNullOrEmpty(itemVM.MainImage))
                    {
                        // A URL image is drawn at a fixed 32dp height. A later Icon bind puts the
                        // recorded default height back.
                        mainImgView.LayoutParameters.Height = AndroidUtilities.Dp(32);
                        ImageHelpers.LoadImage(itemVM.MainImage, Resource.Drawable.emptyPlaceholder, mainImgView);
                    }
                    else
                    {
                        mainImgView.SetImageDrawable(null);
                    }
                }

                // The banner is hidden when PromoBannerImage is null or empty. Otherwise it is
                // loaded with the same placeholder as the main image.
                if (!string.IsNullOrEmpty(itemVM.PromoBannerImage))
                {
                    promoBannerImgView.Visibility = ViewStates.Visible;
                    ImageHelpers.LoadImage(itemVM.PromoBannerImage, Resource.Drawable.emptyPlaceholder, promoBannerImgView);
                }
                else
                {
                    promoBannerImgView.Visibility = ViewStates.Gone;
                }

                // The indicator appears only when ShowNavigationBtn is true. Its glyph is one of
                // two icon-font characters chosen by the Arabic flag.
                if (itemVM.ShowNavigationBtn)
                {
                    indicatorIconTxtView.Visibility = ViewStates.Visible;
                    indicatorIconTxtView.Text = Globalization.isArabic ? "\uF104" : "\uF105";
                    indicatorIconTxtView.SetTextColor(ItemView.Context.Resources.GetColor(Resource.Color.theme_light_color));
                }
                else
                {
                    indicatorIconTxtView.Visibility = ViewStates.Gone;
                }

                ItemView.Background = CardColorsHelper.GetCardBackgroundDrawable(ItemView.Context, itemVM.BackgroundColor);
                if (clickHandler != null)
                    this.ItemView.Click -= clickHandler;
                // Captures this bind's itemVM. Removing the previous delegate first keeps a single
                // handler on the holder.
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
                // Runs on each tap, with the item from the latest bind and the section from the
                // constructor.
                DoctorBrowserHelpers.ExecuteClickAction(itemVM, ItemView.Context, sectionModel);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
