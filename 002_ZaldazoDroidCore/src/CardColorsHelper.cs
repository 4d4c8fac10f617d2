/*
 * Turns the backend's CardBackgroundColor and CardTextColor values into Android colors and
 * GradientDrawable backgrounds for cards, badges and small labels. The private lookups map each
 * enum value to color resource ids, with browser_title_txt, white or transparent as fallbacks for
 * unmatched values, and the public builders resolve those ids through a Context and configure a
 * new drawable. Every public method catches and logs its own exceptions: drawable builders then
 * return the drawable as far as it was configured, and color methods return a fallback. When
 * Globalization.isArabic is set, gradient directions and rounded corners are mirrored for
 * right-to-left layouts.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using static Android.Graphics.Drawables.GradientDrawable;
using static Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor;

namespace Zaldazo.Droid.Core
{
    public class CardColorsHelper
    {
        #region Public methods

        /// <summary>
        /// Builds a two-color diagonal gradient with a 2 pixel border, taking the start, end and
        /// border colors from GetGradientStylesForCard; a value that lookup does not match gets a
        /// white fill with a browser_title_txt border.
        /// </summary>
        public static Drawable GetCardBackgroundDrawable(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor color)
        {
            var gd = new GradientDrawable();
            try
            {
                var style = GetGradientStylesForCard(color);
                // GetGradientStylesForCard returns resource ids, so each is resolved to an actual
                // color against this context before use.
                var colors = new int[] {
                    ContextCompat.GetColor(ctx, style.colorStyles[0]),
                    ContextCompat.GetColor(ctx, style.colorStyles[1])
                };
                gd.SetColors(colors);
                gd.SetStroke(2, ctx.Resources.GetColor(style.strokeColor));
                gd.SetGradientType(GradientType.LinearGradient);
                // The gradient runs from the bottom-right corner to the top-left, so the first
                // color sits at the bottom right.
                gd.SetOrientation(Orientation.BrTl);
                gd.SetGradientRadius(100);
                // Stroke width and corner radius are raw pixels here, unlike the radius scaled
                // through AndroidUtilities.Dp in GetCardBackgroundLinearDrawable.
                gd.SetCornerRadius(20);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return gd;
        }

        /// <summary>
        /// Same colors and border as GetCardBackgroundDrawable, but the gradient runs horizontally
        /// and the corner radius comes from AndroidUtilities.Dp(8).
        /// </summary>
        public static Drawable GetCardBackgroundLinearDrawable(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor color)
        {
            var gd = new GradientDrawable();
            try
            {
                var style = GetGradientStylesForCard(color);
                var colors = new int[] {
                    ContextCompat.GetColor(ctx, style.colorStyles[0]),
                    ContextCompat.GetColor(ctx, style.colorStyles[1])
                };
                gd.SetColors(colors);
                gd.SetStroke(2, ctx.Resources.GetColor(style.strokeColor));
                gd.SetGradientType(GradientType.LinearGradient);
                // The first color starts on the right in left-to-right layouts and on the left in
                // Arabic, so the card shades the same way relative to the reading direction.
                gd.SetOrientation(Globalization.isArabic ? Orientation.LeftRight : Orientation.RightLeft);
                gd.SetGradientRadius(150);
                var strokeSizeInDp = AndroidUtilities.Dp(8);
                gd.SetCornerRadius(strokeSizeInDp);


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return gd;
        }

        /// <summary>
        /// Produces a flat pill filled with the card's base color at the given opacity, with 20
        /// pixels of horizontal and 8 of vertical padding.
        /// </summary>
        public static Drawable GetCardBackgroundDrawableSubtitleWithAlpha(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor color, float alpha)
        {
            var gd = new GradientDrawable();
            try
            {
                var coloWithAlpha = GetTextCardBgColorWithAlpha(ctx, color, alpha);
                gd.SetColor(coloWithAlpha);
                gd.SetCornerRadius(33);
                gd.SetPadding(20, 8, 20, 8);



            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return gd;
        }

        /// <summary>
        /// Like the subtitle pill, but only the corners on one side are rounded, by a radius taken
        /// from AndroidUtilities.Dp(12).
        /// </summary>
        public static Drawable GetCardBackgroundDrawableInfoWithAlpha(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor color, float alpha)
        {
            var gd = new GradientDrawable();
            try
            {
                var coloWithAlpha = GetTextCardBgColorWithAlpha(ctx, color, alpha);
                gd.SetColor(coloWithAlpha);

                var strokeSizeInDp = AndroidUtilities.Dp(12);
                if (Globalization.isArabic)
                {
                    // The eight values are x and y radii for the top-left, top-right, bottom-right
                    // and bottom-left corners in that order, so Arabic rounds the right-hand
                    // corners and other languages the left-hand ones.
                    gd.SetCornerRadii(new float[] { 0, 0, strokeSizeInDp, strokeSizeInDp, strokeSizeInDp, strokeSizeInDp, 0, 0 });
                }
                else
                {
                    gd.SetCornerRadii(new float[] { strokeSizeInDp, strokeSizeInDp, 0, 0, 0, 0, strokeSizeInDp, strokeSizeInDp });
                }
                gd.SetPadding(20, 8, 20, 8);


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return gd;
        }

        /// <summary>
        /// Resolves the card's base color and replaces its alpha byte; alpha is a fraction from 0
        /// to 1, so 0.5 gives 127.5, truncated to 127 (0x7F), and the result has 0x7F in the top
        /// byte with the red, green and blue bytes kept from the resource color.
        /// </summary>
        public static int GetTextCardBgColorWithAlpha(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor color, float alpha)
        {
            try
            {
                var rgb = ContextCompat.GetColor(ctx, GetResourceColorFromBackgroundCard(color));
                // The shift binds tighter than the bitwise or, so the new alpha is placed in bits
                // 24 to 31 before the low 24 bits of rgb are merged in.
                return (int)(alpha * 255.0f) << 24 | (rgb & 0x00ffffff);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                // On failure the caller gets the transparent color instead.
                return ContextCompat.GetColor(ctx, Resource.Color.transparent);
            }
        }

        /// <summary>
        /// Returns the resolved text color for a card, with null and unmatched values falling back
        /// to browser_title_txt through GetResourceColorFromTextCard; if resolving fails, a
        /// default-constructed Color is returned.
        /// </summary>
        public static Android.Graphics.Color GetCardTextColor(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor? color)
        {
            try
            {

                var colorResource = GetResourceColorFromTextCard(color);

                return ctx.Resources.GetColor(GetResourceColorFromTextCard(color));

            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return new Android.Graphics.Color();
            }
        }
        /// <summary>
        /// Only LightBlue and Blue have badge colors; null and every other value leave the resource
        /// as transparent, so the badge still gets its shape and padding but no visible fill.
        /// </summary>
        public static Drawable GetBadgeBackgroundDrawable(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor? color)
        {
            var gd = new GradientDrawable();
            try
            {
                var resourceColor = Resource.Color.transparent;

                if (color.HasValue)
                {
                    switch (color.Value)
                    {
                        case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.LightBlue:
                            resourceColor = Resource.Color.BackgroundBlueBadgeColor;
                            break;
                        case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.Blue:
                            resourceColor = Resource.Color.BackgroundDarkBlueBadgeColor;
                            break;
                    }
                }

                var rgb = ContextCompat.GetColor(ctx, resourceColor);
                gd.SetColor(rgb);
                gd.SetCornerRadius(33);
                gd.SetPadding(20, 8, 20, 8);


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return gd;
        }

        /// <summary>
        /// Maps a text color value to a color resource id without resolving it; null and values
        /// outside the listed cases return browser_title_txt.
        /// </summary>
        public static int GetResourceColorFromTextCard(Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor? color)
        {
            try
            {
                if (!color.HasValue)
                    return Resource.Color.browser_title_txt;
                else
                {
                    if (color.HasValue)
                        switch (color.Value)
                        {
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.Blue:
                                return Resource.Color.GradientBlueCardTitleTextColor;
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.Red:
                                return Resource.Color.GradientRedCardTitleTextColor;
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.Green:
                                return Resource.Color.GradientGreenTitleTextColor;
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.Orange:
                                return Resource.Color.OrangeTextColor;
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.Grey:
                                return Resource.Color.GradientGreyTitleTextColor;
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.DarkBlue:
                                return Resource.Color.GradientDarkBlueTitleTextColor;
                            case Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor.White:
                                return Resource.Color.white;


                        }

                    return Resource.Color.browser_title_txt;
                }

            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return Resource.Color.browser_title_txt;
            }
        }

        /// <summary>
        /// Only a LightBlue background gets the dedicated navigation button color; null and all
        /// other values use browser_title_txt.
        /// </summary>
        public static Android.Graphics.Color GetColorForNavigationBtn(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor? color)
        {
            try
            {
                if (color.HasValue && color.Value == Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.LightBlue)
                {
                    return ctx.Resources.GetColor(Resource.Color.NavigationBtnLightBlueColor);
                }
                return ctx.Resources.GetColor(Resource.Color.browser_title_txt);


            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return ctx.Resources.GetColor(Resource.Color.browser_title_txt);
            }
        }

        /// <summary>
        /// Builds a linear gradient from the three colors given by GetRadialGradientStylesForCard:
        /// a tint, then white twice, so the tint fades to white by the middle and the second half
        /// is plain white.
        /// </summary>
        public static Drawable GetRadialGradientBackgroundDrawable(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor? color, bool isAtRight = true)
        {
            var gd = new GradientDrawable();
            try
            {
                int[] colors = GetRadialGradientStylesForCard(ctx, color);
                gd.SetColors(colors);
                gd.SetGradientType(GradientType.LinearGradient);
                gd.SetCornerRadius((float)AndroidUtilities.Dp(8));
                // isAtRight puts the tinted end at the top right in left-to-right layouts, Arabic
                // mirrors it to the top left, and false swaps the two cases.
                if (isAtRight)
                {
                    gd.SetOrientation(Globalization.isArabic ? Orientation.TlBr : Orientation.TrBl);
                }
                else
                {
                    gd.SetOrientation(Globalization.isArabic ? Orientation.TrBl : Orientation.TlBr);
                }


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return gd;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Gives the single base color used by the alpha helpers; only the four listed background
        /// values are matched, so Grey, White and any other value fall back to browser_title_txt.
        /// </summary>
        static int GetResourceColorFromBackgroundCard(Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor color)
        {
            try
            {
                switch (color)
                {
                    //Dark Blue
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.DarkBlue:
                        return Resource.Color.GradientBlueCardTitleTextColor;
                    //Red
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.Red:
                        return Resource.Color.GradientRedCardTitleTextColor;
                    //Light Blue
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.LightBlue:
                        return Resource.Color.GradientLightBlueCardTitleTextColor;
                    //Light Red
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.LightRed:
                        return Resource.Color.GradientLightRedCardTitleTextColor;


                    default:
                        return Resource.Color.browser_title_txt;

                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return Resource.Color.browser_title_txt;
            }
        }
        /// <summary>
        /// Returns resource ids for the gradient's start and end colors plus the border color,
        /// which callers must resolve with a Context. Unmatched values, and any failure, give a
        /// plain white fill with a browser_title_txt border.
        /// </summary>
        static (int[] colorStyles, int strokeColor) GetGradientStylesForCard(Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor cardBackgroundColor)
        {
            try
            {
                switch (cardBackgroundColor)
                {
                    //Dark Blue
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.DarkBlue:
                        return (new int[] { Resource.Color.GradientBlueBgBlurStart, Resource.Color.GradientBlueBgBlurEnd },
                         Resource.Color.GradientBlueBgBlurStroke);

                    //Red
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.Red:
                        return (new int[] { Resource.Color.GradientRedBgBlurStart, Resource.Color.GradientRedBgBlurEnd },
                         Resource.Color.GradientRedBgBlurStroke);

                    //Light Blue
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.LightBlue:
                        return (new int[] { Resource.Color.GradientLightBlueBgBlurStart, Resource.Color.GradientLightBlueBgBlurEnd },
                          Resource.Color.GradientLightBlueBgBlurStroke);

                    //Light Red
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.LightRed:
                        return (new int[] { Resource.Color.GradientLightRedBgBlurStart, Resource.Color.GradientLightRedBgBlurEnd },
                         Resource.Color.GradientLightRedBgBlurStroke);
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.Grey:
                        return (new int[] { Resource.Color.GradientGreyBgBlurStart, Resource.Color.GradientGreyBgBlurEnd },
                         Resource.Color.GradientGreyBgBlurStroke);
                    case Zaldazo.Backend.Service.ServiceModel.Types.CardBackgroundColor.White:
                        return (new int[] { Resource.Color.white, Resource.Color.white },
                         Resource.Color.WhiteBgBlurStroke);

                    default:
                        return (new int[] { Resource.Color.white, Resource.Color.white },
                        Resource.Color.browser_title_txt
                       );
                }
            }
            catch (Exception e)
            {

                Logger.LogException(e);
                return (new int[] { Resource.Color.white, Resource.Color.white },
                   Resource.Color.browser_title_txt);
            }
        }
        /// <summary>
        /// Unlike the other lookups, this returns colors already resolved against the context. Blue
        /// and DarkBlue share the blue start color, Red has its own, and null or any other value
        /// gives three whites, which draws a flat white background.
        /// </summary>
        static int[] GetRadialGradientStylesForCard(Context ctx, Zaldazo.Backend.Service.ServiceModel.Types.CardTextColor? iconColor)
        {
            try
            {
                if (iconColor.HasValue)
                {
                    switch (iconColor.Value)
                    {
                        case Blue:
                        case DarkBlue:
                            return new int[] { ContextCompat.GetColor(ctx, Resource.Color.GradientCardBlueStart),
                               ContextCompat.GetColor(ctx,Resource.Color.white),
                                ContextCompat.GetColor(ctx,Resource.Color.white) };

                        case Red:
                            return new int[] { ContextCompat.GetColor(ctx, Resource.Color.GradientCardRedStart),
                               ContextCompat.GetColor(ctx,Resource.Color.white),
                                ContextCompat.GetColor(ctx,Resource.Color.white) };
                    }
                }
                return new int[] { ContextCompat.GetColor(ctx, Resource.Color.white),ContextCompat.GetColor(ctx,Resource.Color.white),
		ContextCompat.GetColor(ctx,Resource.Color.white) };
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return new int[] { ContextCompat.GetColor(ctx, Resource.Color.white),ContextCompat.GetColor(ctx,Resource.Color.white),
		ContextCompat.GetColor(ctx,Resource.Color.white) };
            }
        }

        #endregion
    }
}
