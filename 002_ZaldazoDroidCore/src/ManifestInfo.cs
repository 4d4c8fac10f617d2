using Android.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The app's own manifest values: its launcher intent, icon and label.
    /// </summary>
    public static class ManifestInfo
    {
        static Context Context => MainApplicationBase.GlobalContext;

        /// <summary>
        /// A new intent that starts the app's launcher activity.
        /// </summary>
        public static Intent LauncherIntent => Context.PackageManager.GetLaunchIntentForPackage(Context.PackageName);

        public static int PushIconId => Context.ApplicationInfo.Icon;

        public static string DisplayName => Context.ApplicationInfo.LoadLabel(Context.PackageManager);
    }
}
