using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Plays a web video ("VideoWebUrl") under its title ("VideoTitle") in the app's video screen.
    /// </summary>
    [Activity(Label = "VideoPlayerActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class VideoPlayerActivity : VideoPlayActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            Intent.PutExtra("VideoPath", Intent.GetStringExtra("VideoWebUrl"));
            base.OnCreate(savedInstanceState);
            Title = Intent.GetStringExtra("VideoTitle");
        }
    }
}
