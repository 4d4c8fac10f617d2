using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;

namespace AndroidMediaPicker.Helpers
{
    /// <summary>
    /// Entry point of the picker: holds the shared settings and the list of picked media that the
    /// picker, preview, crop and edit screens work on, and starts the picker for a caller.
    /// </summary>
    public class MediaPickerHelper
    {
        /// <summary>
        /// The media picked so far, shared by every picker screen.
        /// </summary>
        public static List<MediaData> MediaDataList { get; set; } = new List<MediaData>();

        public static string FolderTitle { get; set; }
        public static string DoneText { get; set; }
        public static bool IsRTL { get; set; }
        public static bool IsCaptionAllowed { get; set; }
        public static string MediaLimitErrorMessage { get; set; }

        /// <summary>
        /// How many items the gallery picker lets the user select at once.
        /// </summary>
        public static int MaxAllowedMediaCount { get; set; } = 10;

        /// <summary>
        /// Starts a new pick: the list is emptied, the gallery picker opens, and when the user taps
        /// Done on the preview the picked media go to onPicked. Failures to start go to onError.
        /// </summary>
        public void PickImagesAndVideos(Action<IList<MediaData>> onPicked, Action<Exception> onError)
        {
            try
            {
                MediaDataList = new List<MediaData>();
                MediaPreviewActivity.MediaDataPicked = (sender, media) => onPicked?.Invoke(media);

                var context = Application.Context;
                var intent = new Intent(context, typeof(ImageVideoPickerActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                onError?.Invoke(ex);
            }
        }

        /// <summary>
        /// The string resource in the given locale (for example "ar" or "en-US"), whatever the
        /// app's current language.
        /// </summary>
        public static string LocalizedString(Context context, int resId, string locale)
        {
            if (string.IsNullOrEmpty(locale))
                return context.Resources.GetString(resId);

            var parts = locale.Replace('-', '_').Split('_');
            var configuration = new Android.Content.Res.Configuration(context.Resources.Configuration);
            configuration.SetLocale(parts.Length > 1 ? new Java.Util.Locale(parts[0], parts[1]) : new Java.Util.Locale(parts[0]));
            return context.CreateConfigurationContext(configuration).Resources.GetString(resId);
        }

        /// <summary>
        /// A frame of the video near its start, for its thumbnail; null when none can be read.
        /// </summary>
        public static Bitmap RetriveVideoFrameFromVideo(Android.Net.Uri videoUri, Context context)
        {
            var retriever = new MediaMetadataRetriever();
            try
            {
                retriever.SetDataSource(context, videoUri);
                return retriever.GetFrameAtTime(1000000, Option.ClosestSync);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
                return null;
            }
            finally
            {
                retriever.Release();
            }
        }
    }
}
