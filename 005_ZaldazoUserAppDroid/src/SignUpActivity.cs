/*
 * Checks the form in a fixed order and stops at the first failure with one localized alert. Login
 * runs only inside the registration's success callback, and only when its Result is true, so a
 * refused registration never signs in. One progress dialog covers both network calls and is
 * dismissed on each of the four ways the chain can end. After login, the user name and id go to
 * app preferences and the current user is set up again from the returned meta.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using ServiceStack;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// The older sign-up, reached after MobileVerificationActivity verified the mobile number
    /// (extras "MobileNumber" and "LocationCountryId", the latter as a string). It registers the
    /// customer with the verified number, signs in with the new password and opens the home tabs.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignUpActivity : BaseActivity
    {
        /// <summary>
        /// Read once in OnCreate and used for both the registration and the login.
        /// </summary>
        string mobileNumber;
        int locationCountryId;

        EditText etFirstName, etLastName, etEmailAddress, etPassword;
        RadioGroup rgGender;
        Button btnSignUp;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SignUpActivityLayout);
            Title = Globalization.LocalizedString("SignUpNavTitle");
            FontHelper.ApplyFontForToolbarTitle(this);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));

            mobileNumber = Intent.GetStringExtra("MobileNumber");
            // The country arrives as a string, and TryParse leaves 0 when the extra is missing or
            // not a number: "12" gives 12, null gives 0, and registration still goes ahead with
            // that value.
            int.TryParse(Intent.GetStringExtra("LocationCountryId"), out locationCountryId);

            etFirstName = FindViewById<EditText>(Resource.Id.etFirstName);
            etLastName = FindViewById<EditText>(Resource.Id.etLastName);
            etEmailAddress = FindViewById<EditText>(Resource.Id.etEmailAddress);
            etPassword = FindViewById<EditText>(Resource.Id.etPassword);
            rgGender = FindViewById<RadioGroup>(Resource.Id.rgGender);
            btnSignUp = FindViewById<Button>(Resource.Id.btnSignUp);

            btnSignUp.Click += (sender, e) => SignUp();

            Analytics.Track("Viewed Sign Up");
        }

        void SignUp()
        {
            // Names and email are trimmed, so a name of only spaces counts as empty; the password
            // is taken as typed, spaces included.
            var firstName = etFirstName.Text?.Trim();
            var lastName = etLastName.Text?.Trim();
            var email = etEmailAddress.Text?.Trim();
            var password = etPassword.Text;

            if (firstName.IsNullOrEmpty() || lastName.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("NameRequired"));
                return;
            }
            // Email is optional: an empty one passes, and a filled one must pass the email check.
            if (!email.IsNullOrEmpty() && !ValidationHelper.checkIsEmailAddress(email))
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("InvalidEmail"));
                return;
            }
            if (password.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("PasswordRequired"));
                return;
            }

            // When no button is selected, gender is null and is sent that way.
            string gender = rgGender.CheckedRadioButtonId == Resource.Id.rbFemale ? "Female"
                : rgGender.CheckedRadioButtonId == Resource.Id.rbMale ? "Male" : null;

            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true, false);
            // The full name joins first and last with one space, so "Jane" and "Doe" give "Jane
            // Doe"; the mobile number is passed twice.
            BLL.RegisterCustomer(mobileNumber, email, password, $"{firstName} {lastName}", firstName, lastName, gender, default(DateTime),
                    AppPreferencesHelper.Get("DeviceToken"), mobileNumber, locationCountryId)
                .Success(registered =>
                {
                    // A reply with Result false is a refusal, not an exception: its status message
                    // is shown and the login is skipped.
                    if (!registered.Result)
                    {
                        dialog?.Dismiss();
                        DialogHelper.ShowErrorAlert(this, registered.ResponseStatus?.Message);
                        return;
                    }

                    Analytics.Track("Signed Up", new Dictionary<string, object> { { "Signup Credentials", "Mobile Number" } });

                    BLL.LoginWithPassword(mobileNumber, password)
                        .Success(q =>
                        {
                            dialog?.Dismiss();
                            AppPreferencesHelper.Put("UserName", q.UserName);
                            // Only the user name and id are kept; the stored password entry is set
                            // to empty.
                            AppPreferencesHelper.Put("UserPassword", string.Empty);
                            AppPreferencesHelper.Put("UserId", q.UserId);
                            // If the login reply has no meta, the current user is initialized
                            // again from the meta it already holds.
                            CurrentUser.Init(q.Meta ?? CurrentUser.Meta);
                            TriggerRefreshUserMeta();
                        })
                        .Error(ex =>
                        {
                            dialog?.Dismiss();
                            DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        });
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }
    }
}
