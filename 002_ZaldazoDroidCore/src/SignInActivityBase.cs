/*
 * Provides a sign-in screen that derived activities extend. OnCreate inflates the layout, caches
 * its views and shows a session-timeout alert when the launching intent asks for one, and OnResume
 * refills the username and password fields from stored preferences. Layout click handlers, exposed
 * through Export, switch the language and recreate the activity, open the sign-up screen, or run
 * the login. Login validates the trimmed fields and calls BLL.LoginWithUserNameAndPassword; on
 * success it stores the user's identifiers, initializes CurrentUser, queues analytics behind a
 * location lookup and moves on. The login button is disabled on entry and re-enabled on each
 * validation or error path.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;
using Com.Appsflyer;
using Java.Interop;
using Java.Lang;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Holds the views found in OnCreate in protected fields so derived classes can reach them, and
    /// keeps the click handlers virtual so derived classes can override them.
    /// </summary>
    public class SignInActivityBase : BaseActivity
    {
        protected Button btnLogin;
        protected EditText etUsername;
        protected EditText etPassword;
        protected TextView tvNotStakeholder;
        protected TextView tvGetOtherApp;
        protected TextView tvSwitchLanguageToEnglish;
        protected TextView tvSwitchLanguageToArabic;
        protected TextView tvSwitchLanguageToTurkish;
        /// <summary>
        /// Not assigned in this class, so a derived class has to set it before SignUpBtn_Clicked
        /// builds its intent.
        /// </summary>
        protected Class SignUpActivityClass;
        protected string AppType;

        public SignInActivityBase()
        {
        }

        public SignInActivityBase(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // SetContentView must run before the FindViewById calls below, because they look up
            // views inside this layout.
            SetContentView(Resource.Layout.signin_activity);
            SupportActionBar.Hide();
            btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            etUsername = FindViewById<EditText>(Resource.Id.etUserName);
            etPassword = FindViewById<EditText>(Resource.Id.etPassword);
            tvNotStakeholder = FindViewById<TextView>(Resource.Id.tvNotStakeholder);
            tvGetOtherApp = FindViewById<TextView>(Resource.Id.tvGetOtherApp);
            tvSwitchLanguageToEnglish = FindViewById<TextView>(Resource.Id.tvSwitchLanguageToEnglish);
            tvSwitchLanguageToArabic = FindViewById<TextView>(Resource.Id.tvSwitchLanguageToArabic);
            tvSwitchLanguageToTurkish = FindViewById<TextView>(Resource.Id.tvSwitchLanguageToTurkish);
            tvSwitchLanguageToArabic.Text = Globalization.LocalizedString("SwitchToArabic");
            tvSwitchLanguageToEnglish.Text = Globalization.LocalizedString("SwitchToEnglish");
            tvSwitchLanguageToTurkish.Text = Globalization.LocalizedString("SwitchToTurkish");
            Analytics.Track("Viewed Login");
            // The timeout alert appears only when the flag is true and a non-empty message came
            // with it; a flag without a message shows nothing.
            var isSessionTimeout = Intent.GetBooleanExtra("isSessionTimeout", false);
            var sessionTimeoutMsg = Intent.GetStringExtra("sessionTimeoutMsg");
            if (isSessionTimeout && !string.IsNullOrEmpty(sessionTimeoutMsg))
            {
                DialogHelper.ShowErrorAlert(this, error: sessionTimeoutMsg);
            }
        }
        [Export("GetOtherApp_Clicked")]
        public virtual void GetOtherApp_Clicked(Android.Views.View v)
        {
            Analytics.Track("Clicked Get Other App");
        }

        /// <summary>
        /// The Export name makes the method callable from Java under that name, which is how a
        /// layout onClick attribute reaches it.
        /// </summary>
        [Export("SwitchLanguageToEnglish_Clicked")]
        public virtual void SwitchLanguageToEnglish_Clicked(Android.Views.View v)
        {
            // The chosen locale is saved, applied to the running app and flagged as changed.
            // Recreate then rebuilds the activity, so OnCreate runs again and reloads the layout
            // and switch labels. The Arabic and Turkish handlers below repeat these steps with
            // their own locale id.
            AppPreferencesHelper.Put("UserOverridenAppleLanguages1", Globalization.EnglishLocaleId);
            Globalization.ActiveLocaleId = Globalization.EnglishLocaleId;
            AppPreferencesHelper.Put("LanguageHasChanged", "true");
            Recreate();
        }

        [Export("SwitchLanguageToArabic_Clicked")]
        public virtual void SwitchLanguageToArabic_Clicked(Android.Views.View v)
        {
            AppPreferencesHelper.Put("UserOverridenAppleLanguages1", Globalization.ArabicLocaleId);
            Globalization.ActiveLocaleId = Globalization.ArabicLocaleId;
            AppPreferencesHelper.Put("LanguageHasChanged", "true");
            Recreate();
        }

        [Export("SwitchLanguageToTurkish_Clicked")]
        public virtual void SwitchLanguageToTurkish_Clicked(Android.Views.View v)
        {
            AppPreferencesHelper.Put("UserOverridenAppleLanguages1", Globalization.TurkishLocaleId);
            Globalization.ActiveLocaleId = Globalization.TurkishLocaleId;
            AppPreferencesHelper.Put("LanguageHasChanged", "true");
            Recreate();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // This runs on every resume, not only on create. The fields are refilled from
            // preferences each time, so any text typed before the activity was paused is replaced.
            GetStoredCredentials();
            // This pairs with OnPause, which clears the same "Login" key, so the suppression lasts
            // only while this screen is in the foreground.
            ApplicationHelper.DisableInAppNotificationFor("Login");
        }
        protected override void OnPause()
        {
            ApplicationHelper.ClearDisabledInAppNotifications("Login");
            base.OnPause();
        }

        private void GetStoredCredentials()
        {
            // Whatever Get returns for each key is written to the fields as is. After a user-app
            // login the stored password is an empty string, so the password field comes back
            // blank.
            string UserName = AppPreferencesHelper.Get("UserName");
            string Password = AppPreferencesHelper.Get("UserPassword");

            etUsername.Text = UserName;
            etPassword.Text = Password;
        }

        public void CheckStoragePermission()
        {
            // On API 33 and later, images and video are covered by separate permissions, so each
            // is checked and requested on its own, both with request code 1. Versions 23 to 32 use
            // the single external storage permission. Below 23, permissions are granted at install
            // time, so nothing is requested.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 33)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.ReadMediaImages) != Android.Content.PM.Permission.Granted)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.ReadMediaImages }, 1);
                }

                if (CheckSelfPermission(Android.Manifest.Permission.ReadMediaVideo) != Android.Content.PM.Permission.Granted)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.ReadMediaVideo }, 1);
                   
                }
            }
            else if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted)
                {
                    AndroidX.Core.App.ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.ReadExternalStorage }, 1);
                }
            }
        }
        
        [Export("SignUpBtn_Clicked")]
        public virtual void SignUpBtn_Clicked(Android.Views.View sender)
        {
            Intent signUpIntent = new Intent(this, SignUpActivityClass);
            StartActivity(signUpIntent);
        }

        [Export("LoginBtn_Clicked")]
        public virtual void LoginBtn_Clicked(Android.Views.View sender)
        {
            // The button stays unclickable until validation fails or the login errors, so a second
            // tap cannot start another login while one is in flight.
            btnLogin.Clickable = false;
            // One alert is created up front and reused: the validation branches and both failure
            // handlers only set its message before showing it.
            AndroidX.AppCompat.App.AlertDialog msg = DialogHelper.CreateAlert(this, alertTitle: Globalization.LocalizedString(Resource.String.Error), alertMessage: null, positiveText: null, negativeText: null);
            msg.SetIcon(Android.Resource.Drawable.IcDialogAlert);

            // Trimming means input of only spaces counts as empty. The trimmed values, not the raw
            // text, are sent to the login call and used for the email check.
            string userName = etUsername.Text.Trim();
            string userPassword = etPassword.Text.Trim();

            bool isValid = true;

            // The username is checked first, so when both fields are empty only the username
            // message appears.
            if (userName.IsNullOrEmpty())
            {
                isValid = false;
                msg.SetMessage(Globalization.LocalizedString(Resource.String.UserNameRequired));
                msg.Show();
            }
            else if (userPassword.IsNullOrEmpty())
            {
                isValid = false;
                msg.SetMessage(Globalization.LocalizedString(Resource.String.PasswordRequired));
                msg.Show();
            }

            if (isValid)
            {
                var dialog = ProgressHud.Show(this, message: Globalization.LocalizedString(Resource.String.SigningIn));
                // Success runs on the UI thread only when the task completes normally, and Error
                // only when it faults, so at most one of them handles a given login.
                BLL.LoginWithUserNameAndPassword(userName, userPassword)
                            .Success(
                                        q =>
                                        {
                                            try
                                            {
                                                ThreadingHelper.ForceEnLocaleOnRunningThread();

                                                AppPreferencesHelper.Put("UserName", q.UserName);
                                                // Only the doctor app reads it back (BLL.GetDoctorLoginAuthCookies).
                                                AppPreferencesHelper.Put("UserPassword", BLL.isUserApp ? string.Empty : userPassword);
                                                AppPreferencesHelper.Put("UserId", q.UserId);

                                                Microsoft.AppCenter.AppCenter.SetUserId(q.UserId);
                                                // When the response carries no Meta, the existing
                                                // CurrentUser.Meta is used here and in the analytics
                                                // calls. In that case the branch below asks for a
                                                // refresh instead of opening the home screen.
                                                CurrentUser.Init(q.Meta ?? CurrentUser.Meta);
                                                AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);

                                                // This is kept as a delegate rather than run now, so
                                                // the user-identifying analytics and the AppsFlyer
                                                // event fire from the location lookup's callbacks.
                                                Action LoginAnalyticsForUU_Action = () =>
                                                {
                                                    Analytics.LoginUser(q.UserId, q.Meta ?? CurrentUser.Meta);
                                                    Analytics.LoginUserPeopleAddOn(q.UserId, q.Meta ?? CurrentUser.Meta);

                                                    // Only whether the user typed an email address or a
                                                    // plain user name is recorded, not the value itself.
                                                    string loginCredentials = ValidationHelper.checkIsEmailAddress(userName) ? "Email" : "User Name";

                                                    Analytics.Track("Logged In", new Dictionary<string, object>
                                                    {
                                                        { "Login Credentials",  loginCredentials }
                                                    });
                                                    // A failure in the AppsFlyer call is logged and
                                                    // swallowed, so it cannot undo or interrupt the
                                                    // analytics calls that already ran.
                                                    try
                                                    {
                                                        /////AppsFlyer Log in Event
                                                        AppsFlyerLib.Instance.LogEvent(this, "af_login", new Dictionary<string, Java.Lang.Object> { { "af_content_type", true }, { "af_customer_user_id", CurrentUser.UserId } });
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        Logger.LogException(ex);
                                                    }
                                                };

                                                // The same action fills four callback positions and
                                                // null fills the other two; which outcomes those
                                                // positions stand for is defined by
                                                // GeoLocationHelper.
                                                GeoLocationHelper.GetUserLocation(this, LoginAnalyticsForUU_Action, LoginAnalyticsForUU_Action, null, null, LoginAnalyticsForUU_Action, LoginAnalyticsForUU_Action);

                                                // When Meta is present, the home screen starts and
                                                // Finish removes sign-in from the back stack, so
                                                // Back does not return to it.
                                                if (q.Meta == null)
                                                {
                                                    TriggerRefreshUserMeta();
                                                }
                                                else
                                                {
                                                    StartActivity(new Intent(this, HomeTabBarActivityClass));
                                                    Finish();
                                                }
                                                // The dialog is dismissed after navigation starts.
                                                // The catch below dismisses it too, so the progress
                                                // dialog does not stay up after an exception in this
                                                // block.
                                                dialog?.Dismiss();
                                            }
                                            catch (System.Exception ex)
                                            {
                                                // Any exception thrown while storing the session or
                                                // navigating is reported through the shared alert,
                                                // and the button becomes clickable again so the user
                                                // can retry.
                                                dialog?.Dismiss();
                                                Logger.LogException(ex);
                                                var errMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                                                msg.SetMessage(errMsg);
                                                msg.Show();
                                                btnLogin.Clickable = true;
                                            }
                                        },
                                        onUiThread: true,
                                        taskOptions: System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion)
                             .Error(
                                        ex =>
                                        {
                                            // A faulted login task ends here: the progress dialog
                                            // closes, the exception becomes a message on the
                                            // shared alert, and the button is re-enabled.
                                            dialog?.Dismiss();
                                            var errMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                                            msg.SetMessage(errMsg);
                                            msg.Show();
                                            btnLogin.Clickable = true;
                                        },
                                        onUiThread: true,
                                        taskOptions: System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
            }
            else
            {
                // Validation failed and the alert is already showing, so the button is released
                // right away.
                btnLogin.Clickable = true;
            }
        }
    }
}
