using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Tests.AppHost;
using Zaldazo.Tests.Jobs;

namespace Zaldazo.Tests.Rules
{
    [Collection("App")]
    public class DeliveryRulesTests
    {
        readonly Host host;
        public DeliveryRulesTests(Host host) => this.host = host;

        // A link path of exactly /entity/id becomes the pending deep link; a missing or empty part leaves none.
        [Theory]
        [InlineData("zaldazo-syrelin://deeplink/doctorprofile/101", "doctorprofile", "101")]
        [InlineData("zaldazo-syrelin://deeplink/doctorprofile/", null, null)]
        [InlineData("zaldazo-syrelin://open/doctorprofile/101/more", null, null)]
        public void A_link_path_becomes_the_pending_deep_link_only_as_entity_and_id(string uri, string entity, string id)
        {
            var app = host.StartApp();
            try
            {
                app.Deliver(DeliveryTests.View(uri));
                var item = MainApplicationBase.App.oDeepLinkItem;
                Assert.Equal(entity, item?.ItemEntity);
                Assert.Equal(id, item?.ItemId);
            }
            finally { app.Kill(); }
        }

        // The home tabs' router: each entity the code handles opens its screen.
        [Theory]
        [InlineData("chat", DeliveryTests.Consultation, "ConsultationChatActivity")]
        [InlineData("browsersearch", "dermatology", "DeepLinkDestinationActivity")]
        [InlineData("homelabs", "labs", "DeepLinkDestinationActivity")]
        [InlineData("membership", "1", "ProductMarketingStep2Activity")]
        [InlineData("videocall", DeliveryTests.Consultation, "VideoCallActivityBase")]
        public void The_router_opens_the_screen_of_each_entity(string entity, string id, string screen)
        {
            DeliveryTests.SignIn(host);
            var app = DeliveryTests.Start(DeliveryTests.View("zaldazo://open/" + entity + "/" + id));
            try
            {
                Assert.Equal(screen, app.CurrentActivity.GetType().Name);
            }
            finally { DeliveryTests.SignOut(app); }
        }

        // More than ten files are refused (the home tabs tell why); a file of a type the app can't send is named.
        [Theory]
        [InlineData(11, ".jpg", "FileSelectionRestriction")]
        [InlineData(2, ".xyz", "UnsupportdFilesShared")]
        public void Shared_files_are_refused_past_ten_or_of_an_unsupported_type(int count, string extension, string alertKey)
        {
            DeliveryTests.SignIn(host);
            var files = Enumerable.Range(0, count).Select(i => Path.Combine(Path.GetTempPath(), "j14-" + Guid.NewGuid().ToString("N") + extension)).ToList();
            foreach (var f in files) File.WriteAllBytes(f, new byte[] { 1, 2, 3 });
            var send = new Intent(Intent.ActionSendMultiple);
            send.SetType("application/zip");
            send.PutParcelableArrayListExtra(Intent.ExtraStream, files.Select(f => (Android.OS.IParcelable)Android.Net.Uri.FromFile(new Java.IO.File(f))).ToList());
            var app = DeliveryTests.Start(send);
            try
            {
                Assert.Equal("HomeTabBarActivity", app.CurrentActivity.GetType().Name);
                Assert.Contains(Globalization.LocalizedString(alertKey), app.ScreenText());
            }
            finally { DeliveryTests.SignOut(app); files.ForEach(File.Delete); }
        }
            // Each relay of an incoming call (the worker a push schedules, the custom broadcast, the job service) hands it to
        // IncomingCallService; with the app in front, the call opens on the consultation at once.
        [Theory]
        [InlineData("worker")]
        [InlineData("broadcast")]
        [InlineData("job")]
        public void Each_call_relay_reaches_the_call_service(string relay)
        {
            DeliveryTests.SignIn(host);
            var app = host.StartApp();
            try
            {
                var intent = new Intent();
                intent.PutExtra("ItemId", DeliveryTests.Consultation);
                intent.PutExtra("ItemEntity", VideoCallManager.Video_Call);
                intent.PutExtra("Content", "Incoming video call");
                if (relay == "worker")
                    app.Step(() => MainApplicationBase.App.ScheduleWorkManager(new AndroidX.Work.Data.Builder()
                        .PutString("ItemId", DeliveryTests.Consultation).PutString("ItemEntity", VideoCallManager.Video_Call)
                        .PutString("consultationId", DeliveryTests.Consultation).PutBoolean("FromBroadcastIntent", true)
                        .PutString("Action", VideoCallManager.ACTION_INCOMING_CALL).Build()));
                else if (relay == "broadcast")
                {
                    intent.SetClass(app.Application, typeof(Zaldazo.Droid.Core.Modules.VideoCalls.IncomingCallBroadcastReceiver));
                    intent.SetAction("com.Incoming_Call.CUSTOM_INTENT");
                    app.Broadcast(intent);
                }
                else
                {
                    intent.SetAction(VideoCallManager.ACTION_INCOMING_CALL);
                    app.Step(() => Zaldazo.Droid.Core.Modules.VideoCalls.IncomingCallJobIntentService.RunIntentInService(app.Application, intent));
                }
                Assert.IsAssignableFrom<VideoCallActivity>(app.CurrentActivity);
            }
            finally { DeliveryTests.SignOut(app); }
        }
    }
}
