using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    /// <summary>Deep links, files shared into the app, pushes, incoming calls and the notifications tab.</summary>
    [Collection("App")]
    public class DeliveryTests
    {
        readonly Host host;
        public DeliveryTests(Host host) => this.host = host;

        // Huda (seed.json) has consultation 9141 and a notification of her own.
        internal const string MobileDigits = "500000514", Consultation = "9141";

        /// <summary>
        /// Huda signs in as a user does (walkthrough, mobile number, the texted code) and is on the home tabs; an earlier
        /// test's stored sign-in is dropped first (the app's data cleared, as Settings > Clear data does).
        /// </summary>
        internal static AppLauncher SignedIn(Host host, string mobileDigits = MobileDigits) => CheckoutTests.SignedIn(host, mobileDigits);

        /// <summary>Huda signed in earlier and the app's process has ended, so the next start finds her stored sign-in.</summary>
        internal static void SignIn(Host host, string mobileDigits = MobileDigits) => SignedIn(host, mobileDigits).Kill();

        /// <summary>Ends the app and clears its data (the stored sign-in), so that later tests start as a first install.</summary>
        internal static void SignOut(AppLauncher app)
        {
            // A call the test opened is hung up first, so that no call outlives the test.
            if (app.CurrentActivity is VideoCallActivity && Screen.Find(app, "btnReject") != null) app.Tap("btnReject");
            if (app.Application != null)
            {
                // Clearing an app's data stops it, and Android takes its notifications down with it.
                var notifications = (Android.App.NotificationManager)app.Application.GetSystemService(Context.NotificationService);
                foreach (var n in app.Notifications) notifications.Cancel(n.Tag, n.Id);
                Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(app.Application).Edit().Clear().Commit();
            }
            app.Kill();
        }

        internal static AppLauncher Start(Intent intent)
        {
            var app = new AppLauncher(Path.Combine(AppContext.BaseDirectory, AppLauncher.DefaultAppAssembly));
            app.Start(intent);
            return app;
        }

        internal static Intent View(string uri)
        {
            var view = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
            view.AddCategory(Intent.CategoryBrowsable);
            return view;
        }

        /// <summary>A share of <paramref name="count"/> photos, as a gallery sends it; the files are the caller's to delete.</summary>
        static Intent SharePhotos(int count, out List<string> files)
        {
            files = Enumerable.Range(0, count).Select(i => Path.Combine(Path.GetTempPath(), "share-" + Guid.NewGuid().ToString("N") + ".jpg")).ToList();
            foreach (var f in files) File.WriteAllBytes(f, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            var send = new Intent(Intent.ActionSendMultiple);
            send.SetType("image/jpeg");
            send.PutParcelableArrayListExtra(Intent.ExtraStream, files.Select(f => (Android.OS.IParcelable)Android.Net.Uri.FromFile(new Java.IO.File(f))).ToList());
            return send;
        }

        // zaldazo:// starts the app on the linked doctor; the messaging SDK's link to a category opens it over the home tabs;
        // search and tag links list the doctors found.
        [Fact]
        public void Deep_links_open_the_linked_screens()
        {
            SignIn(host);
            var app = Start(View("zaldazo://deeplink/doctorprofile/101"));
            try
            {
                Assert.Equal("DoctorProfileCustomerViewActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal(101, app.CurrentActivity.Intent.GetIntExtra("DocId", 0));
                app.Back();
                app.Deliver(View("zaldazo-syrelin://open/browsercategory/1"));
                Assert.Equal("DoctorCategoryListActivity", app.CurrentActivity.GetType().Name);
                // A search link lists its title row and the doctors found; a tag link's row opens that doctor's profile.
                app.Back();
                app.Deliver(View("zaldazo://open/browsersearch/haddad"));
                app.Wait(500);
                Assert.Contains("tvName TextView \"Dr. Sami Haddad\"", app.ScreenText());
                app.Back();
                app.Deliver(View("zaldazo://deeplink/bundles/heart"));
                app.Wait(500);
                app.Row("deeplinkRecyclerView", 0);
                Assert.Equal("DoctorProfileCustomerViewActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal(101, app.CurrentActivity.Intent.GetIntExtra("DocId", 0));
            }
            finally { SignOut(app); }
        }

        // A shared photo is kept, the home tabs ask for the consultation, and the chat opens and sends it. Samir (seed.json)
        // has a consultation of his own the doctor accepted (9143), so what is sent there changes no other test's data.
        [Fact]
        public void A_shared_file_reaches_the_chosen_consultation()
        {
            SignIn(host, "500001414");
            var file = Path.Combine(Path.GetTempPath(), "xray-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0, 0x10, 0x4A, 0x46, 0x49, 0x46, 0, 1, 0xFF, 0xD9 });
            var send = new Intent(Intent.ActionSend);
            send.SetType("image/jpeg");
            send.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(file)));
            var app = Start(send);
            try
            {
                Assert.Equal("RecipientConsultationBaseActivity", app.CurrentActivity.GetType().Name);
                Assert.Single(MainActivityBase.SharedFileList);
                app.Row("recipientrecyclerView", 0);
                app.Tap("menu_done");
                Assert.Equal("ConsultationChatActivity", app.CurrentActivity.GetType().Name);
                Assert.True(app.CurrentActivity.Intent.GetBooleanExtra("Attachments", false));
                // The photo is uploaded and sent (the upload starts after a second): its bubble, the newest, shows the sent tick.
                int? Status()
                {
                    var photo = app.RowsOf((Android.Widget.ListView)Screen.Find(app, "chat_list_view"))
                        .Last(r => r.FindViewById<Android.Widget.ImageView>(app.Resources.IdOf("id", "ImgViewItemMedia")) != null);
                    return (photo.FindViewById<Android.Widget.ImageView>(app.Resources.IdOf("id", "ImgViewMessageStatus")).Drawable as Android.Graphics.Drawables.ResourceDrawable)?.ResourceId;
                }
                var tick = app.Resources.IdOf("drawable", "ic_single_tick");
                for (int i = 0; i < 30 && Status() != tick; i++) { System.Threading.Thread.Sleep(100); app.Wait(100); }
                Assert.Equal(tick, Status());
            }
            finally { SignOut(app); File.Delete(file); }
        }

        // Signed out, a share of more files than the app takes opens the walkthrough; once the user signs in, the home tabs
        // say why none was kept.
        [Fact]
        public void A_share_of_more_than_ten_files_while_signed_out_opens_the_walkthrough_and_is_refused_after_sign_in()
        {
            // As a fresh install: an earlier test's stored sign-in is cleared first.
            SignOut(host.StartApp());
            var app = Start(SharePhotos(11, out var files));
            try
            {
                Assert.Equal("ProductOnboardingCarouselActivity", app.CurrentActivity.GetType().Name);
                CheckoutTests.SignInOnWalkthrough(host, app, MobileDigits);
                Assert.Contains(Globalization.LocalizedString("FileSelectionRestriction"), app.ScreenText());
            }
            finally { SignOut(app); files.ForEach(File.Delete); }
        }

        // Signed out and in again while the app runs, a share of more files than the app takes is refused on the home tabs
        // the user is on.
        [Fact]
        public void After_signing_out_and_in_again_a_share_of_more_than_ten_files_is_refused_on_the_home_tabs()
        {
            var app = SignedIn(host);
            var send = SharePhotos(11, out var files);
            try
            {
                app.Row("tabs", 4);
                app.Tap("rowSettings");
                app.Tap("tvLogOut");
                app.Tap("button1");
                CheckoutTests.SignInOnWalkthrough(host, app, MobileDigits);
                app.Deliver(send);
                Assert.Equal("HomeTabBarActivity", app.CurrentActivity.GetType().Name);
                Assert.Contains(Globalization.LocalizedString("FileSelectionRestriction"), app.ScreenText());
            }
            finally { SignOut(app); files.ForEach(File.Delete); }
        }

        // A new token is stored and registered with SNS (the endpoint the server made for it); an app push shows the notification the app builds, whose tap opens the pushed chat.
        [Fact]
        public void A_push_shows_its_notification_and_its_tap_opens_the_chat()
        {
            var app = SignedIn(host);
            try
            {
                var before = app.Notifications.Select(n => n.Id).ToList();
                app.NewToken("fcm-token");
                Assert.Equal("fcm-token", AppPreferencesHelper.Get("DeviceToken"));
                Assert.StartsWith(MainApplicationBase.App.SNSPlatformApplicationArn + "/endpoint/", AppPreferencesHelper.Get(AmazonSNSHelper.EndPointArnKey));
                app.Push(new Dictionary<string, string>
                {
                    { "gcm.notification.body", "Dr. Sami replied" },
                    { "customPayLoad", "{\"ItemEntity\":\"chat\",\"ItemId\":\"" + Consultation + "\"}" },
                });
                var shown = Assert.Single(app.Notifications, n => !before.Contains(n.Id));
                Assert.Equal("Dr. Sami replied", shown.Notification.Text);
                app.OpenNotification(shown.Id);
                Assert.Equal("ConsultationChatActivity", app.CurrentActivity.GetType().Name);
            }
            finally { SignOut(app); }
        }

        // A call push goes through IncomingCallWorker to IncomingCallService; with the app in front the call opens at once,
        // and once accepted it stays open (connecting, as the video SDK answers later) until the user hangs up.
        [Fact]
        public void A_call_push_opens_the_call_which_once_accepted_stays_open_until_ended()
        {
            var app = SignedIn(host);
            try
            {
                app.Push(new Dictionary<string, string>
                {
                    { "gcm.notification.body", "Incoming video call" },
                    { "customPayLoad", "{\"ItemEntity\":\"videocall\",\"ItemId\":\"" + Consultation + "\",\"CallerName\":\"Dr. Sami\"}" },
                });
                var call = Assert.IsAssignableFrom<VideoCallActivity>(app.CurrentActivity);
                app.Tap("btnAccept");
                app.Wait(1500);
                Assert.Same(call, app.CurrentActivity);
                Assert.True(VideoCallManager.IsUserInCall);
                app.Tap("btnReject");
                app.Wait(1000);
                Assert.DoesNotContain(app.Activities, a => a is VideoCallActivity);
            }
            finally { SignOut(app); }
        }

        // With the app in the background (Home) a call push rings: the ringing notification, which holds the caller's name
        // for its buttons, accepts to open the call (through MainActivity, IncomingCallWorker and IncomingCallService); its
        // reject ends the ringing and opens nothing.
        [Theory]
        [InlineData("AcceptTitle")]
        [InlineData("RejectTitle")]
        public void A_call_push_in_the_background_rings_and_accept_opens_the_call_reject_ends_it(string button)
        {
            var app = SignedIn(host);
            try
            {
                app.Home();
                var before = app.Notifications.Select(n => n.Id).ToList();
                app.Push(new Dictionary<string, string>
                {
                    { "gcm.notification.body", "Incoming video call" },
                    { "customPayLoad", "{\"ItemEntity\":\"videocall\",\"ItemId\":\"" + Consultation + "\",\"CallerName\":\"Dr. Sami\"}" },
                });
                Assert.DoesNotContain(app.Activities, a => a is VideoCallActivity);
                var ringing = Assert.Single(app.Notifications, n => !before.Contains(n.Id) && n.Notification?.Actions?.Length == 2);
                Assert.All(ringing.Notification.Actions, a => Assert.Equal("Dr. Sami", a.ActionIntent.Intent.GetStringExtra("CallerName")));
                app.TapNotificationAction(ringing.Id, Globalization.LocalizedString(button));
                Assert.DoesNotContain(app.Notifications, n => n.Id == ringing.Id);
                if (button == "AcceptTitle") Assert.IsAssignableFrom<VideoCallActivity>(app.CurrentActivity);
                else Assert.DoesNotContain(app.Activities, a => a is VideoCallActivity);
            }
            finally { SignOut(app); }
        }

        // What Android hands the app's other receivers: the boot broadcast starts the push services (GCMBootReceiver,
        // FCMBootReceiver), an Intercom push goes to Intercom (no notification of the app's), and NotificationDismissedReceiver
        // cancels the notification its intent names.
        [Fact]
        public void Boot_intercom_pushes_and_dismissed_notifications_reach_their_receivers()
        {
            var app = SignedIn(host);
            try
            {
                app.Broadcast(new Intent("android.intent.action.BOOT_COMPLETED"));
                Assert.Empty(app.OutsideIntents);
                var before = app.Notifications.Select(n => n.Id).ToList();
                app.Push(new Dictionary<string, string> { { "receiver", "intercom_sdk" }, { "gcm.notification.body", "Support replied" } });
                Assert.DoesNotContain(app.Notifications, n => !before.Contains(n.Id));
                app.Push(new Dictionary<string, string>
                {
                    { "gcm.notification.body", "Dr. Sami replied" },
                    { "customPayLoad", "{\"ItemEntity\":\"chat\",\"ItemId\":\"" + Consultation + "\"}" },
                });
                var shown = Assert.Single(app.Notifications, n => !before.Contains(n.Id));
                var dismissed = new Intent(app.Application, typeof(NotificationDismissedReceiver));
                dismissed.PutExtra("NotificationId", shown.Id);
                app.Broadcast(dismissed);
                Assert.DoesNotContain(app.Notifications, n => n.Id == shown.Id);
            }
            finally { SignOut(app); }
        }

        // Tab 3 lists the user's notifications from the back end.
        [Fact]
        public void The_notifications_tab_lists_the_users_notifications()
        {
            var app = SignedIn(host);
            try
            {
                app.Row("tabs", 3);
                Assert.Contains("tvNotificationMessage TextView \"Your consultation has started\"", app.ScreenText());
            }
            finally { SignOut(app); }
        }

        // The legacy GCM receiver hands a registration (token stored) and a message (the app's notification) to GCMIntentService.
        [Fact]
        public void The_legacy_gcm_receiver_stores_the_token_and_shows_the_message()
        {
            var app = host.StartApp();
            try
            {
                var registration = new Intent("com.google.android.c2dm.intent.REGISTRATION");
                registration.AddCategory("com.cyrovo.zaldazo.userapp.droid");
                registration.PutExtra("registration_id", "gcm-token");
                app.Broadcast(registration);
                Assert.Equal("gcm-token", AppPreferencesHelper.Get("DeviceToken"));
                var message = new Intent("com.google.android.c2dm.intent.RECEIVE");
                message.AddCategory("com.cyrovo.zaldazo.userapp.droid");
                message.PutExtra("message", "Your lab results are ready");
                message.PutExtra("customPayLoad", "{\"ItemEntity\":\"chat\",\"ItemId\":\"" + Consultation + "\"}");
                app.Broadcast(message);
                Assert.Contains(app.Notifications, n => n.Notification?.Text == "Your lab results are ready");
            }
            finally { app.Kill(); }
        }
    }
}
