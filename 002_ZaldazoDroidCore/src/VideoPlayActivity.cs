/*
 * Plays a video whose location comes from the "VideoPath" intent extra. OnCreate sets a black
 * action bar and status bar and attaches a MediaController to the VideoView. It then picks a
 * string-path or file-URI source, starts playback and shows a progress dialog that the Prepared
 * handler dismisses. Any exception during setup is logged, and the dialog is closed if it was
 * already created.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.IO;

namespace Zaldazo.Droid.Core
{
    [Activity(Label = "")]
    public class VideoPlayActivity : BaseActivity
    {
        private string LocalPath;
        private VideoView videoView;
        ProgressDialog dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                SetContentView(Resource.Layout.video_play_activity);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetBackgroundDrawable(new ColorDrawable(Color.Black));
                // Window.SetStatusBarColor exists from API 21; DrawsSystemBarBackgrounds lets the
                // window paint the status bar so the colour takes effect.
                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    Window window = Window;
                    window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                    window.SetStatusBarColor(Color.Black);
                }

                videoView = FindViewById<VideoView>(Resource.Id.videoView);
                LocalPath = Intent.GetStringExtra("VideoPath");
                // The controller drives the VideoView and is anchored to it, so its play and seek
                // controls appear over the video.
                MediaController mediaController = new MediaController(this);
                mediaController.SetFocusable(ViewFocusability.Focusable);
                mediaController.SetMediaPlayer(videoView);
                videoView.SetMediaController(mediaController);
                mediaController.SetAnchorView(videoView);
                RunOnUiThread(() =>
                {
                    // Any path containing "http" anywhere, such as an https address, goes in as a
                    // plain string; anything else, such as /data/v.mp4, becomes a file URI.
                    if (!string.IsNullOrEmpty(LocalPath) && LocalPath.Contains("http"))
                    {
                        Android.Net.Uri uris = Android.Net.Uri.Parse(LocalPath);
                        videoView.SetVideoPath(LocalPath);
                    }
                    else
                    {
                        // A null or empty path reaches new File here and throws.
                        Android.Net.Uri uri = Android.Net.Uri.FromFile(new File(LocalPath));
                        videoView.SetVideoURI(uri);
                    }
                    videoView.RequestFocus();
                    videoView.Start();
                });
                videoView.Prepared += VideoView_Prepared;
                // The progress dialog is shown after playback has been started. Prepared
                // closes it, so if preparation never finishes, the dialog stays open.
                dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Downloading"));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // dialog is still null if the exception came before ProgressHud.Show, which is why
                // the call is null-conditional.
                dialog?.Dismiss();
            }

        }

        /// <summary>
        /// Runs when the VideoView raises Prepared, closing the Downloading dialog.
        /// </summary>
        private void VideoView_Prepared(object sender, EventArgs e)
        {
            dialog?.Dismiss();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
