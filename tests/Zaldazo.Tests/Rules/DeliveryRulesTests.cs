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

        // The home tabs' router: each entity the code handles opens its screen (instant consultation only for a user with
        // the anytime service, which Huda has not).
        [Theory]
        [InlineData("chat", DeliveryTests.Consultation, "ConsultationChatActivity")]
        [InlineData("browsersearch", "dermatology", "DeepLinkDestinationActivity")]
        [InlineData("homelabs", "labs", "DeepLinkDestinationActivity")]
        [InlineData("membership", "1", "ProductMarketingStep2Activity")]
        [InlineData("instantconsult", "1", "HomeTabBarActivity")]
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
            var files = Enumerable.Range(0, count).Select(i => Path.Combine(Path.GetTempPath(), "share-" + Guid.NewGuid().ToString("N") + extension)).ToList();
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
        // A push's extras (ItemEntity, ItemId) become the pending deep link only with an id; the router then opens it.
        [Theory]
        [InlineData("101", "DoctorProfileCustomerViewActivity")]
        [InlineData("", "HomeTabBarActivity")]
        public void Push_extras_open_the_linked_screen_only_with_an_id(string id, string screen)
        {
            DeliveryTests.SignIn(host);
            var tap = new Intent(Intent.ActionMain);
            tap.AddCategory(Intent.CategoryLauncher);
            tap.PutExtra("ItemEntity", "doctorprofile");
            tap.PutExtra("ItemId", id);
            var app = DeliveryTests.Start(tap);
            try
            {
                Assert.Equal(screen, app.CurrentActivity.GetType().Name);
            }
            finally { DeliveryTests.SignOut(app); }
        }

        // Ten shared files are the most the app takes: all ten are kept for the consultation the user picks.
        [Fact]
        public void Ten_shared_files_are_kept()
        {
            DeliveryTests.SignIn(host);
            var files = Enumerable.Range(0, 10).Select(i => Path.Combine(Path.GetTempPath(), "share-" + Guid.NewGuid().ToString("N") + ".pdf")).ToList();
            foreach (var f in files) File.WriteAllBytes(f, new byte[] { 0x25, 0x50, 0x44, 0x46 });
            var send = new Intent(Intent.ActionSendMultiple);
            send.SetType("application/pdf");
            send.PutParcelableArrayListExtra(Intent.ExtraStream, files.Select(f => (Android.OS.IParcelable)Android.Net.Uri.FromFile(new Java.IO.File(f))).ToList());
            var app = DeliveryTests.Start(send);
            try
            {
                Assert.Equal("RecipientConsultationBaseActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal(10, MainActivityBase.SharedFileList.Count);
            }
            finally { DeliveryTests.SignOut(app); files.ForEach(File.Delete); }
        }

        // A call for another consultation than the one open rings (worker → ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION)
        // instead of opening over the open chat.
        [Fact]
        public void A_call_for_another_consultation_than_the_open_one_rings()
        {
            var app = DeliveryTests.SignedIn(host);
            try
            {
                var before = app.Notifications.Select(n => n.Id).ToList();
                app.Step(() => MainApplicationBase.App.ScheduleWorkManager(new AndroidX.Work.Data.Builder()
                    .PutString("ItemId", DeliveryTests.Consultation).PutString("ItemEntity", VideoCallManager.Video_Call).PutString("Content", "Incoming video call")
                    .PutString("consultationId", DeliveryTests.Consultation).PutString("openedConsultationId", "9131")
                    .PutBoolean("FromBroadcastIntent", true).PutString("Action", VideoCallManager.ACTION_INCOMING_CALL).Build()));
                Assert.DoesNotContain(app.Activities, a => a is VideoCallActivity);
                Assert.Single(app.Notifications, n => !before.Contains(n.Id) && n.Notification?.Actions?.Length == 2);
            }
            finally { DeliveryTests.SignOut(app); }
        }

        // The other relays of an incoming call (the custom broadcast, the job service; a push's worker is DeliveryTests')
        // hand it to IncomingCallService; with the app in front, the call opens on the consultation at once.
        [Theory]
        [InlineData("broadcast")]
        [InlineData("job")]
        public void Each_call_relay_reaches_the_call_service(string relay)
        {
            var app = DeliveryTests.SignedIn(host);
            try
            {
                var intent = new Intent();
                intent.PutExtra("ItemId", DeliveryTests.Consultation);
                intent.PutExtra("ItemEntity", VideoCallManager.Video_Call);
                intent.PutExtra("Content", "Incoming video call");
                if (relay == "broadcast")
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
