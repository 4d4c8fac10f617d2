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
    /// The library parts as the app uses them: the SyreLin Firebase module (009) on a new push token and the sticky
    /// headers (015) of the consultation details (the country picker, 001, is in SignInTests' country-code sheet).
    /// </summary>
    [Collection("App")]
    public class LibraryTests
    {
        readonly Host host;
        public LibraryTests(Host host) => this.host = host;

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        // SyreLinDelegate.PassPushToken goes through MoEFireBaseHelper.Instance (a static getInstance()) to passPushToken.
        [Fact]
        public void New_push_token_reaches_the_SyreLin_Firebase_module()
        {
            var app = host.StartApp();
            try
            {
                JniCallLog.Clear();
                app.NewToken("fcm-token");

                var call = Assert.Single(JniCallLog.Calls, c => c.Name == "passPushToken");
                Assert.Equal("com/syrelin/firebase/MoEFireBaseHelper", call.JniType);
                Assert.Equal("(Landroid/content/Context;Ljava/lang/String;)V", call.Signature);
                Assert.NotNull(call.Arguments[0]);
                Assert.Equal("fcm-token", call.Arguments[1]);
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
    }
}
