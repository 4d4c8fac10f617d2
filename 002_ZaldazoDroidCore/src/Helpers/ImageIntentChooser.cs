using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Camera capture for chat attachments: one chooser offers a photo or a video, each written
    /// to its temp file; the result is read back from the temp file.
    /// </summary>
    public static class ImageIntentChooser
    {
        const string TempFileName = "capture_image.jpg";

        public static Java.IO.File GetTempFile(Context context)
        {
            return new Java.IO.File(context.ExternalCacheDir ?? context.CacheDir, TempFileName);
        }

        public static void DeleteTempFile(Context context)
        {
            var file = GetTempFile(context);
            if (file.Exists())
                file.Delete();
        }

        public static Intent CaptureImageVideoIntent(Context context)
        {
            var photoIntent = new Intent(MediaStore.ActionImageCapture);
            photoIntent.PutExtra(MediaStore.ExtraOutput, FileProvider.GetUriForFile(context, context.PackageName + ".fileProvider", GetTempFile(context)));
            photoIntent.AddFlags(ActivityFlags.GrantWriteUriPermission);

            var videoIntent = new Intent(MediaStore.ActionVideoCapture);
            videoIntent.PutExtra(MediaStore.ExtraOutput, FileProvider.GetUriForFile(context, context.PackageName + ".fileProvider", VideoIntentChooser.GetTempFile(context)));
            videoIntent.AddFlags(ActivityFlags.GrantWriteUriPermission);

            var chooser = Intent.CreateChooser(photoIntent, Globalization.LocalizedString("ZaldazoTabTitle"));
            chooser.PutExtra(Intent.ExtraInitialIntents, new IParcelable[] { videoIntent });
            return chooser;
        }

        /// <summary>
        /// The captured photo: the temp file when the camera wrote it, else the thumbnail in the
        /// result; null when the capture was cancelled.
        /// </summary>
        public static Bitmap GetImageFromResult(Context context, int resultCode, Intent data)
        {
            if (resultCode != (int)Result.Ok)
                return null;
            var file = GetTempFile(context);
            if (file.Exists() && file.Length() > 0)
                return BitmapFactory.DecodeFile(file.AbsolutePath);
            return data?.Extras?.Get("data") as Bitmap;
        }
    }
}
