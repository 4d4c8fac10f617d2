/*
 * Holds the views of one instant-consultation card in a RecyclerView and fills them from a
 * CompactItemVM. The constructor looks up the card, title, subtitle, icon and info views once and
 * gives the text views their fonts. Binding then sets text, colors, image, badge, background and a
 * click action for each item shown. The section model passed at construction is handed to every
 * click action. An exception in construction or binding is logged and the rest of that step is
 * skipped, so a card may be left partly filled.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    public class GradientCardInstantConsultationViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleView, subTitleView, infoTxtView, groupIndicator;
        public View cardView;
        public ImageView imgIcon;
        private SectionViewModel sectionModel;
        private EventHandler clickHandler;
        public GradientCardInstantConsultationViewHolder(View rootView, SectionViewModel sectionModel) : base(rootView)
        {
            try
            {
                this.sectionModel = sectionModel;
                cardView = rootView.FindViewById<View>(Resource.Id.instant_consultation_card);
                titleView = rootView.FindViewById<TextView>(Resource.Id.instant_consult_title);
                titleView.Typeface = TypeFaceCacheHelper.GetTypeFace(rootView.Context, FontHelper.NewMainBoldFontName);
                subTitleView = rootView.FindViewById<TextView>(Resource.Id.instant_consult_subtitle);
                subTitleView.Typeface = TypeFaceCacheHelper.GetTypeFace(rootView.Context, FontHelper.NewMainMediumFontName);
                imgIcon = rootView.FindViewById<ImageView>(Resource.Id.instant_img_icon);
                infoTxtView = rootView.FindViewById<TextView>(Resource.Id.instant_consult_info);
                infoTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(rootView.Context, FontHelper.NewMainMediumFontName);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Each block runs only when its value is present, so a blank value leaves the view as it
        /// was, except the info badge, which is hidden.
        /// </summary>
        public void BindGradientCardInstantConsultationViewHolder(CompactItemVM itemVm)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(itemVm.TitleText))
                {
                    titleView.Text = itemVm.TitleText;
                    titleView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, itemVm.TextColor));
                }

                if (!string.IsNullOrWhiteSpace(itemVm.InfoText))
                {
                    subTitleView.Text = itemVm.InfoText;
                    subTitleView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, itemVm.TextColor));
                }

                if (!string.IsNullOrEmpty(itemVm.MainImage))
                {
                    ImageHelpers.LoadImage(itemVm.MainImage, Resource.Drawable.emptyPlaceholder, imgIcon);
                }

                if (!string.IsNullOrWhiteSpace(itemVm.AdditionalInfo2Text))
                {
                    // Visibility is restored here because a recycled holder may still be Gone from
                    // an earlier item without a badge.
                    infoTxtView.Visibility = ViewStates.Visible;
                    infoTxtView.Text = itemVm.AdditionalInfo2Text;
                    infoTxtView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, itemVm.TextColor));
                    infoTxtView.Background = CardColorsHelper.GetBadgeBackgroundDrawable(infoTxtView.Context, itemVm.BadgeBackgroundColor);
                    if (itemVm.Icon != Zaldazo.Backend.Service.ServiceModel.Types.Icon.none)
                    {
                        // The icon enum's name must match a field of Resource.Drawable. If none
                        // matches, GetField yields null and GetValue throws, and the outer catch
                        // then skips the rest of binding, including the background and click
                        // handler.
                        int iconResId = (int)typeof(Resource.Drawable).GetField(itemVm.Icon.ToString()).GetValue(null);
                        Drawable drawableTop = ContextCompat.GetDrawable(infoTxtView.Context, iconResId);
                        drawableTop.SetTint(ContextCompat.GetColor(infoTxtView.Context, CardColorsHelper.GetResourceColorFromTextCard(itemVm.TextColor)));
                        // The icon is sized to 10 by 13 density-independent pixels, truncated to
                        // whole pixels. At density 2.0 that is 20 by 26 px, with 10 px of padding
                        // to the text.
                        int width = (int)(10 * infoTxtView.Resources.DisplayMetrics.Density);
                        int height = (int)(13 * infoTxtView.Resources.DisplayMetrics.Density);
                        // Explicit bounds are needed because SetCompoundDrawablesRelative draws
                        // the drawable at its current bounds rather than at its intrinsic size.
                        drawableTop.Bounds = new Rect(0, 0, width, height);
                        infoTxtView.CompoundDrawablePadding = width / 2;
                        infoTxtView.SetCompoundDrawablesRelative(drawableTop, null, null, null);
                    }
                }
                else
                {
                    infoTxtView.Visibility = ViewStates.Gone;
                }

                groupIndicator?.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, itemVm.TextColor));

                cardView.Background = CardColorsHelper.GetCardBackgroundDrawable(ItemView.Context, itemVm.BackgroundColor);

                // Holders are reused for different items, so the previous handler is removed
                // first. Otherwise one tap would run the click actions of every item this holder
                // has shown.
                if (clickHandler != null)
                {
                    ItemView.Click -= clickHandler;
                }
                // The lambda captures the itemVm from this bind, so a tap acts on the item bound
                // here.
                clickHandler = (s, e) =>
                {
                    try
                    {
                        DoctorBrowserHelpers.ExecuteClickAction(itemVm, this.ItemView.Context, this.sectionModel);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                };
                ItemView.Click += clickHandler;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
