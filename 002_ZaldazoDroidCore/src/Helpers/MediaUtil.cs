using System.IO;
using Android.Media;

namespace Zaldazo.Droid.Core
{
    public static class MediaUtil
    {
        /// <summary>
        /// Duration in milliseconds of a voice note, as the media framework reads it from the file
        /// (the recorder writes AAC in MPEG-4). A missing or unreadable file gives 0.
        /// </summary>
        public static long getAmrDuration(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return 0;
            try
            {
                using (var retriever = new MediaMetadataRetriever())
                {
                    retriever.SetDataSource(path);
                    var ms = retriever.ExtractMetadata(MetadataKey.Duration);
                    return long.TryParse(ms, out var millis) ? millis : 0;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return 0;
            }
        }
    }
}
