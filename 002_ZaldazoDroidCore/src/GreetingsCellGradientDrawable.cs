/*
 * Builds the background for a greetings cell: a top-to-bottom three-color gradient rectangle with
 * rounded bottom corners, wrapped in a layer that reaches past its bounds on the left and right.
 * If building fails, the error is logged and a drawable resource is returned instead.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core
{
    public class GreetingsCellGradientDrawable
    {
        private Context context;
        private int startColor;
        private int centerColor;
        private int endColor;

        public GreetingsCellGradientDrawable(Context context, int startColor, int centerColor, int endColor)
        {
            this.context = context;
            this.startColor = startColor;
            this.centerColor = centerColor;
            this.endColor = endColor;
        }

        public Drawable GetGreetingsFrameDrawable()
        {
            try
            {
                var drawable = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { startColor, centerColor, endColor });
                drawable.SetGradientType(GradientType.LinearGradient);
                drawable.SetShape(ShapeType.Rectangle);
                drawable.SetGradientCenter(0.0f, 0.5f);

                int radius = AndroidUtilities.Dp(60);
                // Radii come in x,y pairs for top-left, top-right, bottom-right and bottom-left,
                // so the zeros keep the top corners square and only the bottom corners curve.
                drawable.SetCornerRadii(new float[] { 0, 0, 0, 0, radius, radius, radius, radius });

                var layerDrawable = new LayerDrawable(new Drawable[] { drawable });
                int insetLeftRight = AndroidUtilities.Dp(-30);
                int insetTitleSubtitle = AndroidUtilities.Dp(-30);
                // Negative insets on layer 0 push it outward on the left and right only, so the
                // gradient spills past the drawable's horizontal edges.
                layerDrawable.SetLayerInset(0, insetLeftRight, 0, insetTitleSubtitle, 0);
                return layerDrawable;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return ContextCompat.GetDrawable(context, Resource.Drawable.greetings_card_frame);
            }
        }
    }
}
