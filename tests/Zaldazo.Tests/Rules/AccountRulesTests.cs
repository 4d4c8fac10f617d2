using Android.Widget;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Rules
{
    /// <summary>The rules the account jobs rest on: the language rows' early return, the profile's name-pattern check.</summary>
    [Collection("App")]
    public class AccountRulesTests
    {
        const string Layla = "500001501";
        readonly Host host;
        public AccountRulesTests(Host host) => this.host = host;

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        AppLauncher SignInToAccountTab(string number)
        {
            var app = host.StartApp();
            if (Activity(app) != "ProductOnboardingCarouselActivity")
            {
                app.Kill();
                AppPreferencesHelper.Put("UserId", "");
                app = host.StartApp();
            }
            app.Tap("btnGetStarted");
            app.TypeText("etMobileNo", number);
            app.Tap("btnSendVerificationPin");
            app.TypeText("pinEntry", host.LastCode(number));
            app.Row("tabs", 4);
            return app;
        }

        // The active language returns early (the screen is not recreated); another language recreates it.
        [Fact]
        public void Choosing_the_active_language_keeps_the_screen_another_recreates_it()
        {
            var app = SignInToAccountTab(Layla);
            try
            {
                app.Tap("rowSettings");
                var before = app.CurrentActivity;
                app.Tap("englishRow");
                Assert.Same(before, app.CurrentActivity);
                app.Tap("arabicRow");
                Assert.NotSame(before, app.CurrentActivity);
                app.Tap("englishRow");
                Assert.Equal("en", Globalization.ActiveLocaleId);
            }
            finally { app.Kill(); }
        }

        // A last name outside the letters pattern is refused before anything is sent; the screen stays open.
        [Fact]
        public void Profile_refuses_a_last_name_with_digits()
        {
            var app = SignInToAccountTab(Layla);
            try
            {
                app.Tap("rowEditProfile");
                app.TypeText("etLastName", "Hamdan2");
                app.Tap("btnSave");
                Assert.Equal("EditUserProfileActivity", Activity(app));
                Assert.NotNull(app.CurrentDialog);
            }
            finally { app.Kill(); }
        }
    }
}
