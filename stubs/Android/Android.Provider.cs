// Stand-in for Android: Android.Provider (MediaStore column names and content URIs; DocumentsContract; Settings). InsertImage saves the bitmap
// as a file under the app's data folder (mapped to content://media/...) and returns that URI.
using Android.Content;

namespace Android.Provider
{
    public sealed class MediaStore : Java.Lang.Object
    {
        public const string ExtraOutput = "output";
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ActionVideoCapture = "android.media.action.VIDEO_CAPTURE";

        private static Android.Net.Uri ContentUri(string volume, string kind) => Android.Net.Uri.Parse("content://media/" + volume + "/" + kind + "/media");

        public static class MediaColumns
        {
            public const string Data = "_data";
            public const string DateAdded = "date_added";
            public const string DateTaken = "datetaken";
            public const string DisplayName = "_display_name";
            public const string IsPending = "is_pending";
            public const string MimeType = "mime_type";
            public const string RelativePath = "relative_path";
        }

        public interface IMediaColumns
        {
            const string Data = MediaColumns.Data;
            const string DisplayName = MediaColumns.DisplayName;
            const string MimeType = MediaColumns.MimeType;
        }

        public static class Files
        {
            public static Android.Net.Uri GetContentUri(string volumeName) => Android.Net.Uri.Parse("content://media/" + volumeName + "/file");
        }

        public static class Images
        {
            public static class ImageColumns
            {
                public const string Data = MediaColumns.Data;
                public const string IsPending = MediaColumns.IsPending;
                public const string MimeType = MediaColumns.MimeType;
            }

            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri => ContentUri("external", "images");

                /// <summary>
                /// Title and description are ignored and the row gets empty ContentValues in this
                /// stub, unlike Android, which stores them as the image's title and description
                /// together with a JPEG MIME type.
                /// </summary>
                public static string InsertImage(ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
                {
                    var uri = cr.Insert(ExternalContentUri, new ContentValues());
                    using (var stream = cr.OpenOutputStream(uri))
                        source?.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 50, stream);
                    return uri.ToString();
                }

                public static class InterfaceConsts
                {
                    public const string Data = MediaColumns.Data;
                }
            }
        }

        public static class Video
        {
            public static class VideoColumns
            {
                public const string MimeType = MediaColumns.MimeType;
            }

            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri => ContentUri("external", "video");
                public static Android.Net.Uri GetContentUri(string volumeName) => ContentUri(volumeName, "video");
            }
        }

        public static class Audio
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri => ContentUri("external", "audio");
            }
        }
    }

    public sealed class Settings : Java.Lang.Object
    {
        private Settings() { }
    }

    /// <summary>Document URIs: content://&lt;authority&gt;/document/&lt;id&gt; (or .../tree/&lt;id&gt;/document/&lt;id&gt;).</summary>
    public static class DocumentsContract
    {
        /// <summary>
        /// The context is ignored and any content authority passes in this stub, unlike Android,
        /// which also requires the authority to belong to an installed documents provider.
        /// </summary>
        public static bool IsDocumentUri(Context context, Android.Net.Uri uri)
        {
            if (uri == null || uri.Scheme != ContentResolver.SchemeContent) return false;
            var seg = uri.PathSegments;
            return seg.Count == 2 && seg[0] == "document" || seg.Count == 4 && seg[0] == "tree" && seg[2] == "document";
        }

        public static string GetDocumentId(Android.Net.Uri documentUri)
        {
            var seg = documentUri.PathSegments;
            if (seg.Count >= 2 && seg[0] == "document") return seg[1];
            if (seg.Count >= 4 && seg[0] == "tree" && seg[2] == "document") return seg[3];
            throw new Java.Lang.IllegalArgumentException("Invalid URI: " + documentUri);
        }
    }
}
