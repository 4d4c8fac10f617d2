/*
 * Drives the app's sign-in and sign-up screens end to end through AppLauncher against the shared
 * back end, checking the current activity's type name and the values the app writes through
 * AppPreferencesHelper, above all UserId. Every test begins with StartSignedOut, which makes sure
 * the walkthrough is showing by blanking a stored UserId and restarting when an earlier run left a
 * user signed in; the started flag then lets Dispose blank UserId again afterwards. Texted codes
 * are read back with host.LastCode, so the helpers SendCode, SignUp and FinishResetByMobile must
 * run in screen order: a code is read only after the app has sent it. Sign-up tests use a fresh
 * random number so accounts left by earlier runs never clash with them.
 */
using System;
using System.Net.Http;
using Android.Views;
using Android.Widget;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    /// <summary>
    /// The walkthrough, sign-in and sign-up by mobile number and one-time code, password sign-in, finishing sign-up,
    /// password reset and the second start, each through the app's own screens against the back end's seeded data.
    /// </summary>
    [Collection("App")]
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// A seeded user reached both by mobile code and by password; the mobile sign-in test
        /// expects this number to store UserId "501".
        /// </summary>
        const string Nora = "501234567", NoraPassword = "Nora#2024";
        readonly Host host;
        public SignInTests(Host host) => this.host = host;

        // Later tests start as a first install (the preferences are there once the app has started).
        bool started;
        /// <summary>
        /// xUnit disposes the class instance after each test, so this runs once per test; tests
        /// that never reached the instance StartSignedOut skip it.
        /// </summary>
        public void Dispose() { if (started) AppPreferencesHelper.Put("UserId", ""); }

        /// <summary>
        /// Null when no activity is current, so an Assert.Equal against a name fails instead of
        /// throwing.
        /// </summary>
        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;
        /// <summary>
        /// Null when the id is not found or the view is not a TextView.
        /// </summary>
        static TextView Field(AppLauncher app, string id) => Screen.Find(app, id) as TextView;

        // The sign-up's "complete profile" sheet: first and last name, the second gender, the birth date picked and confirmed.
        static void CompleteProfile(AppLauncher app, string first, string last, string birthDate)
        {
            // Leaves the sheet open; the caller decides whether to tap btnProceed to save.
            app.Tap("btnCompleteProfile");
            app.TypeText("etfirstname", first);
            app.TypeText("etlastname", last);
            // Row 1 is the spinner's second entry.
            app.Row("spinnerGender", 1);
            app.Tap("tvEditProfileDOB");
            // The date is typed as year-month-day; the field then shows day/month/year, e.g.
            // 1990-05-14 is read back at 576 as 14/05/1990.
            app.TypeText("datePicker", birthDate);
            // button1 is the dialog's positive button, which confirms the picked date.
            app.Tap("button1");
        }

        // A number of its own for each test that signs up, so the shared back end's data does not decide the order.
        static string NewNumber() => "55" + Random.Shared.Next(1000000, 9999999);

        // The app as a user finds it before signing in: no stored user (what a sign-in left is dropped, as a sign-out does).
        AppLauncher StartSignedOut()
        {
            // Set before the app starts, so Dispose still clears UserId if the start or its
            // assertion fails.
            started = true;
            return StartSignedOut(host);
        }

        /// <summary>
        /// Shared with other test classes; this overload does not set started, so callers clean up
        /// themselves.
        /// </summary>
        internal static AppLauncher StartSignedOut(Host host)
        {
            var app = host.StartApp();
            // A stored UserId takes the first start past the walkthrough; in that case there is
            // one retry with UserId blanked, and the assertion below fails if the second start
            // still misses the walkthrough.
            if (Activity(app) != "ProductOnboardingCarouselActivity")
            {
                // The app is killed before the preference is changed, so the next start reads the
                // blank UserId from the file.
                app.Kill();
                AppPreferencesHelper.Put("UserId", "");
                app = host.StartApp();
            }
            Assert.Equal("ProductOnboardingCarouselActivity", Activity(app));
            Host.PickEnglish(app);
            return app;
        }

        // Walkthrough → mobile sign-in → code sent for a number (the default country, Saudi Arabia).
        void SendCode(AppLauncher app, string number)
        {
            // Callers assert where this lands: the code step for a number that gets codes,
            // LoginActivity for one without (494), or the same step with an error for a malformed
            // number (761).
            app.Tap("btnGetStarted");
            Assert.Equal("UserMobileVerificationActivity", Activity(app));
            app.TypeText("etMobileNo", number);
            app.Tap("btnSendVerificationPin");
        }

        [Fact]
        public void Walkthrough_language_toggle_stores_the_choice_and_restarts_then_get_started_opens_mobile_sign_in()
        {
            var app = StartSignedOut();
            try
            {
                // Kept so the test can show the toggle restarts the activity: the new instance
                // must differ (463).
                var before = app.CurrentActivity;
                // The expected stored language is worked out from the starting one, e.g. starting
                // in Arabic the toggle must store "en" and flip isArabic to false.
                var wasArabic = Globalization.isArabic;
                app.Tap("btnChangeLanguage");
                Assert.Equal(wasArabic ? "en" : "ar", AppPreferencesHelper.Get("UserOverridenAppleLanguages1"));
                Assert.NotEqual(wasArabic, Globalization.isArabic);
                Assert.Equal("ProductOnboardingCarouselActivity", Activity(app));
                Assert.NotSame(before, app.CurrentActivity);
                // Toggled back so the stored language ends as it began.
                app.Tap("btnChangeLanguage");
                Assert.Equal(wasArabic ? "ar" : "en", AppPreferencesHelper.Get("UserOverridenAppleLanguages1"));
                app.Tap("btnGetStarted");
                Assert.Equal("UserMobileVerificationActivity", Activity(app));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Known_number_with_the_texted_code_signs_in_to_the_home_tabs()
        {
            var app = StartSignedOut();
            try
            {
                SendCode(app, Nora);
                Assert.Equal("UserMobileVerificationActivity", Activity(app));
                // Read after SendCode, so LastCode returns the code just sent for this number.
                app.TypeText("pinEntry", host.LastCode(Nora));
                Assert.Equal("HomeTabBarActivity", Activity(app));
                Assert.Equal("501", AppPreferencesHelper.Get("UserId"));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Known_number_of_a_user_without_codes_goes_to_password_sign_in_by_that_number()
        {
            var app = StartSignedOut();
            try
            {
                // This seeded number has no codes: the app sends none (LastCode stays null) and
                // goes straight to password sign-in with the number filled in.
                SendCode(app, "500000591");
                Assert.Equal("LoginActivity", Activity(app));
                Assert.Null(host.LastCode("500000591"));
                app.TypeText("etPassword", "Sami#2024");
                app.Tap("btnLogin");
                Assert.Equal("HomeTabBarActivity", Activity(app));
                Assert.Equal("591", AppPreferencesHelper.Get("UserId"));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Country_code_sheet_picks_the_dial_code_the_code_is_sent_with()
        {
            var app = StartSignedOut();
            try
            {
                app.Tap("btnGetStarted");
                // The default country's dial code before any pick.
                Assert.Equal("+966", Field(app, "tvAreaCode").Text);
                app.Tap("tvAreaCode");
                app.TypeText("country_code_search", "Egypt");
                app.Row("country_code_listview", 0);
                Assert.Equal("+20", Field(app, "tvAreaCode").Text);
                app.TypeText("etMobileNo", "1001234567");
                app.Tap("btnSendVerificationPin");
                // The code is looked up under the picked dial code's digits followed by the typed
                // number, "20" + "1001234567", which shows the pick went with the request.
                Assert.NotNull(host.LastCode("201001234567"));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Wrong_code_shows_the_error_and_stays_on_the_code_step()
        {
            var app = StartSignedOut();
            try
            {
                SendCode(app, Nora);
                // Picks a code that cannot match: "1111" if the real code is "0000", else "0000".
                var wrong = host.LastCode(Nora) == "0000" ? "1111" : "0000";
                app.TypeText("pinEntry", wrong);
                Assert.Equal("UserMobileVerificationActivity", Activity(app));
                var message = Field(app, "tvvalidationmessage");
                Assert.Equal(ViewStates.Visible, message.Visibility);
                Assert.False(string.IsNullOrEmpty(message.Text));
                // A failed code stores no user.
                Assert.True(string.IsNullOrEmpty(AppPreferencesHelper.Get("UserId")));
            }
            finally { app.Kill(); }
        }

        // A new number's code, email and password, up to the account-created screen.
        void SignUp(AppLauncher app, string number)
        {
            // The email is made from the number, so each sign-up uses its own address.
            SendCode(app, number);
            app.TypeText("pinEntry", host.LastCode(number));
            Assert.Equal("EmailAddressSetupActivity", Activity(app));
            app.TypeText("etEmailAddress", "user" + number + "@example.org");
            app.Tap("btnContinue");
            app.TypeText("etPassword", "Secret#123");
            app.Tap("btnCompleteSignup");
            // Callers continue from here with btnGetStarted or btnCompleteProfile.
            Assert.Equal("AccountCreatedSuccessfullyActivity", Activity(app));
        }

        [Fact]
        public void New_number_signs_up_with_code_email_and_password_to_the_home_tabs()
        {
            var app = StartSignedOut();
            try
            {
                // NewNumber gives nine digits, "55" followed by 1000000 to 9999998, since
                // Random.Next excludes its upper bound.
                SignUp(app, NewNumber());
                app.Tap("btnGetStarted");
                Assert.Equal("HomeTabBarActivity", Activity(app));
                Assert.False(string.IsNullOrEmpty(AppPreferencesHelper.Get("UserId")));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Complete_profile_after_sign_up_saves_name_gender_and_birth_date_and_loads_them_again()
        {
            var app = StartSignedOut();
            try
            {
                SignUp(app, NewNumber());
                // Names are typed in lower case; the sheet later shows them with a capital first
                // letter (582).
                CompleteProfile(app, "lina", "haddad", "1990-05-14");
                Assert.Equal("14/05/1990", Field(app, "tvEditProfileDOB").Text);
                app.Tap("btnProceed");
                // btnProceed gone means the sheet has closed after saving.
                Assert.Null(Screen.Find(app, "btnProceed"));

                // Opened again, the sheet loads what was saved from the back end.
                app.Tap("btnCompleteProfile");
                Assert.Equal("Lina", Field(app, "etfirstname").Text);
                Assert.Equal("Haddad", Field(app, "etlastname").Text);
                Assert.Equal("14/05/1990", Field(app, "tvEditProfileDOB").Text);
            }
            finally { app.Kill(); }
        }

        // The second start: the app's stored user and language (its preferences file) and the back end's session take a
        // signed-up user past the walkthrough. The launcher keeps this process, and with it the app's statics: the test puts
        // Globalization.ActiveLocaleId back as declared (""), as a new process begins; Kill makes the preferences be read
        // again from their file.
        [Fact]
        public void Second_start_after_sign_up_opens_the_home_tabs_for_that_user_in_the_language_chosen_in_settings()
        {
            var app = StartSignedOut();
            try
            {
                // Switches the walkthrough away from English, so the English choice made later in
                // settings is what the restart must bring back.
                app.Tap("btnChangeLanguage");
                Assert.False(Globalization.isEnglish);
                var number = NewNumber();
                SignUp(app, number);
                CompleteProfile(app, "salim", "karam", "1988-02-11");
                app.Tap("btnProceed");
                app.Tap("btnGetStarted");
                // Tab 4 is the fifth tab, which holds the settings row.
                app.Row("tabs", 4);
                app.Tap("rowSettings");
                app.Tap("englishRow");
                app.Kill();
                Globalization.ActiveLocaleId = "";

                app = host.StartApp();
                Assert.Equal("HomeTabBarActivity", Activity(app));
                Assert.True(Globalization.isEnglish);
                app.Row("tabs", 4);
                // The stored mobile is shown with the default dial code in front of the number
                // signed up with.
                Assert.Equal("+966" + number, Field(app, "tvUserMobile").Text);
                app.Tap("rowEditProfile");
                Assert.Equal("Salim", Field(app, "etFirstName").Text);
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Password_sign_in_refuses_a_wrong_password_then_signs_in_by_user_name()
        {
            var app = StartSignedOut();
            try
            {
                app.Tap("btnGetStarted");
                app.Tap("tvSignin");
                Assert.Equal("LoginActivity", Activity(app));
                // A round trip from password sign-in to the mobile screen and back before the
                // wrong password is tried.
                app.Tap("tvDonthaveaccount");
                Assert.Equal("UserMobileVerificationActivity", Activity(app));
                app.Tap("tvSignin");
                Assert.Equal("LoginActivity", Activity(app));
                app.TypeText("etUsername", "nora.saleh");
                app.TypeText("etPassword", "not-her-password");
                app.Tap("btnLogin");
                Assert.Equal("LoginActivity", Activity(app));
                // A refused password shows a dialog; button1 closes it before the password is
                // typed again.
                Assert.NotNull(app.CurrentDialog);
                Assert.True(string.IsNullOrEmpty(AppPreferencesHelper.Get("UserId")));
                app.Tap("button1");
                app.TypeText("etPassword", NoraPassword);
                app.Tap("btnLogin");
                Assert.Equal("HomeTabBarActivity", Activity(app));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Password_reset_by_email_takes_the_new_password_and_refuses_the_old()
        {
            var app = StartSignedOut();
            try
            {
                app.Tap("btnGetStarted");
                app.Tap("tvSignin");
                app.Tap("tvResetPassword");
                Assert.Equal("ResetPasswordActivity", Activity(app));
                app.TypeText("etInput", "reem.nasser@example.org");
                app.Tap("btnSendVerificationCode");
                // The email's account gets its code under its mobile number, so LastCode is asked
                // for that number.
                app.TypeText("txt_pin_entry", host.LastCode("500000590"));
                Assert.Equal("EmailAddressSetupActivity", Activity(app));
                app.TypeText("etPassword", "Reem#Renewed1");
                app.Tap("btnCompleteSignup");
                Assert.Equal("AccountCreatedSuccessfullyActivity", Activity(app));
                app.Tap("btnGetStarted");
                // After a reset started by email the account-created screen leads to password
                // sign-in, while after one finished by mobile it leads to the mobile screen (692).
                Assert.Equal("LoginActivity", Activity(app));

                app.TypeText("etUsername", "reem.nasser");
                app.TypeText("etPassword", "Reem#2024");
                app.Tap("btnLogin");
                // The old password is refused with a dialog.
                Assert.NotNull(app.CurrentDialog);
                app.Tap("button1");
                app.TypeText("etPassword", "Reem#Renewed1");
                app.Tap("btnLogin");
                Assert.Equal("HomeTabBarActivity", Activity(app));
            }
            finally { app.Kill(); }
        }

        // The reset's second and third steps (the texted code, the new password), then sign-in from the mobile screen:
        // the old password is refused and the new one signs in.
        void FinishResetByMobile(AppLauncher app, string mobile, string userName, string oldPassword, string newPassword)
        {
            // Expects the reset sheet to have sent a code to this mobile; the same
            // EmailAddressSetupActivity sets the new password.
            app.TypeText("txt_pin_entry", host.LastCode(mobile));
            Assert.Equal("EmailAddressSetupActivity", Activity(app));
            app.TypeText("etPassword", newPassword);
            app.Tap("btnCompleteSignup");
            Assert.Equal("AccountCreatedSuccessfullyActivity", Activity(app));
            app.Tap("btnGetStarted");
            Assert.Equal("UserMobileVerificationActivity", Activity(app));

            // From the mobile screen, tvSignin opens password sign-in, where the old password must
            // fail before the new one succeeds.
            app.Tap("tvSignin");
            app.TypeText("etUsername", userName);
            app.TypeText("etPassword", oldPassword);
            app.Tap("btnLogin");
            Assert.NotNull(app.CurrentDialog);
            app.Tap("button1");
            app.TypeText("etPassword", newPassword);
            app.Tap("btnLogin");
            Assert.Equal("HomeTabBarActivity", Activity(app));
        }

        [Fact]
        public void Password_reset_by_user_name_with_mobile_picked_on_the_sheet_takes_the_new_password()
        {
            var app = StartSignedOut();
            try
            {
                app.Tap("btnGetStarted");
                app.Tap("tvSignin");
                app.Tap("tvResetPassword");
                app.TypeText("etInput", "maha.zaki");
                app.Tap("btnSendVerificationCode");
                // With no contact method picked, the sheet shows a dialog and sends nothing.
                app.Tap("btnpickup");
                Assert.NotNull(app.CurrentDialog);   // nothing picked yet: the sheet asks for a choice
                app.Tap("button1");
                // Picks the mobile as the method, so the code goes to this user's number used at
                // 721.
                app.Tap("mobilenumberById");
                app.Tap("btnpickup");
                FinishResetByMobile(app, "500000593", "maha.zaki", "Maha#2024", "Maha#Renewed1");
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Second_start_goes_to_the_home_tabs_until_the_back_end_forgets_the_session()
        {
            var app = StartSignedOut();
            try
            {
                SendCode(app, Nora);
                app.TypeText("pinEntry", host.LastCode(Nora));
                Assert.Equal("HomeTabBarActivity", Activity(app));
            }
            finally { app.Kill(); }

            // A fresh start with the stored user and cookie skips the walkthrough.
            app = host.StartApp();
            try { Assert.Equal("HomeTabBarActivity", Activity(app)); }
            finally { app.Kill(); }

            // The session ends on the back end (signed out elsewhere): the stored user no longer gets in.
            using (var http = new HttpClient())
            {
                // Ends the stored session on the back end with the cookie the app saved;
                // EnsureSuccessStatusCode throws on a non-success reply, so the test fails here
                // rather than at the final assertion.
                var logout = new HttpRequestMessage(HttpMethod.Post, Environment.GetEnvironmentVariable("ZALDAZO_BACKEND_URL") + "/auth/logout")
                { Content = new StringContent("{}", System.Text.Encoding.UTF8, "application/json") };
                logout.Headers.Add("Cookie", AppPreferencesHelper.Get("CookiesValue"));
                http.Send(logout).EnsureSuccessStatusCode();
            }
            // The same stored user now lands on the walkthrough, as the back end no longer knows
            // the session.
            app = host.StartApp();
            try { Assert.Equal("ProductOnboardingCarouselActivity", Activity(app)); }
            finally { app.Kill(); }
        }

        [Fact]
        public void A_malformed_number_is_refused_on_the_screen()
        {
            var app = StartSignedOut();
            try
            {
                SendCode(app, "12ab");
                Assert.Equal("UserMobileVerificationActivity", Activity(app));
                Assert.Equal(ViewStates.Visible, Field(app, "tvmessage").Visibility);
                // The switcher still shows the first step's container, so the number never moved
                // the screen on to code entry.
                Assert.Equal("mobileValidationStepOneContainer", Screen.IdName(app, ((ViewSwitcher)Screen.Find(app, "vsLoginSMS")).CurrentView.Id));
            }
            finally { app.Kill(); }
        }
    }
}
