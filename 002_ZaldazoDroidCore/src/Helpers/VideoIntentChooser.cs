using Android.App;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Video attachments: the temp file a camera video is written to, and the gallery picker for videos.
    /// </summary>
    public static class VideoIntentChooser
    {
        const string TempFileName = "capture_video.mp4";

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

        public static Intent GetPickImageIntent(Context context)
        {
            var intent = new Intent(Intent.ActionGetContent);
            intent.SetType("video/*");
            intent.AddCategory(Intent.CategoryOpenable);
            return Intent.CreateChooser(intent, Globalization.LocalizedString("ZaldazoTabTitle"));
        }

        /// <summary>
        /// The picked or recorded video: the result's URI, else the temp file when the camera
        /// wrote it; null when cancelled.
        /// </summary>
        public static Android.Net.Uri GetImageFromResult(Context context, int resultCode, Intent data)
        {
            if (resultCode != (int)Result.Ok)
                return null;
            if (data?.Data != null)
                return data.Data;
            var file = GetTempFile(context);
            return file.Exists() ? Android.Net.Uri.FromFile(file) : null;
        }
    }
}
