/*
 * Tests two browse rules: which screen or alert the doctor profile's consult button leads to for a
 * given user and doctor, and how SearchFiltersHelper turns the filter models' state into a search
 * request and a filter count. The consult test signs in, opens the profile by deep link and checks
 * one outcome per row of data. The filter test changes one group of filter models at a time and
 * rebuilds the request after each change, so each step sees the choices of the steps before it.
 */
using System.Linq;
using Xunit;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Tests.AppHost;
using static Zaldazo.Tests.Jobs.BrowseTests;

namespace Zaldazo.Tests.Rules
{
    [Collection("App")]
    public class BrowseRulesTests
    {
        readonly Host host;
        public BrowseRulesTests(Host host) => this.host = host;

        // The consult button decides: a complete profile and a doctor taking consultations go to the product pages with
        // the doctor's consultation product; a doctor not taking them gives the alert; a patient-support doctor (specialty
        // 22) opens a new chat at once; an incomplete profile (Rami has no gender or birth date) gets the edit-profile
        // sheet first.
        [Theory]
        [InlineData("ziad.karam", "Ziad#2024", 101, "ProductRotatorActivity")]
        [InlineData("ziad.karam", "Ziad#2024", 103, "NotAcceptingConsults")]
        [InlineData("ziad.karam", "Ziad#2024", 106, "ConsultationChatActivity")]
        [InlineData("rami.saad", "Rami#2024", 101, "EditProfileBottomSheetFragment")]
        public void Consult_goes_to_the_products_the_alert_a_chat_or_the_profile_sheet(string user, string password, int doctorId, string outcome)
        {
            // Each row signs in again and the finally block closes the app, so a row's session
            // does not carry into the next row.
            var app = SignedIn(host, user, password);
            try
            {
                // The profile is reached by deep link, so each row reaches it the same way
                // whichever doctor id it passes.
                app.Deliver(View("zaldazo://deeplink/doctorprofile/" + doctorId));
                Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                app.Tap("btn_consult");
                // The expected outcome string picks the branch. Two rows name an activity, one
                // names a localized key shown in an alert, and the last names a fragment type.
                if (outcome == "ProductRotatorActivity")
                {
                    Assert.Equal(outcome, Activity(app));
                    Assert.Equal(1, app.CurrentActivity.Intent.GetIntExtra("ProductId", 0));
                }
                else if (outcome == "ConsultationChatActivity")
                {
                    Assert.Equal(outcome, Activity(app));
                    Assert.Contains("\"SubscriberDocId\":106", app.CurrentActivity.Intent.GetStringExtra("ViewModel"));
                }
                else if (outcome == "NotAcceptingConsults")
                {
                    // When the doctor is not taking consultations the profile stays in front, and
                    // only the alert text in the screen dump tells this case apart.
                    Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                    Assert.Contains("\"" + outcome + "\"", app.ScreenText());
                }
                else
                {
                    Assert.Equal("DoctorProfileCustomerViewActivity", Activity(app));
                    // The edit-profile sheet is a fragment over the profile, so it is looked for
                    // among the support fragment manager's fragments, not among activities.
                    var fragments = ((AndroidX.Fragment.App.FragmentActivity)app.CurrentActivity).SupportFragmentManager.Fragments;
                    Assert.Contains(fragments, f => f.GetType().Name == outcome);
                }
            }
            finally { Close(app); }
        }

        // The search request the filter sheet's choices make: the text alone sets no criteria; availability and the
        // photo switch set theirs and count one filter each; a service type other than doctors drops the doctor-only
        // criteria. The sub-specialty filter depends on the specialty filter.
        [Fact]
        public void The_filters_build_the_advanced_search_criteria()
        {
            var app = host.StartApp();
            try
            {
                var filters = SearchFiltersHelper.GetFilters();
                var specialities = (CategoryFilterModel)Filter(filters, SearchFilterOption.Specilities);
                Assert.Same(Filter(filters, SearchFilterOption.Specialty), specialities.DependsOnFilter.Filter);

                var request = SearchFiltersHelper.GetRequestModel("cardio", filters, null, null, out var count);
                Assert.Equal("cardio", request.SearchText);
                Assert.Equal(0, count);
                Assert.Null(request.DoctorAdvancedSearch.Availability);
                Assert.False(request.DoctorAdvancedSearch.DoctorHasPhoto);

                var availability = (CategoryFilterModel)Filter(filters, SearchFilterOption.Availability);
                // The first availability choice is selected. Its Key is a numeric string, which
                // the request carries as a one-element int array.
                var soon = (SelectionFilterModel)availability.SubFilter.Filters.First();
                soon.IsSelected = true;
                ((OnOffFilterModel)Filter(filters, SearchFilterOption.DoctorHasPhoto)).IsOn = true;
                request = SearchFiltersHelper.GetRequestModel("cardio", filters, null, null, out count);
                // Two filters are counted here: availability and the photo switch, one each. The
                // search text alone counted zero.
                Assert.Equal(2, count);
                Assert.Equal(new[] { int.Parse(soon.Key) }, request.DoctorAdvancedSearch.Availability);
                Assert.True(request.DoctorAdvancedSearch.DoctorHasPhoto);

                var type = (CategoryFilterModel)Filter(filters, SearchFilterOption.ServicesType);
                // The service-type choices are replaced by a single selected Labs entry.
                // Availability and the photo switch remain set from the step before.
                type.SubFilter.Filters = new System.Collections.Generic.List<IFilterModel>
                {
                    new SelectionFilterModel { Key = AdvancedSearchResultsLimiter.Labs.ToString(), IsSelected = true }
                };
                request = SearchFiltersHelper.GetRequestModel("cardio", filters, null, null, out count);
                // Only the service type is counted now. The doctor-only criteria that are still
                // set are left out of the request and out of the count.
                Assert.Equal(1, count);
                Assert.Equal(new[] { AdvancedSearchResultsLimiter.Labs }, request.SearchResultsLimiter);
                Assert.Null(request.DoctorAdvancedSearch.Availability);
                Assert.False(request.DoctorAdvancedSearch.DoctorHasPhoto);
            }
            finally { app.Kill(); }
        }

        /// <summary>
        /// Matches a filter by the enum member's name. First throws if no filter has that key.
        /// </summary>
        static IFilterModel Filter(FilterContainer filters, SearchFilterOption option) => filters.Filters.First(f => f.Key == option.ToString());
    }
}
