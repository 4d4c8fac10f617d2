/*
 * Lets the user draw over a bitmap supplied through the static CurrentBitmap field and returns the
 * result through the static EditFinished event. OnCreate makes this activity the color picker's
 * listener and loads a mutable copy of the image into the drawing view. Each color change updates
 * both the paint button's swatch and the drawing view's color. Reset reloads from CurrentBitmap
 * and discards the strokes. Done raises EditFinished with the drawn image, or with the untouched
 * CurrentBitmap when the view returns none, and then closes the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Core.Content;
using AndroidMediaPicker.Helpers;
using Android.Graphics;
using Android.Graphics.Drawables;
using System;
using AndroidMediaPicker.Custom;

namespace AndroidMediaPicker
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class EditActivity : Activity , AndroidMediaPicker.Custom.IOnColorChangeListener  
    {
        ImageView DoneButton;

        internal static event EventHandler<Bitmap> EditFinished;
        internal static Bitmap CurrentBitmap;
        internal static Android.Net.Uri CurrentUri;

        ImageView BackButton;

        DrawableImageView EditImageView;
        ImageView ResetButton;
        ImageView PaintImageView;

        VerticalSlideColorPicker SlideColorPicker;

        Bitmap bmp;
        Bitmap alteredBitmap;

        /// <summary>
        /// Starts at 0, the transparent ARGB value, until the picker first reports a color, so
        /// opening the picker before choosing one gives the swatch a transparent tint.
        /// </summary>
        public int SelectedColor { get; set; }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                ActionBar?.Hide();

                SetContentView(Resource.Layout.activity_edit);

                DoneButton = FindViewById<ImageView>(Resource.Id.save_btn);
                BackButton = FindViewById<ImageView>(Resource.Id.back_edit);
                SlideColorPicker = FindViewById<VerticalSlideColorPicker>(Resource.Id.color_picker_view);
                PaintImageView = FindViewById<ImageView>(Resource.Id.edit_paint_btn);
                EditImageView = FindViewById<DrawableImageView>(Resource.Id.edit_imageview);
                ResetButton = FindViewById<ImageView>(Resource.Id.reset_btn);

                // Registers this activity so the picker calls onColorChange on each selection.
                SlideColorPicker.onColorChangeListener = this;

                SetImage();

                // Removing first leaves each click handler attached once; removing a handler that
                // was never added is a no-op.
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
            DoneButton.Click += DoneButton_Click;
            BackButton.Click += BackButton_Click;
            ResetButton.Click += ResetButton_Click;
            PaintImageView.Click += PaintImageView_Click;
        }
        public void UnregisterEventHandlers()
        {
            DoneButton.Click -= DoneButton_Click;
            BackButton.Click -= BackButton_Click;
            ResetButton.Click -= ResetButton_Click;
            PaintImageView.Click -= PaintImageView_Click;

        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            UnregisterEventHandlers();
        }
        private void ResetButton_Click(object sender, EventArgs e)
        {
            SetImage();

        }

        private void SetImage()
        {
            try
            {
                try
                {
                    // A bitmap can only be drawn on if it is mutable, so the original is copied
                    // with the mutable flag. CurrentBitmap itself is never drawn on, which is why
                    // Reset can rebuild from it.
                    alteredBitmap = CurrentBitmap.Copy(Bitmap.Config.Argb8888, true);
                }
                catch (Exception)
                {
                    // If the full-colour copy throws, an Alpha8 copy is tried instead, which keeps
                    // only the alpha channel.
                    alteredBitmap = CurrentBitmap.Copy(Bitmap.Config.Alpha8, true);
                }
                // Copy can return null, and in that case the view keeps whatever image it already
                // had.
                if (alteredBitmap != null)
                {
                    EditImageView.setNewImage(alteredBitmap, CurrentBitmap);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        private void PaintImageView_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the Visible and Invisible states are toggled, so a click does nothing if
                // the picker is in the Gone state.
                if (SlideColorPicker.Visibility == Android.Views.ViewStates.Invisible)
                {
                    SlideColorPicker.Visibility = Android.Views.ViewStates.Visible;
                    PaintImageView.Background = TintDrawable(SelectedColor, Resource.Drawable.circle2);
                }
                else if (SlideColorPicker.Visibility == Android.Views.ViewStates.Visible)
                {
                    SlideColorPicker.Visibility = Android.Views.ViewStates.Invisible;
                    // Clearing the background removes the colour swatch while the picker is
                    // hidden.
                    PaintImageView.Background = null;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            Finish();
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            try
            {
                Bitmap bitmapToFinish = EditImageView.getImage();

                if (bitmapToFinish != null)
                {
                    EditFinished?.Invoke(this, bitmapToFinish);
                }
                else
                {
                    // When the drawing view yields no image, the unedited source is sent instead,
                    // so subscribers always receive a bitmap.
                    EditFinished?.Invoke(this, CurrentBitmap);
                }
                Finish();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
            }
        }

        public Drawable TintDrawable(int colorCode , int drawableRes)
        {
            try
            {
                Drawable tintedDrawable = ContextCompat.GetDrawable(this, drawableRes);
                if (tintedDrawable != null)
                {
                    // Mutate gives this drawable its own state, so the tint does not spread to
                    // other drawables loaded from the same resource.
                    tintedDrawable.Mutate();
                    DrawableCompat.SetTint(tintedDrawable, colorCode);
                }

                return tintedDrawable;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Invoke(ex);
                // Returning null clears the button's background when the drawable can't be loaded
                // or tinted.
                return null;
            }

        }

        public void onColorChange(int selectedColor)
        {
            try
            {
                SelectedColor = selectedColor;
                PaintImageView.Background = TintDrawable(SelectedColor, Resource.Drawable.circle2);
                EditImageView.SelectedColor = selectedColor;
            }
            catch (Exception e)
            {
                ExceptionHandler.Invoke(e);
            }

        }
    }

}
