using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using Xunit;
using Zaldazo.Backend.StandIn;
using Zaldazo.Tests.AppHost;
using static Zaldazo.Tests.Jobs.CheckoutTests;

namespace Zaldazo.Tests.Jobs
{
    [Collection("App")]
    public class ContactCenterTests
    {
        readonly Host host;
        public ContactCenterTests(Host host) => this.host = host;

        /// <summary>The back end's test-only contact-centre route: sets its task time-out when given; answers the entry and the stored requests.</summary>
        static TestContactCenterResponse ContactCenter(int? taskTimeoutInSeconds = null)
        {
            using var http = new HttpClient();
            var body = new StringContent("{\"TaskTimeoutInSeconds\":" + (taskTimeoutInSeconds?.ToString() ?? "null") + "}", Encoding.UTF8, "application/json");
            var answer = http.PostAsync(Environment.GetEnvironmentVariable("ZALDAZO_BACKEND_URL") + "/test-only/contact-center", body).GetAwaiter().GetResult();
            return System.Text.Json.JsonSerializer.Deserialize<TestContactCenterResponse>(answer.EnsureSuccessStatusCode().Content.ReadAsStringAsync().GetAwaiter().GetResult());
        }

        static ContactCenterRequest LastRequestOf(int userId) => ContactCenter().Requests.Last(r => r.UserId == userId);

        // Hala (1207) is no member: the feed's "Consult a doctor now" shows the product pages, then the request screen. An
        // empty brief is refused; with one, Submit goes to checkout, paid from credit (an alert titled Thanks), and back on
        // the request screen the request waits, stored with the order item. Cancel closes the screen and the request is cancelled.
        [Fact]
        public void Prepaid_instant_consultation_is_requested_from_the_feed_and_cancelled()
        {
            var app = SignedIn(host, "500001207");
            try
            {
                app.Row("childRecyclerView#4", 0);
                Assert.Equal("ProductRotatorActivity", app.CurrentActivity.GetType().Name);
                app.Tap("button_next");
                Assert.Equal("ContactCenterRequestActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal("\"Submit\"", Text(app, "btnSubmitRequest"));

                app.Tap("btnSubmitRequest");
                Assert.Contains("MustEnterCaseBrief", app.ScreenText());
                app.Tap("button1");

                app.TypeText("etCaseBrief", "Headache and dizziness for two days");
                app.Tap("btnSubmitRequest");
                Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
                PayFromCredit(app);
                Assert.Contains("Thanks", app.ScreenText());
                app.Tap("button1");

                Assert.Equal("ContactCenterRequestActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal("\"ContactCenterRequestWaiting\"", Text(app, "tvRequestStatus"));
                var request = LastRequestOf(1207);
                Assert.Equal(("Waiting", true, "Headache and dizziness for two days"), (request.State, request.PrePaid, request.CaseBriefDescription));
                Assert.NotNull(request.OrderItemId);

                app.Tap("btnCancelRequest");
                Assert.NotEqual("ContactCenterRequestActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal("Cancelled", LastRequestOf(1207).State);
            }
            finally { Close(app); }
        }

        // A member's (Tariq, 1208) request that no doctor takes within the contact centre's task time-out (here made 1 s in
        // the store) shows as timed out, with nothing left to cancel, and the back end has it timed out.
        [Fact]
        public void A_request_no_doctor_takes_within_the_time_out_times_out()
        {
            var seeded = ContactCenter().ContactCenter.TaskTimeoutInSeconds;
            ContactCenter(1);
            var app = SignedIn(host, "500001208");
            try
            {
                app.Row("childRecyclerView#4", 0);
                app.TypeText("etCaseBrief", "Back pain after lifting a box");
                app.Tap("btnSubmitRequest");
                Assert.Equal("\"ContactCenterRequestWaiting\"", Text(app, "tvRequestStatus"));
                for (int i = 0; i < 30 && Text(app, "tvRequestStatus") != "\"ContactCenterRequestTimedOut\""; i++) { System.Threading.Thread.Sleep(100); app.Wait(100); }
                Assert.Equal("\"ContactCenterRequestTimedOut\"", Text(app, "tvRequestStatus"));
                Assert.DoesNotContain(app.Views(), v => v.Id == "btnCancelRequest");
                Assert.Equal(("TimedOut", false), (LastRequestOf(1208).State, LastRequestOf(1208).PrePaid));
            }
            finally { Close(app); ContactCenter(seeded); }
        }
    }
}
