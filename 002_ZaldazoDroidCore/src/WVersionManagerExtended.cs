using System;
using Android.App;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The start-up update check. The newest version code comes from the remote configuration
    /// under MainApplicationBase.ClientVersionKeyName. When a newer version is out, the user may
    /// update in the store or go on; with no key or no value set, or an installed version that is
    /// current, the check goes straight on to the callback.
    /// </summary>
    public class WVersionManagerExtended : WVersionManager.WVersionManager
    {
        readonly Activity activity;
        string updateNowLabel;

        public WVersionManagerExtended(Activity activity) : base(activity)
        {
            this.activity = activity;
        }

        public new void SetUpdateNowLabel(string updateNowLabel)
        {
            this.updateNowLabel = updateNowLabel;
            base.SetUpdateNowLabel(updateNowLabel);
        }

        public async void CheckVersion(Action onContinue)
        {
            int latestVersionCode = 0;
            try
            {
                var key = MainApplicationBase.ClientVersionKeyName;
                if (!string.IsNullOrEmpty(key))
                    latestVersionCode = await FeaturesRemoteConfigurationService.Instance.GetAsync<int>(key);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            int installedVersionCode = 0;
            try
            {
                installedVersionCode = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionCode;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            if (latestVersionCode <= installedVersionCode)
            {
                onContinue?.Invoke();
                return;
            }

            new AlertDialog.Builder(activity)
                .SetMessage(Globalization.LocalizedString("NewVersionAvailable"))
                .SetCancelable(false)
                .SetPositiveButton(updateNowLabel ?? Globalization.LocalizedString("UpdateNow"), (s, e) =>
                {
                    activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + activity.PackageName)));
                })
                .SetNegativeButton(Globalization.LocalizedString("Later"), (s, e) => onContinue?.Invoke())
                .Show();
        }
    }
}
