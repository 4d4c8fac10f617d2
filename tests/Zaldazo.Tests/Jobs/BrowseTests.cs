using Xunit;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    [Collection("App")]
    public class BrowseTests
    {
        readonly Host host;
        public BrowseTests(Host host) => this.host = host;

        // The seeded user signs in with user name and password from the start screen (the device keeps a
        // signed-in user between starts, as a phone does).
        static void SignIn(AppLauncher app)
        {
            if (app.CurrentActivity.GetType().Name == "HomeTabBarActivity") { app.Wait(500); return; }
            app.Tap("btnGetStarted");
            app.Tap("tvSignin");
            app.TypeText("etPassword", "Nora#2024");
            app.TypeText("etUsername", "nora.saleh");
            app.Tap("btnLogin");
            app.Wait(500);
            Assert.Equal("HomeTabBarActivity", app.CurrentActivity.GetType().Name);
        }

        // Tab 0 shows the sections of GetBrowserDataV2 with their cards; a category card opens the
        // category page, and a doctor card there opens the doctor's profile.
        [Fact]
        public void Home_feed_shows_sections_and_a_tap_goes_where_its_click_type_says()
        {
            var app = host.StartApp();
            try
            {
                SignIn(app);
                var home = app.ScreenText();
                Assert.Contains("Specialties", home);
                Assert.Contains("Pediatrics", home);
                Assert.Contains("Top rated doctors", home);
                Assert.Contains("Dr. Omar Fayed", home);

                app.Row("childRecyclerView", 1);
                app.Wait(300);
                Assert.Equal("BrowserCategoryDetailActivity", app.CurrentActivity.GetType().Name);
                Assert.Contains("Dr. Omar Fayed", app.ScreenText());

                app.Row("childRecyclerView", 0);
                app.Wait(300);
                Assert.Equal("DoctorProfileCustomerViewActivity", app.CurrentActivity.GetType().Name);
                Assert.Contains("Dr. Omar Fayed", app.ScreenText());
            }
            finally { app.Kill(); }
        }

        // Tab 1: a popular search runs the search and lists only the seeded doctors it matches.
        [Fact]
        public void Search_tab_lists_the_doctors_matching_a_popular_search()
        {
            var app = host.StartApp();
            try
            {
                SignIn(app);
                app.Row("tabs", 1);
                app.Wait(300);
                Assert.Contains("Popular searches", app.ScreenText());

                app.Row("searchChildRecyclerView", 2);
                app.Wait(500);
                var results = app.ScreenText();
                Assert.Contains("AutoCompleteTextView \"heart\"", results);
                Assert.Contains("Dr. Sami Haddad", results);
                Assert.DoesNotContain("Dr. Omar Fayed", results);
            }
            finally { app.Kill(); }
        }
    }
}
