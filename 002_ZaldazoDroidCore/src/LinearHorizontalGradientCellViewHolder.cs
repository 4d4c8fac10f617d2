/*
 * Binds a LinearGradientItemVM to a horizontal card: an optional image, two text lines and a
 * linear gradient background chosen from the item's colour. The item's TitleText goes to the view
 * looked up by the subtitle id, and its InfoText goes to the title view, each with its own colour.
 * The section is supplied at bind time rather than at construction. The click handler is swapped
 * on every bind.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Square.Picasso;

namespace Zaldazo.Droid.Core {
    public class LinearHorizontalGradientCellViewHolder : RecyclerView.ViewHolder {

        public ImageView MainImageView;

        public TextView titleTextView;

        public TextView infoTextView;

        System.EventHandler clickHandler;

        public LinearHorizontalGradientCellViewHolder(View itemView) : base(itemView) {
            try {
                MainImageView = itemView.FindViewById<ImageView>(Resource.Id.linear_horizontal_gradient_mainimg);
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.linear_horizontal_gradient_txt_title);
                infoTextView =itemView.FindViewById<TextView>(Resource.Id.linear_horizontal_gradient_txt_subtitle);
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context,
                    FontHelper.NewMainRegularFontName);
                infoTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context,
                    FontHelper.NewMainMediumFontName);

            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

        public void BindTabbyCellViewHolder(LinearGradientItemVM itemVm,SectionViewModel sectionModel) {
            try {

                // A missing image sets the transparent drawable, so a recycled card does not keep
                // the previous picture.
                if (!string.IsNullOrEmpty(itemVm.MainImage)) {
                    ImageHelpers.LoadImage(itemVm.MainImage, Resource.Drawable.transparent,MainImageView);
                } else {
                    MainImageView.SetImageResource(Resource.Drawable.transparent);
                }

                // TitleText is always drawn in the secondary card colour, while InfoText uses the
                // item's own TextColor. Blank values clear their view.
                if (!string.IsNullOrWhiteSpace(itemVm.TitleText)) {
                    infoTextView.Text = itemVm.TitleText;
                    infoTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, 
                            CardTextColor.SecondaryColor));
                } else {
                    infoTextView.Text = string.Empty;
                }
                
                if (!string.IsNullOrWhiteSpace(itemVm.InfoText)) {
                    titleTextView.Text = itemVm.InfoText;
                    titleTextView.SetTextColor(CardColorsHelper.GetCardTextColor(ItemView.Context, 
                        itemVm.TextColor)); 

                } else {
                    titleTextView.Text = string.Empty;
                }

                // The background is rebuilt on every bind from the item's BackgroundColor, so it
                // never carries over from a previous item.
                ItemView.Background = CardColorsHelper.GetCardBackgroundLinearDrawable(ItemView.Context,
                        itemVm.BackgroundColor);
                // The stored handler is removed before a new one is attached, so one tap triggers
                // exactly one action.
                ItemView.Click -= clickHandler;

                // The closure captures the itemVm and sectionModel of this bind, so a tap acts on
                // the data bound last.
                clickHandler = (sender, e) => {
                    DoctorBrowserHelpers.ExecuteClickAction<LinearGradientItemVM>(itemVm,ItemView.Context ,sectionModel);
                };
                ItemView.Click += clickHandler;

            }
            catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

    }


}
