using System.Linq;
using Android.Content;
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

        internal static string Activity(AppLauncher app) => app.CurrentActivity.GetType().Name;

        /// <summary>
        /// The app started and signed in, in English, with user name and password from the start screen; a sign-in an
        /// earlier test left on the device is cleared first (as Settings > Clear data).
        /// </summary>
        internal static AppLauncher SignedIn(Host host, string userName, string password)
        {
            var app = host.StartApp();
            if (Activity(app) != "ProductOnboardingCarouselActivity")
            {
                Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(app.Application).Edit().Clear().Commit();
                app.Kill();
                app = host.StartApp();
            }
            // The walkthrough's language button: the user reads the app in English.
            Host.PickEnglish(app);
            app.Tap("btnGetStarted");
            app.Tap("tvSignin");
            app.TypeText("etPassword", password);
            app.TypeText("etUsername", userName);
            app.Tap("btnLogin");
            app.Wait(500);
            Assert.Equal("HomeTabBarActivity", Activity(app));
            return app;
        }

        /// <summary>Ends the app and clears its data, so that later tests start as a first install.</summary>
        internal static void Close(AppLauncher app) => CheckoutTests.Close(app);

        internal static Intent View(string uri)
        {
            var view = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
            view.AddCategory(Intent.CategoryBrowsable);
            return view;
        }

        // Tab 0 shows the sections of GetBrowserDataV2 with their cards; the country picker and the insurance picker
        // change what loads; a category card opens the category page, and a doctor card there opens the doctor's profile.
        [Fact]
        public void Home_feed_shows_sections_and_a_tap_goes_where_its_click_type_says()
        {
            var app = SignedIn(host, "nora.saleh", "Nora#2024");
            try
            {
                var home = app.ScreenText();
                Assert.Contains("Specialties", home);
                Assert.Contains("Pediatrics", home);
                Assert.Contains("Top rated doctors", home);
                Assert.Contains("Dr. Omar Fayed", home);

                app.Tap("menu_tenant_flag");
                app.Row("select_dialog_listview", 0);
                app.Tap("button1");
                var saudi = app.ScreenText();
                Assert.Contains("Dr. Lina Qasim", saudi);
                Assert.DoesNotContain("Dr. Maya Nasser", saudi);

                // Najd Health Cover: Sami and Omar take it, Lina does not.
                app.Tap("menu_insurance_filter");
                app.Row("select_dialog_listview", 1);
                app.Tap("button1");
                var insured = app.ScreenText();
                Assert.Contains("Dr. Sami Haddad", insured);
                Assert.DoesNotContain("Dr. Lina Qasim", insured);

                app.Row("childRecyclerView", 1);
                app.Wait(300);
                Assert.Equal("BrowserCategoryDetailActivity", Activity(app));
                Assert.Contains("Dr. Omar Fayed", app.ScreenText());

                app.Row("childRecyclerView", 0);
                app.Wait(300);
                Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                Assert.Contains("Dr. Omar Fayed", app.ScreenText());
            }
            finally { Close(app); }
        }

        // Tab 1: a popular search runs the search and lists only the seeded doctors it matches.
        [Fact]
        public void Search_tab_lists_the_doctors_matching_a_popular_search()
        {
            var app = SignedIn(host, "nora.saleh", "Nora#2024");
            try
            {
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
            finally { Close(app); }
        }

        // The profile (header, availability and the sections of LoadDoctorProfile) of a doctor picked on a category page;
        // favourite adds him, share offers the share sheet, "clinics" opens the past consultations with him, and consult
        // opens the product pages with his consultation product. Ziad (seed.json) starts with no favourites.
        [Fact]
        public void Doctor_profile_loads_and_favourite_share_clinics_and_consult_work()
        {
            var app = SignedIn(host, "ziad.karam", "Ziad#2024");
            try
            {
                app.Row("childRecyclerView", 0);
                app.Row("childRecyclerView", 0);
                Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                var profile = app.ScreenText();
                Assert.Contains("tvName TextView \"Dr. Sami Haddad\"", profile);
                Assert.Contains("tvConsultationFee TextView \"Price: 150 SAR, VAT Included\"", profile);
                Assert.Contains("tvStatusText TextView \"Available", profile);
                Assert.Contains("\"About me\"", profile);
                Assert.Contains("\"Riyadh Heart Clinic, Riyadh\"", profile);
                Assert.Contains("titleTextView TextView \"chest pain\"", profile);
                Assert.Contains("btn_addToFav Button \"AddToFav\"", profile);

                app.Tap("btn_addToFav");
                Assert.Contains("btn_addToFav Button \"RemoveFromFav\"", app.ScreenText());

                app.Tap("share");
                var chooser = Assert.Single(app.OutsideIntents, i => i.Action == Intent.ActionChooser);
                var send = (Intent)chooser.GetParcelableExtra(Intent.ExtraIntent);
                Assert.Equal(Intent.ActionSend, send.Action);
                Assert.Equal("Dr. Sami Haddad", send.GetStringExtra(Intent.ExtraTitle));
                Assert.Contains("/doctors/", send.GetStringExtra(Intent.ExtraText));

                app.Tap("btnFollowUpConsult");
                Assert.Equal("ClinicHomeDialogActivity", Activity(app));
                Assert.Equal(101, app.CurrentActivity.Intent.GetIntExtra("DocId", 0));
                app.Back();

                app.Tap("btn_consult");
                Assert.Equal("ProductRotatorActivity", Activity(app));
                Assert.Equal(1, app.CurrentActivity.Intent.GetIntExtra("ProductId", 0));
                Assert.Equal(101, app.CurrentActivity.Intent.GetIntExtra("ProductSellerId", 0));
            }
            finally { Close(app); }
        }

        // Tab 1: a typed query (the keyboard's search key) lists the matching doctors; a price sort and a language
        // filter change the list; a query nothing matches shows the empty state.
        [Fact]
        public void Typed_search_lists_matches_filters_and_sorting_change_them_and_no_match_is_empty()
        {
            var app = SignedIn(host, "ziad.karam", "Ziad#2024");
            try
            {
                app.Row("tabs", 1);
                app.TypeText("search_src_text", "medicine");
                app.PressImeAction("search_src_text");
                var found = app.ScreenText();
                Assert.Contains("Dr. Sami Haddad", found);
                Assert.Contains("Dr. Lina Qasim", found);
                Assert.DoesNotContain("Dr. Omar Fayed", found);

                app.TypeText("search_src_text", "a");
                app.PressImeAction("search_src_text");
                Assert.Equal("Dr. Sami Haddad", Names(app).First());
                app.Tap("sort_layout");
                app.Row("sort_recycler_view", 2);
                Assert.Equal(new[] { "Dr. Omar Fayed", "Dr. Sami Haddad" }, Names(app));

                app.TypeText("search_src_text", "medicine");
                app.PressImeAction("search_src_text");
                app.Tap("filter_layout");
                app.Row("nested_filters_recycler_view", Rows(app, "nested_filters_recycler_view").IndexOf("Language"));
                app.Row("nested_filters_recycler_view", Rows(app, "nested_filters_recycler_view").IndexOf("French"));
                app.Tap("applyFilterBtn");
                var filtered = app.ScreenText();
                Assert.Contains("filter_count_txt TextView \"1\"", filtered);
                Assert.Contains("Dr. Lina Qasim", filtered);
                Assert.DoesNotContain("Dr. Sami Haddad", filtered);

                app.TypeText("search_src_text", "zzzz");
                app.PressImeAction("search_src_text");
                var none = app.ScreenText();
                Assert.Contains("llNoResultsContainer", none);
                Assert.DoesNotContain("Dr. ", none);
            }
            finally { Close(app); }
        }

        // The doctors a result list shows, in order.
        static string[] Names(AppLauncher app)
            => app.Views().Where(v => v.Id == "titleTextView" && v.Text.StartsWith("\"Dr. ")).Select(v => v.Text.Trim('"')).ToArray();

        // The titles of the rows of the list on top.
        static System.Collections.Generic.List<string> Rows(AppLauncher app, string listId)
        {
            var list = (AndroidX.RecyclerView.Widget.RecyclerView)app.Views().Last(v => v.Id == listId).View;
            return list.BoundHolders.Select(h => string.Concat(app.Views().Where(v => v.View is Android.Widget.TextView t && IsIn(t, h.ItemView)).Take(1).Select(v => v.Text.Trim('"')))).ToList();
        }

        static bool IsIn(Android.Views.View v, Android.Views.View root)
        {
            for (; v != null; v = v.Parent as Android.Views.View) if (v == root) return true;
            return false;
        }

        // The category list a category link opens (DoctorCategoryListActivity, GetDoctorsListings) lists the category's
        // doctors, and a row opens the doctor's profile.
        [Fact]
        public void Category_list_lists_the_category_doctors_and_opens_a_profile()
        {
            var app = SignedIn(host, "nora.saleh", "Nora#2024");
            try
            {
                app.Deliver(View("zaldazo-syrelin://open/browsercategory/1"));
                Assert.Equal("DoctorCategoryListActivity", Activity(app));
                var list = app.ScreenText();
                Assert.Contains("Dr. Sami Haddad", list);
                Assert.Contains("Dr. Lina Qasim", list);
                Assert.DoesNotContain("Dr. Omar Fayed", list);

                app.Row("list", 0);
                Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                Assert.Equal(101, app.CurrentActivity.Intent.GetIntExtra("DocId", 0));
            }
            finally { Close(app); }
        }

        // Account > Favourites lists the user's favourite doctors; removing one on its profile leaves the other.
        // Hana (seed.json) has Sami and Maya as favourites.
        [Fact]
        public void Favourites_list_the_favourite_doctors_and_a_removed_one_goes()
        {
            var app = SignedIn(host, "hana.said", "Hana#2024");
            try
            {
                app.Row("tabs", 4);
                app.Tap("rowFavourites");
                Assert.Equal("UserFavouritesListActivity", Activity(app));
                var favourites = app.ScreenText();
                Assert.Contains("Dr. Sami Haddad", favourites);
                Assert.Contains("Dr. Maya Nasser", favourites);

                app.Row("moreDoctorsSpecialtyList", 0);
                Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                Assert.Contains("btn_addToFav Button \"RemoveFromFav\"", app.ScreenText());
                app.Tap("btn_addToFav");
                Assert.Contains("btn_addToFav Button \"AddToFav\"", app.ScreenText());
                app.Back();
                app.Back();

                app.Tap("rowFavourites");
                favourites = app.ScreenText();
                Assert.DoesNotContain("Dr. Sami Haddad", favourites);
                Assert.Contains("Dr. Maya Nasser", favourites);
            }
            finally { Close(app); }
        }
    }
}
