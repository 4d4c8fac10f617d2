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

                // Najd Health Cover (after the entries for all doctors, no insurance and any insurance): Sami and Omar take
                // it, Lina does not; all doctors again clears the filter.
                app.Tap("menu_insurance_filter");
                app.Row("select_dialog_listview", 4);
                app.Tap("button1");
                var insured = app.ScreenText();
                Assert.Contains("Dr. Sami Haddad", insured);
                Assert.DoesNotContain("Dr. Lina Qasim", insured);
                app.Tap("menu_insurance_filter");
                app.Row("select_dialog_listview", 0);
                app.Tap("button1");
                Assert.Contains("Dr. Lina Qasim", app.ScreenText());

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

        // The home feed's cards open what their click types say: the services the instant consultation's products, the
        // membership and the bank transfer, the health library a web page, the browser, a full-screen video page and a
        // category's doctors (NavigateSLug); the bundle card its consultations; "See all" lists the whole section; a complaint opens the search for it.
        [Fact]
        public void Home_feed_cards_open_their_screens_and_see_all_lists_the_section()
        {
            var app = SignedIn(host, "nadia.fawzi", "Nadia#2024");
            try
            {
                foreach (var (section, card, screen) in new[]
                {
                    ("Services", "Consult a doctor now", "ProductRotatorActivity"),
                    ("Services", "Monthly membership", "ProductMarketingStep2Activity"), ("Services", "Payment", "WireTransferPaymentModalActivity"),
                    ("Health library", "Healthy heart tips", "WebViewActivity"), ("Health library", "Meet our doctors", "AddHttpHeadersCompatWebviewActivity"),
                    ("Videos", "How a video consultation works", "VideoPlayerActivity")
                })
                {
                    TapFeedItem(app, section, card);
                    app.Wait(500);
                    Assert.Equal(screen, Activity(app));
                    for (int i = 0; i < 3 && Activity(app) == screen; i++) app.Back();
                    Assert.Equal("HomeTabBarActivity", Activity(app));
                }

                TapFeedItem(app, "My consultations", "My bundles");
                app.Wait(500);
                Assert.Equal("BundleConsultationDetailActivity", Activity(app));
                Assert.Equal(new[] { "Dr. Sami Haddad", "Dr. Sami Haddad" }, Names(app));
                Assert.DoesNotContain("noResultsImageView", app.ScreenText());
                app.Back();

                TapFeedItem(app, "Health library", "Our website");
                Assert.Contains(app.OutsideIntents, i => i.Action == Intent.ActionView && i.Data.ToString() == "http://127.0.0.1/");

                TapFeedItem(app, "Health library", "Internal Medicine doctors");
                app.Wait(300);
                Assert.Equal("BrowserDynamicRenderActivity", Activity(app));
                Assert.Equal(new[] { "Dr. Sami Haddad", "Dr. Lina Qasim" }, Names(app));
                app.Back();

                app.Tap("seeAllButton");
                app.Wait(300);
                Assert.Equal("BrowserDynamicRenderActivity", Activity(app));
                Assert.Equal(new[] { "Dr. Sami Haddad", "Dr. Lina Qasim", "Dr. Omar Fayed" }, Names(app));
                app.Back();

                TapFeedItem(app, "Common complaints", "heart");
                app.Wait(300);
                Assert.Equal("SearchResultsActivity", Activity(app));
                Assert.Contains("search_src_text AutoCompleteTextView \"heart\"", app.ScreenText());
            }
            finally { Close(app); }
        }

        // Account > Settings > cards lists Reem's two saved cards (seed.json); the second one selected and deleted goes, the first stays.
        [Fact]
        public void Saved_cards_list_both_cards_and_the_second_deleted_leaves_the_first()
        {
            var app = CheckoutTests.SignedIn(host, "500001702");
            try
            {
                app.Row("tabs", 4);
                app.Tap("rowSettings");
                app.Tap("creditCardRow");
                Assert.Equal("EditCreditCardsActivity", Activity(app));
                Assert.Contains("3131", app.ScreenText());
                Assert.Contains("4444", app.ScreenText());
                app.Tap("ListMenuItem");
                app.Tap("select");
                app.Row("listview", 1);
                app.Tap("DeleteMenuItem");
                app.Tap("button1");
                Assert.DoesNotContain("4444", app.ScreenText());
                Assert.Contains("3131", app.ScreenText());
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
                Assert.DoesNotContain("seeAllButton", found); // the answer holds every match
                Assert.DoesNotContain("NoResultsFound", found);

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

                // The experience sheet: seven ranges, each sent as its years (Dr. Sami Haddad 18, Dr. Lina Qasim 9).
                app.Tap("filter_layout");
                app.Tap("nestedFilter_reset");
                app.Row("nested_filters_recycler_view", Rows(app, "nested_filters_recycler_view").IndexOf("ExperinceRange"));
                var ranges = Rows(app, "nested_filters_recycler_view");
                Assert.Equal(new[] { "From1To5", "From6To10", "From11To15", "From16To20", "From21To25", "From26To30", "Above30To50" }, ranges);
                app.Row("nested_filters_recycler_view", ranges.IndexOf("From16To20"));
                app.Tap("applyFilterBtn");
                Assert.Contains("filter_count_txt TextView \"1\"", app.ScreenText());
                Assert.Equal(new[] { "Dr. Sami Haddad" }, Names(app));

                app.TypeText("search_src_text", "zzzz");
                app.PressImeAction("search_src_text");
                var none = app.ScreenText();
                Assert.Contains("llNoResultsContainer", none);
                Assert.Contains("NoResultsFound", none);
                Assert.DoesNotContain("Dr. ", none);
            }
            finally { Close(app); }
        }

        /// <summary>Taps the card with this title in the home feed section with that title (scrolled to, as a finger would).</summary>
        internal static void TapFeedItem(AppLauncher app, string section, string title)
        {
            var feed = (AndroidX.RecyclerView.Widget.RecyclerView)Screen.Find(app, "parentRecyclerView");
            var row = feed.BoundHolders.Select(h => h.ItemView).First(r => app.Views().Any(v => v.Id == "titleTextView" && v.Text.StartsWith("\"" + section) && IsIn(v.View, r)));
            var list = (AndroidX.RecyclerView.Widget.RecyclerView)app.Views().First(v => v.Id == "childRecyclerView" && IsIn(v.View, row)).View;
            list.LayoutChildren();
            var card = list.BoundHolders.Select(h => h.ItemView).First(c => app.Views().Any(v => v.Id == "titleTextView" && v.Text == "\"" + title + "\"" && IsIn(v.View, c)));
            // The finger lands on the card; where the card itself takes no taps, on the first part of it that does.
            var target = card.HasOnClickListeners ? card : Clickables(card).FirstOrDefault() ?? card;
            app.Step(() => target.PerformClick());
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

        static System.Collections.Generic.IEnumerable<Android.Views.View> Clickables(Android.Views.View v) =>
            v.HasOnClickListeners ? new[] { v } : v is Android.Views.ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => Clickables(g.GetChildAt(i))) : Enumerable.Empty<Android.Views.View>();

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
