/*
 * Shows a bitmap handed in through the static CurrentBitmap field in a crop view. Done closes the
 * activity and raises the static CropFinished event with the cropped result, while Back closes it
 * without raising the event. Callers must set CurrentBitmap before starting the activity and
 * subscribe to CropFinished to get the output, since nothing comes back through an activity
 * result.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Com.Theartofdev.Edmodo.Cropper;
using AndroidMediaPicker.Helpers;
using Android.Graphics;
using System;

namespace AndroidMediaPicker
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class CropActivity : Activity
    {
        CropImageView cropImageView;
        ImageView DoneButton;
        ImageView BackButton;

        /// <summary>
        /// Static, so subscribers can attach without holding a reference to the activity instance;
        /// it is raised only from the Done handler.
        /// </summary>
        internal static event EventHandler<Bitmap> CropFinished;
        internal static Bitmap CurrentBitmap;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.crop_layout);
                ActionBar?.Hide();

                cropImageView = FindViewById<CropImageView>(Resource.Id.cropImageView);
                DoneButton = FindViewById<ImageView>(Resource.Id.done_iv);
                BackButton = FindViewById<ImageView>(Resource.Id.back_iv);

                cropImageView.SetImageBitmap(CurrentBitmap);

                // Removing the handlers first leaves each button with a single subscription,
                // because removing a handler that was never attached does nothing.
                UnregisterEventHandlers();
                RegisterEventHandlers();

            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }

        }

        public void RegisterEventHandlers()
        {
            try
            {
                DoneButton.Click += DoneButton_Click;
                BackButton.Click += BackButton_Click;
            }
            catch (Exception e)
            {
                ExceptionHandler.Invoke(e);
            }

        }
        public void UnregisterEventHandlers()
        {
            try
            {
                DoneButton.Click -= DoneButton_Click;
                BackButton.Click -= BackButton_Click;
            }
            catch (Exception e)
            {
                ExceptionHandler.Invoke(e);
            }

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UnregisterEventHandlers();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            Finish();
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            try
            {
                Finish();
                // Finish was already called above, but the views stay usable until the activity is
                // actually destroyed, so cropping still works here. The source bitmap's width and
                // height are passed as the requested output size.
                Bitmap cropped = cropImageView.GetCroppedImage(CurrentBitmap.Width, CurrentBitmap.Height);
                CropFinished?.Invoke(this, cropped);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }
    }
}
