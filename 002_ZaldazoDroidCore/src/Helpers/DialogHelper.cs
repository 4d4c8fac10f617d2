using System;
using Android.App;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Alert, confirm and busy dialogs shared by every screen. Each Show* call builds the dialog,
    /// shows it and returns it; the callbacks run when the matching button is pressed.
    /// </summary>
    public static class DialogHelper
    {
        public static Android.App.AlertDialog ShowAlert(Context context, string title, string message = null, Action onOk = null)
        {
            var builder = new Android.App.AlertDialog.Builder(context);
            if (!string.IsNullOrEmpty(title))
                builder.SetTitle(title);
            if (!string.IsNullOrEmpty(message))
                builder.SetMessage(message);
            builder.SetCancelable(false);
            builder.SetPositiveButton(Android.Resource.String.Ok, (s, e) => onOk?.Invoke());
            var dialog = builder.Create();
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// An error alert with the localized "Error" title and the generic error text.
        /// </summary>
        public static Android.App.AlertDialog ShowErrorAlert(Context context)
        {
            return ShowErrorAlert(context, Globalization.LocalizedString("Error"), Globalization.LocalizedString("GenericErrorMsg"));
        }

        public static Android.App.AlertDialog ShowErrorAlert(Context context, string error)
        {
            return ShowErrorAlert(context, Globalization.LocalizedString("Error"), error);
        }

        /// <summary>
        /// message is the alert's title line, error the error text under it.
        /// </summary>
        public static Android.App.AlertDialog ShowErrorAlert(Context context, string message, string error)
        {
            return ShowAlert(context, message, error);
        }

        public static Android.App.AlertDialog ShowErrorAlertOkCancel(Context context, string title, string message, string okText, Action onOk)
        {
            return ShowDialogAlert(context, title, message, okText, onOk);
        }

        /// <summary>
        /// OK runs onConfirm, Cancel runs onCancel. confirmText replaces the OK label when given.
        /// </summary>
        public static Android.App.AlertDialog ShowConfirmDialog(Context context, string title, string message, Action onConfirm, Action onCancel = null, string confirmText = null)
        {
            var builder = new Android.App.AlertDialog.Builder(context);
            if (!string.IsNullOrEmpty(title))
                builder.SetTitle(title);
            if (!string.IsNullOrEmpty(message))
                builder.SetMessage(message);
            builder.SetCancelable(false);
            if (string.IsNullOrEmpty(confirmText))
                builder.SetPositiveButton(Android.Resource.String.Ok, (s, e) => onConfirm?.Invoke());
            else
                builder.SetPositiveButton(confirmText, (s, e) => onConfirm?.Invoke());
            builder.SetNegativeButton(Android.Resource.String.Cancel, (s, e) => onCancel?.Invoke());
            var dialog = builder.Create();
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// A confirm dialog whose positive button reads positiveText.
        /// </summary>
        public static Android.App.AlertDialog ShowDialogAlert(Context context, string title, string message, string positiveText, Action onPositive)
        {
            return ShowConfirmDialog(context, title, message, onPositive, null, positiveText);
        }

        /// <summary>
        /// Builds an alert with an OK button without showing it; callers set the message and call Show().
        /// </summary>
        public static AndroidX.AppCompat.App.AlertDialog CreateAlert(Context context, string title = null, string message = null)
        {
            return CreateAlert(context, title, message, null, null);
        }

        public static AndroidX.AppCompat.App.AlertDialog CreateAlert(Context context, string alertTitle, string alertMessage, string positiveText, string negativeText)
        {
            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(context);
            builder.SetTitle(alertTitle ?? string.Empty);
            builder.SetMessage(alertMessage ?? string.Empty);
            if (string.IsNullOrEmpty(positiveText))
                builder.SetPositiveButton(Android.Resource.String.Ok, (s, e) => { });
            else
                builder.SetPositiveButton(positiveText, (s, e) => { });
            if (!string.IsNullOrEmpty(negativeText))
                builder.SetNegativeButton(negativeText, (s, e) => { });
            return builder.Create();
        }
    }
}
