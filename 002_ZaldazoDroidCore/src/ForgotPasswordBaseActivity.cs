/*
 * Walks a user through resetting a password on one screen with three containers, only one visible
 * at a time. SendCode sends the user name, OnPinEntered sends the PIN, and SaveNewPassword sends
 * the new password. Each goes through Send, which shows progress and turns a refused or failed
 * call into an alert and null. RequestId and AuthCode carry the server's request id and the PIN
 * from step to step, so the steps must run in order, and the user name field is read again for
 * every step.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Alimuzaffar.Lib.Pin;
using Java.Lang;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Password reset in three steps: the user name asks the server for a code (step One), the
    /// entered PIN is checked (step Two), and the new password is saved (step Second).
    /// </summary>
    [Activity(Label = "ForgotPasswordBaseActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ForgotPasswordBaseActivity : BaseActivity
    {
        protected LinearLayout StepOneContainer, StepTwoContainer, StepThreeContainer;
        protected EditText etUserName, etNewPassword, etConfirmPassword;
        protected PinEntryEditText pinEntry;
        /// <summary>
        /// RequestId is set by the first step's reply and sent with the later ones; AuthCode keeps
        /// the PIN for the final save.
        /// </summary>
        protected string RequestId;
        protected string AuthCode;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.forgot_password_activity);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
            Title = Globalization.LocalizedString("ForgotPassword");

            StepOneContainer = FindViewById<LinearLayout>(Resource.Id.StepOneContainer);
            StepTwoContainer = FindViewById<LinearLayout>(Resource.Id.StepTwoContainer);
            StepThreeContainer = FindViewById<LinearLayout>(Resource.Id.StepThreeContainer);
            etUserName = FindViewById<EditText>(Resource.Id.etUserName);
            etNewPassword = FindViewById<EditText>(Resource.Id.etNewPassword);
            etConfirmPassword = FindViewById<EditText>(Resource.Id.etConfirmPassword);
            pinEntry = FindViewById<PinEntryEditText>(Resource.Id.pinEntry);
            pinEntry.SetOnPinEnteredListener(new PinEnteredListener(this));
            FindViewById<Button>(Resource.Id.btnSendCode).Click += (s, e) => SendCode();
            FindViewById<Button>(Resource.Id.btnResetPassword).Click += (s, e) => SaveNewPassword();
            // The screen always opens on the user name step.
            ShowStep(1);
        }

        /// <summary>
        /// Steps 1 to 3 each show one container; any other number hides all three.
        /// </summary>
        protected void ShowStep(int step)
        {
            StepOneContainer.Visibility = step == 1 ? ViewStates.Visible : ViewStates.Gone;
            StepTwoContainer.Visibility = step == 2 ? ViewStates.Visible : ViewStates.Gone;
            StepThreeContainer.Visibility = step == 3 ? ViewStates.Visible : ViewStates.Gone;
        }

        async void SendCode()
        {
            UIHelpers.HideSoftKeyboard(this);
            var userName = etUserName.Text?.Trim();
            if (string.IsNullOrEmpty(userName))
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("GeneralReqVal"));
                return;
            }
            // A null reply means Send has already shown an error, so the screen stays on step 1.
            var response = await Send(new ResetPasswordRequest { Username = userName, StepNo = PasswordResetStep.One });
            if (response != null)
            {
                RequestId = response.RequestId;
                ShowStep(2);
            }
        }

        /// <summary>
        /// Called by the PIN field when all digits are in.
        /// </summary>
        public async void OnPinEntered(ICharSequence pin)
        {
            AuthCode = pin?.ToString();
            var response = await Send(new ResetPasswordRequest { Username = etUserName.Text?.Trim(), StepNo = PasswordResetStep.Two, AuthCode = AuthCode, RequestId = RequestId });
            if (response != null)
            {
                // A reply without a request id keeps the one from the first step.
                RequestId = response.RequestId ?? RequestId;
                ShowStep(3);
            }
            else
            {
                // A rejected PIN is cleared so the user can type it again, and the screen stays on
                // step 2.
                pinEntry.Text = string.Empty;
            }
        }

        async void SaveNewPassword()
        {
            UIHelpers.HideSoftKeyboard(this);
            var password = etNewPassword.Text;
            // An empty password, or a confirmation that differs, stops here without a server call.
            if (string.IsNullOrEmpty(password) || password != etConfirmPassword.Text)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("PasswordMismatch"));
                return;
            }
            // The final request repeats the user name, PIN and request id from the earlier steps,
            // along with both password fields.
            var response = await Send(new ResetPasswordRequest
            {
                Username = etUserName.Text?.Trim(),
                StepNo = PasswordResetStep.Second,
                AuthCode = AuthCode,
                RequestId = RequestId,
                NewPassword = password,
                NewPasswordConfirmation = etConfirmPassword.Text
            });
            if (response != null)
            {
                // The screen closes from the success alert's callback.
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("PasswordResetSuccess"), null, () => Finish());
            }
        }

        /// <summary>
        /// Sends one step; a refused step or a failure is shown and gives null.
        /// </summary>
        async System.Threading.Tasks.Task<PasswordResetResponse> Send(ResetPasswordRequest request)
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true, false);
            try
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                var response = await BLL.ResetPassword(request);
                dialog?.Dismiss();
                // A reply marked not valid is treated like a failure: its ErrorMsg is shown and
                // callers get null.
                if (response == null || !response.isValid)
                {
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), response?.ErrorMsg);
                    return null;
                }
                return response;
            }
            catch (System.Exception ex)
            {
                // The progress dialog is dismissed on both paths before any alert is shown.
                dialog?.Dismiss();
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                return null;
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // Up behaves like Back.
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
