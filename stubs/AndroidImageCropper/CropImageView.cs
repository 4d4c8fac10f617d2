// Stand-in for the Android-Image-Cropper binding (namespace Com.Theartofdev.Edmodo.Cropper): the view that shows
// a bitmap under a crop window. The stand-in's crop window covers the whole image.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Theartofdev.Edmodo.Cropper
{
    public class CropImageView : FrameLayout
    {
        Bitmap bitmap;

        public CropImageView(Context context) : base(context)
        {
        }

        public CropImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CropImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public void SetImageBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>
        /// The image inside the crop window, scaled down to fit reqWidth x reqHeight when it is larger
        /// (keeping its aspect ratio); null when no image is set.
        /// </summary>
        public Bitmap GetCroppedImage(int reqWidth, int reqHeight)
        {
            if (bitmap == null)
                return null;
            if (reqWidth <= 0 || reqHeight <= 0 || (bitmap.Width <= reqWidth && bitmap.Height <= reqHeight))
                return bitmap;
            var scale = Math.Min(reqWidth / (float)bitmap.Width, reqHeight / (float)bitmap.Height);
            var width = Math.Max(1, (int)(bitmap.Width * scale));
            var height = Math.Max(1, (int)(bitmap.Height * scale));
            return Bitmap.CreateScaledBitmap(bitmap, width, height, true);
        }
    }
}
