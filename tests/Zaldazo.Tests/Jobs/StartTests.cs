using Xunit;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    [Collection("App")]
    public class StartTests
    {
        readonly Host host;
        public StartTests(Host host) => this.host = host;

        // With no stored user the start goes through the splash to the walkthrough.
        [Fact]
        public void First_start_shows_the_walkthrough()
        {
            var app = host.StartApp();
            if (app.CurrentActivity.GetType().Name == "HomeTabBarActivity")
            {
                // A user stored by an earlier test in this process: dropped, as a sign-out does.
                app.Kill();
                Zaldazo.Droid.Core.AppPreferencesHelper.Put("UserId", "");
                app = host.StartApp();
            }
            try
            {
                Assert.Equal("ProductOnboardingCarouselActivity", app.CurrentActivity.GetType().Name);
                Assert.NotEqual("", ((Android.Widget.TextView)Zaldazo.Launcher.Screen.Find(app, "labTitle")).Text);
                app.Tap("btnGetStarted");
                Assert.Equal("UserMobileVerificationActivity", app.CurrentActivity.GetType().Name);
            }
            finally { app.Kill(); }
        }
    }
}
