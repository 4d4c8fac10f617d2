/*
 * A RecyclerView holder that shows a section's first CompactItemVM as a footer card, with a title,
 * a subtitle, an optional badge and a radial gradient frame. The constructor looks up child views
 * in the already inflated ItemView and sets fonts. SetData is then called on each bind and fills
 * texts, colors and the badge from CardColorsHelper. Because holders are reused, SetData swaps the
 * click handler each time, so a tap runs the action of the item bound last.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Android.Graphics;
using Android;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    public class FooterV3CellViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        TextView titleView;
        TextView subTitleView;
        TextView infoTxtView;
        TextView groupIndicator;
        View cardView;
        ImageView imgIcon;
        ImageView frameRadial;
        /// <summary>
        /// The handler attached by the last SetData, kept so it can be detached when the holder is
        /// bound to another section.
        /// </summary>
        EventHandler clickHandler;

        public FooterV3CellViewHolder(View itemView) : base(itemView)
        {
            Initialize();
        }

        public void SetData(SectionViewModel sectionViewModel)
        {
            try
            {
                if (sectionViewModel != null)
                {
                    // An empty model list throws here and the exception is logged. A first item of
                    // another type skips all binding.
                    var sectionItemViewModel = sectionViewModel.ModelList.ElementAt(0) as Zaldazo.Mobile.Foundation.CommonModels.CompactItemVM;
                    if (sectionItemViewModel != null)
                    {
                        // Blank texts are not written, so a reused holder keeps the text from its
                        // previous bind.
                        if (!string.IsNullOrWhiteSpace(sectionItemViewModel.TitleText))
                        {
                            titleView.Text = sectionItemViewModel.TitleText;
                            titleView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, sectionItemViewModel.TextColor));
                        }

                        if (!string.IsNullOrWhiteSpace(sectionItemViewModel.SubtitleText))
                        {
                            subTitleView.Text = sectionItemViewModel.SubtitleText;
                            subTitleView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, sectionItemViewModel.TextColor));
                        }

                        if (!string.IsNullOrWhiteSpace(sectionItemViewModel.InfoText))
                        {
                            // Visible and Gone are both set explicitly because a recycled holder
                            // may carry either state from its last bind.
                            infoTxtView.Visibility = ViewStates.Visible;
                            infoTxtView.Text = sectionItemViewModel.InfoText;
                            infoTxtView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, sectionItemViewModel.BadgeTextColor));
                            infoTxtView.Background = CardColorsHelper.GetBadgeBackgroundDrawable(infoTxtView.Context, sectionItemViewModel.BadgeBackgroundColor);

                            if (sectionItemViewModel.Icon == Zaldazo.Backend.Service.ServiceModel.Types.Icon.Bolt)
                            {
                                // The resource id is found by reflection on the field name. A
                                // missing field leaves GetField null, the call throws and the
                                // exception is logged, ending the bind there.
                                int boltId = (int)typeof(Resource.Drawable).GetField("bolt").GetValue(null);
                                Drawable boltDrawable = ContextCompat.GetDrawable(infoTxtView.Context, boltId);
                                boltDrawable.SetTint(ContextCompat.GetColor(infoTxtView.Context, CardColorsHelper.GetResourceColorFromTextCard(sectionItemViewModel.BadgeTextColor)));
                                // The icon is 10 by 13 dp scaled by density. At 2.75 this gives 27
                                // by 35 px, since the casts truncate, with 13 px of padding.
                                int width = (int)(10 * infoTxtView.Resources.DisplayMetrics.Density);
                                int height = (int)(13 * infoTxtView.Resources.DisplayMetrics.Density);
                                boltDrawable.Bounds = new Rect(0, 0, width, height);
                                infoTxtView.CompoundDrawablePadding = width / 2;
                                // The bounds must be set beforehand because the relative setter
                                // places the icon at the start edge without sizing it.
                                infoTxtView.SetCompoundDrawablesRelative(boltDrawable, null, null, null);
                            }
                        }
                        else
                        {
                            infoTxtView.Visibility = ViewStates.Gone;
                        }

                        // The frame gradient is taken from the text color of the item, not from a
                        // separate background field.
                        frameRadial.SetImageDrawable(CardColorsHelper.GetRadialGradientBackgroundDrawable(base.ItemView.Context, sectionItemViewModel.TextColor, true));

                        // Detach before reassigning so the item view holds one click action at a
                        // time; otherwise each rebind would stack another.
                        if (clickHandler != null)
                            ItemView.Click -= clickHandler;
                        clickHandler = (s, e) =>
                        {
                            try
                            {
                                // Uses the item and section captured by this bind, together with
                                // the item view's context.
                                DoctorBrowserHelpers.ExecuteClickAction(sectionItemViewModel, ItemView.Context, sectionViewModel);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        };
                        ItemView.Click += clickHandler;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void Initialize()
        {
            try
            {
                cardView = ItemView.FindViewById<View>(Resource.Id.instant_consultation_card);
                titleView = ItemView.FindViewById<TextView>(Resource.Id.instant_consult_title);
                // Fonts use the NewMain family and are set once here, since they do not depend on
                // bound data.
                titleView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context, FontHelper.NewMainBoldFontName);
                subTitleView = ItemView.FindViewById<TextView>(Resource.Id.instant_consult_subtitle);
                subTitleView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context, FontHelper.NewMainMediumFontName);
                imgIcon = ItemView.FindViewById<ImageView>(Resource.Id.instant_img_icon);
                infoTxtView = ItemView.FindViewById<TextView>(Resource.Id.instant_consult_info);
                infoTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context, FontHelper.NewMainMediumFontName);
                frameRadial = ItemView.FindViewById<ImageView>(Resource.Id.gradientcard_frm_radial);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
