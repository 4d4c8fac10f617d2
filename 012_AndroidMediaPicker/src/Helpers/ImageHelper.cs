using System;
using Android.Content;
using Android.Graphics;

namespace AndroidMediaPicker.Helpers
{
    /// <summary>
    /// Loads picked images at a size that fits in memory and saves edited bitmaps to files.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Longest side, in pixels, that a loaded image keeps; larger images are sampled down by a
        /// power of two until they fit.
        /// </summary>
        const int MaxImageSide = 2048;

        /// <summary>
        /// Decodes the file at path, sampled down so neither side exceeds MaxImageSide; null when
        /// the file is not an image.
        /// </summary>
        public static Bitmap GetBitmap(string path)
        {
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(path, options);

            int sampleSize = 1;
            while (options.OutWidth / sampleSize > MaxImageSide || options.OutHeight / sampleSize > MaxImageSide)
                sampleSize *= 2;

            options.InJustDecodeBounds = false;
            options.InSampleSize = sampleSize;
            return BitmapFactory.DecodeFile(path, options);
        }

        /// <summary>
        /// Writes the bitmap as a PNG into a new file of the app's cache folder and returns the
        /// file's URI.
        /// </summary>
        public static Android.Net.Uri SaveBitmapAndGetImageUri(Context context, Bitmap bitmap)
        {
            var folder = new Java.IO.File(context.CacheDir, "edited_images");
            if (!folder.Exists())
                folder.Mkdirs();
            var file = new Java.IO.File(folder, "edited_" + DateTime.UtcNow.Ticks + ".png");
            using (var stream = new System.IO.FileStream(file.AbsolutePath, System.IO.FileMode.Create))
            {
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            }
            return Android.Net.Uri.FromFile(file);
        }
    }
}
