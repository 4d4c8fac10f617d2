using Android.Webkit;

namespace Zaldazo.Droid.Core
{
    public static class MimeTypes
    {
        /// <summary>
        /// The MIME type of a file extension (with or without the dot); unknown ones give
        /// "application/octet-stream".
        /// </summary>
        public static string GetMimeType(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return "application/octet-stream";
            var ext = extension.TrimStart('.').ToLowerInvariant();
            return MimeTypeMap.Singleton.GetMimeTypeFromExtension(ext) ?? "application/octet-stream";
        }
    }
}
