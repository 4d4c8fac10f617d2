/*
 * Shows a single photo in a full-screen image view and loads it through RemoteImageHelper, either
 * from a local file path or from an S3 key. The up arrow in the action bar acts like the back
 * button.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Shows one photo full screen: a local one ("LocalPath", a Uri) or one stored in S3
    /// ("RemoteS3Path", its key).
    /// </summary>
    [Activity(Label = "PhotoBrowserActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PhotoBrowserActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.photo_browser_activity);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
            Title = string.Empty;

            var imageView = FindViewById<ImageView>(Resource.Id.photoImageView);
            var localPath = Intent.GetParcelableExtra("LocalPath") as Android.Net.Uri;
            var remoteS3Path = Intent.GetStringExtra("RemoteS3Path");
            // When both extras are set, the local Uri wins. When neither is present, the image
            // view stays empty.
            if (localPath != null)
            {
                RemoteImageHelper.DisplayFromPath(this, localPath.Path, imageView, -1, null, false, true);
            }
            else if (!string.IsNullOrEmpty(remoteS3Path))
            {
                RemoteImageHelper.Display(this, remoteS3Path, imageView, -1, null, false, true);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Returning true marks the Home press as handled, so the base class does not act on it
            // as well.
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
