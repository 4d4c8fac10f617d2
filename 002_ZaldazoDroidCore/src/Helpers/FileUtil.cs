using Android.Content;

namespace Zaldazo.Droid.Core
{
    public static class FileUtil
    {
        /// <summary>
        /// The local path a downloaded media file is kept under: the key's file name inside the
        /// app's media folder, which is created when missing.
        /// </summary>
        public static string NewMediaPath(Context context, string key)
        {
            var dir = System.IO.Path.Combine(context.FilesDir.AbsolutePath, "media");
            System.IO.Directory.CreateDirectory(dir);
            return System.IO.Path.Combine(dir, System.IO.Path.GetFileName(key ?? string.Empty));
        }
    }
}
