using System.IO;

namespace LorviRel
{
    /// <summary>The chat's folders under the app's storage; each is created on first use.</summary>
    public static class StorageUtils
    {
        /// <summary>Name of the app's folder in the shared Pictures and Movies collections.</summary>
        public static string FOLDER_NAME = "Zaldazo";

        /// <summary>Scratch files such as voice notes being recorded (the app's cache folder).</summary>
        public static string TempDir => Ensure(Path.Combine(Android.App.Application.Context.CacheDir.AbsolutePath, "temp"));

        /// <summary>Downloaded chat media (the app's files folder).</summary>
        public static string ImageDir => Ensure(Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "images"));

        private static string Ensure(string dir)
        {
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
