using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Provider;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Local copies of chat media: photos and videos are saved into the device's media store so
    /// the app keeps access to them, removed again when replaced, measured and played.
    /// </summary>
    public static class MediaHelpers
    {
        /// <summary>
        /// Saves the bitmap as a JPEG in the app's pictures folder and returns its path.
        /// </summary>
        public static string GetImagePathFromBitmap(Context context, Bitmap bitmap)
        {
            var dir = context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures) ?? context.FilesDir;
            var path = System.IO.Path.Combine(dir.AbsolutePath, $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}.jpg");
            using (var stream = new FileStream(path, FileMode.Create))
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
            }
            return path;
        }

        /// <summary>
        /// Copies the image file into the media store and returns the new item's URI.
        /// </summary>
        public static Android.Net.Uri SaveAndGetImagePathUri(Context context, Java.IO.File file)
        {
            return SaveToMediaStore(context, MediaStore.Images.Media.ExternalContentUri, "image/jpeg", file.Name, File.OpenRead(file.AbsolutePath));
        }

        /// <summary>
        /// Copies the video (the result's URI, or the file when given) into the media store and
        /// returns the new item's URI; null when there is nothing to copy.
        /// </summary>
        public static Android.Net.Uri SaveAndGetVideoPathUri(Context context, Intent data, Java.IO.File file = null)
        {
            Stream input;
            string name;
            if (file != null)
            {
                input = File.OpenRead(file.AbsolutePath);
                name = file.Name;
            }
            else if (data?.Data != null)
            {
                input = context.ContentResolver.OpenInputStream(data.Data);
                name = $"VID_{DateTime.Now:yyyyMMdd_HHmmss}.mp4";
            }
            else
            {
                return null;
            }
            return SaveToMediaStore(context, MediaStore.Video.Media.ExternalContentUri, "video/mp4", name, input);
        }

        static Android.Net.Uri SaveToMediaStore(Context context, Android.Net.Uri collection, string mimeType, string name, Stream input)
        {
            using (input)
            {
                var values = new ContentValues();
                values.Put(MediaStore.IMediaColumns.DisplayName, name);
                values.Put(MediaStore.IMediaColumns.MimeType, mimeType);
                var uri = context.ContentResolver.Insert(collection, values);
                if (uri == null)
                    return null;
                using (var output = context.ContentResolver.OpenOutputStream(uri))
                {
                    input.CopyTo(output);
                }
                return uri;
            }
        }

        /// <summary>
        /// Deletes a local media file and its media store entry, if any.
        /// </summary>
        public static void RemoveLocalMedia(string path, Context context, Activity activity)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                    return;
                if (File.Exists(path))
                    File.Delete(path);
                activity.ContentResolver.Delete(MediaStore.Files.GetContentUri("external"), MediaStore.IMediaColumns.Data + "=?", new[] { path });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the video in a player app; throws when no app can play it.
        /// </summary>
        public static void PlayVideo(Activity activity, string path)
        {
            var uri = AndroidX.Core.Content.FileProvider.GetUriForFile(activity, activity.PackageName + ".fileProvider", new Java.IO.File(path));
            var intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(uri, "video/*");
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            activity.StartActivity(intent);
        }

        /// <summary>
        /// Plays a local path or a URL in the app's own video screen.
        /// </summary>
        public static void PlayVideoFromVideoView(Activity activity, string url)
        {
            var intent = new Intent(activity, typeof(VideoPlayActivity));
            intent.PutExtra("VideoPath", url);
            activity.StartActivity(intent);
        }

        public static double GetVideoDurationInSeconds(string path, Context context)
        {
            using (var retriever = new MediaMetadataRetriever())
            {
                retriever.SetDataSource(path);
                var ms = retriever.ExtractMetadata(MetadataKey.Duration);
                return long.TryParse(ms, out var millis) ? millis / 1000.0 : 0;
            }
        }
    }
}
