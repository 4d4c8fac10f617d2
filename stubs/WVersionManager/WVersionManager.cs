// Stand-in for the WVersionManager binding (namespace WVersionManager): checks a JSON version file
// ({"version_code": n, "content": "..."}) at a URL and, when it names a newer version code than the installed
// app, offers the update in a dialog whose "update now" button opens the store page.
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace WVersionManager
{
    public class WVersionManager : Java.Lang.Object
    {
        readonly Activity activity;
        string versionContentUrl;
        string updateNowLabel = "Update now";
        string updateContent;

        public WVersionManager(Activity activity)
        {
            this.activity = activity;
        }

        /// <summary>The URL of the JSON version file.</summary>
        public void SetVersionContentUrl(string versionContentUrl)
        {
            this.versionContentUrl = versionContentUrl;
        }

        public void SetUpdateNowLabel(string updateNowLabel)
        {
            this.updateNowLabel = updateNowLabel;
        }

        /// <summary>
        /// Downloads the version file in the background; back on the main looper, shows the update dialog when
        /// the file's version code is newer than the installed one. A failed download or bad file is ignored.
        /// </summary>
        public virtual void CheckVersion()
        {
            var url = versionContentUrl;
            if (string.IsNullOrEmpty(url))
                return;
            Task.Run(async () =>
            {
                try
                {
                    using (var client = new HttpClient())
                    {
                        var body = await client.GetStringAsync(url).ConfigureAwait(false);
                        new Handler(Looper.MainLooper).Post(() => OnVersionContent(body));
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        void OnVersionContent(string body)
        {
            int versionCode;
            try
            {
                using (var document = JsonDocument.Parse(body))
                {
                    var root = document.RootElement;
                    versionCode = root.GetProperty("version_code").GetInt32();
                    updateContent = root.TryGetProperty("content", out var content) ? content.GetString() : null;
                }
            }
            catch (Exception)
            {
                return;
            }
            if (versionCode > CurrentVersionCode)
                ShowDialog();
        }

        int CurrentVersionCode
        {
            get
            {
                var info = activity.PackageManager.GetPackageInfo(activity.PackageName, 0);
                return info?.VersionCode ?? 0;
            }
        }

        /// <summary>Shows the update dialog with the file's content.</summary>
        public virtual void ShowDialog()
        {
            new AlertDialog.Builder(activity)
                .SetMessage(updateContent ?? string.Empty)
                .SetPositiveButton(updateNowLabel, (sender, e) =>
                {
                    var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + activity.PackageName));
                    activity.StartActivity(intent);
                })
                .Show();
        }
    }
}
