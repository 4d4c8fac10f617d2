using Android.App;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The app's progress dialog. Show returns the dialog it shows; Dismiss closes the last one shown.
    /// </summary>
    public static class ProgressHud
    {
        static ProgressDialog current;

        public static ProgressDialog Show(Context context, string title = null, string message = null, bool indeterminate = true, bool cancelable = false)
        {
            Dismiss();
            current = ProgressDialog.Show(context, title ?? string.Empty, message ?? string.Empty, indeterminate, cancelable);
            return current;
        }

        public static void Dismiss()
        {
            try
            {
                if (current != null && current.IsShowing)
                    current.Dismiss();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            current = null;
        }
    }
}
