using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Keyboard, status bar and rating bar helpers shared by the screens.
    /// </summary>
    public static class UIHelpers
    {
        public static void HideSoftKeyboard(Activity activity)
        {
            try
            {
                var view = activity?.CurrentFocus;
                if (view == null)
                    return;
                var imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                imm?.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hides the keyboard when the user touches the given view outside an input field.
        /// </summary>
        public static void DismissKeyboardonTouch(Activity activity, View view)
        {
            if (view == null)
                return;
            view.Touch += (s, e) =>
            {
                HideSoftKeyboard(activity);
                e.Handled = false;
            };
        }

        /// <summary>
        /// Colors the status bar with the color resource; lightStatusBar switches to dark icons.
        /// </summary>
        public static void UpdateStatusBarColors(Activity activity, int colorResId, bool lightStatusBar)
        {
            try
            {
                var window = activity?.Window;
                if (window == null)
                    return;
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.SetStatusBarColor(new Android.Graphics.Color(ContextCompat.GetColor(activity, colorResId)));
                var flags = (StatusBarVisibility)window.DecorView.SystemUiVisibility;
                if (lightStatusBar)
                    flags |= (StatusBarVisibility)SystemUiFlags.LightStatusBar;
                else
                    flags &= ~(StatusBarVisibility)SystemUiFlags.LightStatusBar;
                window.DecorView.SystemUiVisibility = flags;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Tints the filled stars of a rating bar with the app's star color.
        /// </summary>
        public static void ApplyStarStyle(RatingBar ratingBar)
        {
            if (ratingBar == null)
                return;
            var color = ContextCompat.GetColor(ratingBar.Context, Resource.Color.OrangeTextColor);
            ratingBar.ProgressTintList = ColorStateList.ValueOf(new Android.Graphics.Color(color));
        }
    }
}
