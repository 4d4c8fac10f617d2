/*
 * A self-inflating FrameLayout that shows the first item of a section as a consultation card, with
 * a title, a subtitle, an optional badge and a radial gradient frame. Every constructor runs
 * Initialize, which inflates the layout into this view and caches child views and fonts. SetData
 * must come after Initialize and may be called again to rebind. Colors and badge drawables come
 * from CardColorsHelper, and a tap runs the item's click action through DoctorBrowserHelpers;
 * failures are logged, not thrown.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Android.Graphics;
using Android;
using Color = Android.Graphics.Color;
using Paint = Android.Graphics.Paint;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    public class FloatingInstantConsultationCard : FrameLayout
    {
        TextView titleView;
        TextView subTitleView;
        TextView infoTxtView;
        TextView groupIndicator;
        View cardView;
        ImageView imgIcon;
        ImageView frameRadial;
        View rootView;
        /// <summary>
        /// The handler currently attached to the card, kept so a later SetData can detach it before
        /// adding its own.
        /// </summary>
        EventHandler clickHandler;

        public FloatingInstantConsultationCard(Context context) : base(context)
        {
            Initialize();
        }

        public FloatingInstantConsultationCard(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public FloatingInstantConsultationCard(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public void SetData(SectionViewModel sectionViewModel)
        {
            try
            {
                if (sectionViewModel != null)
                {
                    // Only the first model is used, and only when it is a CompactItemVM. An empty
                    // list makes ElementAt throw, which is logged, and any other item type leaves
                    // the card unchanged.
                    var sectionItemViewModel = sectionViewModel.ModelList.ElementAt(0) as Zaldazo.Mobile.Foundation.CommonModels.CompactItemVM;
                    if (sectionItemViewModel != null)
                    {
                        // A blank title or subtitle leaves whatever text the view already shows
                        // instead of clearing it.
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

                        // The badge is shown only for non-blank info text; otherwise it is set to
                        // Gone, so it takes no space.
                        if (!string.IsNullOrWhiteSpace(sectionItemViewModel.InfoText))
                        {
                            infoTxtView.Visibility = ViewStates.Visible;
                            infoTxtView.Text = sectionItemViewModel.InfoText;
                            infoTxtView.SetTextColor(CardColorsHelper.GetCardTextColor(titleView.Context, sectionItemViewModel.BadgeTextColor));
                            infoTxtView.Background = CardColorsHelper.GetBadgeBackgroundDrawable(infoTxtView.Context, sectionItemViewModel.BadgeBackgroundColor);

                            if (sectionItemViewModel.Icon == Zaldazo.Backend.Service.ServiceModel.Types.Icon.Bolt)
                            {
                                // The drawable id is read by reflection from the generated
                                // resource class. If no field named bolt exists, GetField returns
                                // null, the call throws and the outer catch logs it.
                                int boltId = (int)typeof(Resource.Drawable).GetField("bolt").GetValue(null);
                                Drawable boltDrawable = ContextCompat.GetDrawable(infoTxtView.Context, boltId);
                                boltDrawable.SetTint(ContextCompat.GetColor(infoTxtView.Context, CardColorsHelper.GetResourceColorFromTextCard(sectionItemViewModel.BadgeTextColor)));
                                // The bolt is 10 by 13 dp. At density 3 that is 30 by 39 px, with
                                // 15 px of padding between icon and text.
                                int width = (int)(10 * infoTxtView.Resources.DisplayMetrics.Density);
                                int height = (int)(13 * infoTxtView.Resources.DisplayMetrics.Density);
                                boltDrawable.Bounds = new Rect(0, 0, width, height);
                                infoTxtView.CompoundDrawablePadding = width / 2;
                                // The relative setter puts the icon at the start edge but does not
                                // size it, which is why the bounds are set first.
                                infoTxtView.SetCompoundDrawablesRelative(boltDrawable, null, null, null);
                            }
                        }
                        else
                        {
                            infoTxtView.Visibility = ViewStates.Gone;
                        }

                        frameRadial.SetImageDrawable(CardColorsHelper.GetRadialGradientBackgroundDrawable(Context, sectionItemViewModel.TextColor, true));

                        // Removing the old handler first keeps one click action per card. Without
                        // it, each SetData would add another handler and one tap would fire them
                        // all.
                        if (clickHandler != null)
                            rootView.Click -= clickHandler;
                        rootView.Click += clickHandler = (s, e) =>
                        {
                            try
                            {
                                // The lambda captures this call's item and section, which is why
                                // it is replaced on every SetData.
                                DoctorBrowserHelpers.ExecuteClickAction(sectionItemViewModel, rootView.Context, sectionViewModel);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        };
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
                // With this view as root, Inflate attaches the layout and returns the root itself.
                // So rootView is the card, and its Click covers the whole card.
                rootView = Inflate(Context, Resource.Layout.floating_instant_consultation_card, this);
                cardView = rootView.FindViewById<View>(Resource.Id.instant_consultation_card);
                titleView = rootView.FindViewById<TextView>(Resource.Id.instant_consult_title);
                titleView.Typeface = TypeFaceCacheHelper.GetTypeFace(rootView.Context, FontHelper.MainBoldFontName);
                subTitleView = rootView.FindViewById<TextView>(Resource.Id.instant_consult_subtitle);
                subTitleView.Typeface = TypeFaceCacheHelper.GetTypeFace(rootView.Context, FontHelper.MainMediumFontName);
                imgIcon = rootView.FindViewById<ImageView>(Resource.Id.instant_img_icon);
                infoTxtView = rootView.FindViewById<TextView>(Resource.Id.instant_consult_info);
                infoTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(rootView.Context, FontHelper.MainMediumFontName);
                frameRadial = rootView.FindViewById<ImageView>(Resource.Id.gradientcard_frm_radial);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
