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
    /// the SyreLin Firebase module (009) on a new push token, and the install referrer library's README example (007).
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
