/*
 * Gathers device facts from Android.OS.Build into a string map and adds the app version from the
 * package manager when it can be read.
 */
using System.Collections.Generic;
using Android.OS;

namespace Zaldazo.Droid.Core
{
    public static class DeviceHelper
    {
        /// <summary>
        /// The device and app facts attached to feedback: maker, model, OS version and app version.
        /// </summary>
        public static Dictionary<string, string> GetDeviceInfo()
        {
            // SdkInt is the API level, cast to int so it is stored as its number rather than the
            // enum name.
            var info = new Dictionary<string, string>
            {
                { "Platform", "Android" },
                { "Manufacturer", Build.Manufacturer },
                { "Model", Build.Model },
                { "OSVersion", Build.VERSION.Release },
                { "SdkInt", ((int)Build.VERSION.SdkInt).ToString() }
            };
            // If reading the package info fails, the error is logged and the map is returned
            // without AppVersion.
            try
            {
                var context = MainApplicationBase.GlobalContext;
                var packageInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);
                info.Add("AppVersion", packageInfo.VersionName);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            return info;
        }
    }
}
