using System;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Rules
{
    /// <summary>The app's own checks on a typed mobile number and email, which decide whether a sign-in call is made.</summary>
    public class SignInRulesTests
    {
        [Theory]
        [InlineData("501234567", true)]
        [InlineData("1234567", true)]          // 7 digits, the shortest taken
        [InlineData("123456", false)]          // too short
        [InlineData("1234567890123456", false)] // 16 digits, too long
        [InlineData("50123456a", false)]       // not only digits
        [InlineData("+966501234567", false)]   // the dial code is chosen apart, never typed
        [InlineData("", false)]
        public void Mobile_number_check(string typed, bool valid)
            => Assert.Equal(valid, ValidationHelper.isValidMobileNumber(typed));

        [Theory]
        [InlineData("nora.saleh@example.org", true)]
        [InlineData("nora.saleh@example.org.", false)] // a trailing dot, which MailAddress alone would take
        [InlineData("Nora <nora@example.org>", false)] // a display name is not an address
        [InlineData("nora.example.org", false)]
        [InlineData("", false)]
        public void Email_check(string typed, bool valid)
            => Assert.Equal(valid, ValidationHelper.checkIsEmailAddress(typed));
    }

    /// <summary>
    /// The branches the server's AuthFlowType answer takes on the mobile screen, and MainActivity's routing from the
    /// stored credentials at start, through the app's own screens.
    /// </summary>
    [Collection("App")]
    public class SignInFlowRulesTests : IDisposable
    {
        readonly Host host;
        public SignInFlowRulesTests(Host host) => this.host = host;

        // Later tests start as a first install (the preferences are there once the app has started).
        bool started;
        public void Dispose() { if (started) AppPreferencesHelper.Put("UserId", ""); }

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        AppLauncher StartSignedOut()
        {
            started = true;
            return Jobs.SignInTests.StartSignedOut(host);
        }

        // "Login" (a known number) marks the number as existing: the code step's help link opens password sign-in by
        // that number (no user-name field); "Register" (a new number) keeps it a help link to the support page.
        [Theory]
        [InlineData("501234567", "LoginActivity")]
        [InlineData(null, "WebViewActivity")]
        public void Code_step_help_link_follows_the_auth_flow_type(string number, string opens)
        {
            number ??= "56" + Random.Shared.Next(1000000, 9999999);
            var app = StartSignedOut();
            try
            {
                app.Tap("btnGetStarted");
                app.TypeText("etMobileNo", number);
                app.Tap("btnSendVerificationPin");
                Assert.NotNull(host.LastCode(number));
                Assert.Equal("MobileValidationStepTwoContainer", Screen.IdName(app, ((Android.Widget.ViewSwitcher)Screen.Find(app, "vsLoginSMS")).CurrentView.Id));
                app.Tap("tvNeedHelp");
                Assert.Equal(opens, Activity(app));
                if (opens == "LoginActivity") Assert.Null(Screen.Find(app, "etUsername"));
            }
            finally { app.Kill(); }
        }

        // A stored user still goes to the walkthrough once when the re-login marker of this configuration is missing
        // (the marker is then written); with it, the stored user's live session opens the home tabs.
        [Fact]
        public void Stored_user_without_the_re_login_marker_goes_to_the_walkthrough_once()
        {
            var app = StartSignedOut();
            try
            {
                app.Tap("btnGetStarted");
                app.TypeText("etMobileNo", "501234567");
                app.Tap("btnSendVerificationPin");
                app.TypeText("pinEntry", host.LastCode("501234567"));
                Assert.Equal("HomeTabBarActivity", Activity(app));
            }
            finally { app.Kill(); }

            AppPreferencesHelper.Put("ForceReLoginSucceeded3", "");
            app = host.StartApp();
            try
            {
                Assert.Equal("ProductOnboardingCarouselActivity", Activity(app));
                Assert.Equal("true", AppPreferencesHelper.Get("ForceReLoginSucceeded3"));
            }
            finally { app.Kill(); }

            app = host.StartApp();
            try { Assert.Equal("HomeTabBarActivity", Activity(app)); }
            finally { app.Kill(); }
        }
    }
}
