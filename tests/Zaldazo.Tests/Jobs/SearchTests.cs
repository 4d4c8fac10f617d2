using System.Linq;
using Xunit;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    [Collection("App")]
    public class SearchTests
    {
        readonly Host host;
        public SearchTests(Host host) => this.host = host;

        // A common complaint on the home feed opens the search for it, which lists the doctors treating it.
        [Fact]
        public void Complaint_card_lists_the_doctors_for_it()
        {
            var app = CheckoutTests.SignedIn(host, "500001201");
            try
            {
                BrowseTests.TapFeedItem(app, "Common complaints", "heart");
                app.Wait(500);
                Assert.Equal("SearchResultsActivity", BrowseTests.Activity(app));
                var results = app.ScreenText();
                Assert.Contains("search_src_text AutoCompleteTextView \"heart\"", results);
                Assert.Contains("titleTextView TextView \"Dr. Sami Haddad\"", results);
                Assert.DoesNotContain("Dr. Omar Fayed", results);
            }
            finally { CheckoutTests.Close(app); }
        }

        // The home's search opens the search screen; a typed word's answer shows a preview (2 of its 3 doctors), and
        // its "See all" opens the search screen again with the word in the box and every doctor.
        [Fact]
        public void See_all_of_a_search_answer_shows_the_word_and_every_result()
        {
            var app = CheckoutTests.SignedIn(host, "500001201");
            try
            {
                app.Tap("search_browser");
                app.TypeText("search_src_text", "ed");
                app.PressImeAction("search_src_text");
                Assert.Contains("titleTextView TextView \"Doctors ResultsCountHeader 3\"", app.ScreenText());
                Assert.Equal(2, Doctors(app));

                var first = app.CurrentActivity;
                app.Tap("seeAllButton");
                app.Wait(500);
                Assert.Equal("SearchResultsActivity", BrowseTests.Activity(app));
                Assert.NotSame(first, app.CurrentActivity);
                Assert.Contains("search_src_text AutoCompleteTextView \"ed\"", app.ScreenText());
                Assert.Equal(3, Doctors(app));
            }
            finally { CheckoutTests.Close(app); }
        }

        static int Doctors(Zaldazo.Launcher.AppLauncher app) => app.Views().Count(v => v.Id == "titleTextView" && v.Text.StartsWith("\"Dr. "));
    }
}
