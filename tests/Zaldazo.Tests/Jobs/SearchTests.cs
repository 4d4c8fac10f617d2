using Xunit;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    [Collection("App")]
    public class SearchTests
    {
        readonly Host host;
        public SearchTests(Host host) => this.host = host;

        // A common complaint on the home feed opens the search for it, which lists the doctors treating it; the
        // results' "See all" opens the search screen again for the whole section.
        [Fact]
        public void Complaint_card_lists_the_doctors_for_it_and_see_all_opens_the_search()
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

                var first = app.CurrentActivity;
                app.Tap("seeAllButton");
                app.Wait(500);
                Assert.Equal("SearchResultsActivity", BrowseTests.Activity(app));
                Assert.NotSame(first, app.CurrentActivity);
            }
            finally { CheckoutTests.Close(app); }
        }
    }
}
