/*
 * Small image utilities: one builds a bitmap of a given size, and the other loads a URL into an
 * ImageView through Picasso.
 */
using Android.Graphics;
using Android.Widget;
using Square.Picasso;
using System;

namespace Zaldazo.Droid.Core
{
    public static class ImageHelpers
    {
        public static Bitmap ImageFromColor(int width, int height, Color color)
        {
            Paint paint = new Paint();
            Bitmap bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            // The bitmap is drawn onto its own canvas through an overlay colour filter of the
            // given colour; ARGB_8888 uses 4 bytes per pixel.
            PorterDuffColorFilter filter = new PorterDuffColorFilter(color, PorterDuff.Mode.Overlay);
            paint.SetColorFilter(filter);
            canvas.DrawBitmap(bitmap, 0, 0, paint);
            return bitmap;
        }

        public static void LoadImage(string imageUrl, int placeholder, ImageView target)
        {
            try
            {
                // Use "Square.Picasso" nuget for image caching and auto image requesting.
                Picasso.With(target.Context).Load(imageUrl).Error(placeholder).Placeholder(placeholder).Into(target);
            }
            catch (Exception e)
            {
                // Any failure, such as a null target whose Context cannot be read, is only logged
                // and not retried.
                Logger.LogException(e);
            }
        }
    }
}
