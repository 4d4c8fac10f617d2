using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Java.Interop;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Libraries
{
    /// <summary>
    /// The library parts as the app uses them: the country picker (001) behind mobile sign-in's country-code sheet,
    /// the SyreLin Firebase module (009) on a new push token, the sticky headers (015) of the consultation details,
    /// and the install referrer library's README example (007).
    /// </summary>
    [Collection("App")]
    public class LibraryTests
    {
        readonly Host host;
        public LibraryTests(Host host) => this.host = host;

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        [Fact]
        public void Country_code_sheet_filters_the_countries_as_typed_and_the_picked_dial_code_reaches_the_number_field()
        {
            var app = host.StartApp();
            if (Activity(app) != "ProductOnboardingCarouselActivity")
            {
                app.Kill();
                AppPreferencesHelper.Put("UserId", "");
                app = host.StartApp();
            }
            try
            {
                app.Tap("btnGetStarted");
                Assert.Equal("UserMobileVerificationActivity", Activity(app));
                Assert.Equal("+966", ((TextView)Screen.Find(app, "tvAreaCode")).Text);

                app.Tap("tvAreaCode");
                var list = (ListView)Screen.Find(app, "country_code_listview");
                Assert.True(list.Adapter.Count > 200);

                app.TypeText("country_code_search", "EGY");
                Assert.Equal(1, list.Adapter.Count);
                app.TypeText("country_code_search", "mısır");
                Assert.Equal(1, list.Adapter.Count);

                app.Row("country_code_listview", 0);
                Assert.Equal("+20", ((TextView)Screen.Find(app, "tvAreaCode")).Text);
                Assert.Equal("20", ((Zaldazo.UserApp.Droid.Activities.UserMobileVerificationActivity)app.CurrentActivity).SelectedInternationalDialCode);
            }
            finally { app.Kill(); }
        }

        // SyreLinDelegate.PassPushToken goes through MoEFireBaseHelper.Instance (a static getInstance()) to passPushToken.
        [Fact]
        public void New_push_token_reaches_the_SyreLin_Firebase_module()
        {
            var app = host.StartApp();
            try
            {
                JniCallLog.Clear();
                app.NewToken("token-j16");

                var call = Assert.Single(JniCallLog.Calls, c => c.Name == "passPushToken");
                Assert.Equal("com/syrelin/firebase/MoEFireBaseHelper", call.JniType);
                Assert.Equal("(Landroid/content/Context;Ljava/lang/String;)V", call.Signature);
                Assert.NotNull(call.Arguments[0]);
                Assert.Equal("token-j16", call.Arguments[1]);
                Assert.Empty(app.Crashes);
            }
            finally { app.Kill(); }
        }

        // Nadia (seed.json) has three open consultations: Wellness (Dec 10), Specialized (Dec 5), Wellness (Nov 20).
        // The home feed's card for her consultations opens the
        // consultation details, whose rows the sticky-header decoration (015) groups as it reads the app's adapter:
        // a header where the header id changes, its text bound by the adapter.
        [Fact]
        public void Consultation_details_group_the_consultations_under_one_sticky_header_a_type()
        {
            var app = Zaldazo.Tests.Jobs.BrowseTests.SignedIn(host, "nadia.fawzi", "Nadia#2024");
            try
            {
                JniCallLog.Clear();
                Zaldazo.Tests.Jobs.BrowseTests.TapFeedItem(app, "My consultations", "My consultations");
                Assert.Equal("ConsultationDetailActivity", Activity(app));

                var list = (AndroidX.RecyclerView.Widget.RecyclerView)Screen.Find(app, "stickyRecyclerView");
                var adapter = Assert.IsAssignableFrom<Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapter>(list.GetAdapter());
                var decoration = JniCallLog.Calls.Last(c => c.JniType == "com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersDecoration" && c.Name == "<init>");
                Assert.Equal("(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;)V", decoration.Signature);
                Assert.Same(adapter, decoration.Arguments[0]);

                var headers = new List<(int Position, string Text)>();
                for (int i = 0; i < adapter.ItemCount; i++)
                {
                    if (i > 0 && adapter.GetHeaderId(i) == adapter.GetHeaderId(i - 1))
                        continue;
                    var holder = adapter.OnCreateHeaderViewHolder(list);
                    adapter.OnBindHeaderViewHolder(holder, i);
                    headers.Add((i, ((StickyRecyclerViewVH)holder).TitleTextView.Text));
                }
                Assert.Equal(new[] { (0, "Specialized"), (1, "Wellness") }, headers);
                Assert.Equal(new[] { 9162, 9161, 9163 },
                    Enumerable.Range(0, adapter.ItemCount).Select(i => ((ConsultationDetailRVAdapter)adapter).GetItem(i).Id));
            }
            finally { Zaldazo.Tests.Jobs.BrowseTests.Close(app); }
        }

        // The README example: connect, (the service answers OK) read the referrer details, end the connection.
        [Fact]
        public void Install_referrer_example_connects_reads_the_details_and_ends_the_connection()
        {
            var context = new Android.App.Application();
            JniCallLog.Clear();

            var reader = new InstallReferrerReader(context);
            var connect = JniCallLog.Last;
            Assert.Equal("startConnection", connect.Name);
            Assert.Equal("(Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerStateListener;)V", connect.Signature);
            Assert.Same(reader, connect.Arguments[0]);

            reader.OnInstallReferrerSetupFinished(Galvorio.Torrelio.Ads.Installreferrer.Api.InstallReferrerClient.InstallReferrerResponse.Ok);
            Assert.Equal(
                new[] { "getInstallReferrer", "getInstallReferrer", "getReferrerClickTimestampSeconds", "getInstallBeginTimestampSeconds", "endConnection" },
                JniCallLog.Calls.Skip(JniCallLog.Calls.ToList().IndexOf(connect) + 1).Select(c => c.Name));
            Assert.Equal("com/galvorio/torrelio/ads/installreferrer/api/ReferrerDetails", JniCallLog.Calls.First(c => c.Name == "getReferrerClickTimestampSeconds").JniType);
        }
    }
}
