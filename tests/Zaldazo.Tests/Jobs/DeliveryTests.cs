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
        internal const string Mobile = "+966500000514", Password = "Huda#2024", Consultation = "9141";

        /// <summary>
        /// A user who signed in before: the app's own login call is made and its answer stored as the login screen
        /// stores it, so the next start goes to the home tabs. The caller signs out (SignOut) at the end.
        /// </summary>
        internal static void SignIn(Host host)
        {
            var app = host.StartApp();
            try
            {
                var q = Task.Run(() => BLL.LoginWithPassword(Mobile, Password)).GetAwaiter().GetResult();
                AppPreferencesHelper.Put("UserName", q.UserName);
                AppPreferencesHelper.Put("UserPassword", Password);
                AppPreferencesHelper.Put("UserId", q.UserId);
            }
            finally { app.Kill(); }
        }

        internal static void SignOut(AppLauncher app)
        {
            app.Kill();
            AppPreferencesHelper.Remove("UserName");
            AppPreferencesHelper.Remove("UserPassword");
            AppPreferencesHelper.Remove("UserId");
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

        // zaldazo:// starts the app on the linked doctor; the messaging SDK's link to a category opens it over the home tabs.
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
            }
            finally { SignOut(app); }
        }

        // A shared photo is kept, the home tabs ask for the consultation, and the chat opens with the attachment.
        [Fact]
        public void A_shared_file_reaches_the_chosen_consultation()
        {
            SignIn(host);
            var file = Path.Combine(Path.GetTempPath(), "j14-xray-" + Guid.NewGuid().ToString("N") + ".jpg");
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
            }
            finally { SignOut(app); File.Delete(file); }
        }

        // A new token is stored; an app push shows the notification the app builds, whose tap opens the pushed chat.
        [Fact]
        public void A_push_shows_its_notification_and_its_tap_opens_the_chat()
        {
            SignIn(host);
            var app = host.StartApp();
            try
            {
                app.NewToken("token-j14");
                Assert.Equal("token-j14", AppPreferencesHelper.Get("DeviceToken"));
                app.Push(new Dictionary<string, string>
                {
                    { "gcm.notification.body", "Dr. Sami replied" },
                    { "customPayLoad", "{\"ItemEntity\":\"chat\",\"ItemId\":\"" + Consultation + "\"}" },
                });
                var shown = Assert.Single(app.Notifications);
                Assert.Equal("Dr. Sami replied", shown.Notification.Text);
                app.OpenNotification(shown.Id);
                Assert.Equal("ConsultationChatActivity", app.CurrentActivity.GetType().Name);
            }
            finally { SignOut(app); }
        }

        // A call push goes through IncomingCallWorker to IncomingCallService; with the app in front the call opens at once.
        [Fact]
        public void A_call_push_opens_the_call()
        {
            SignIn(host);
            var app = host.StartApp();
            try
            {
                app.Push(new Dictionary<string, string>
                {
                    { "gcm.notification.body", "Incoming video call" },
                    { "customPayLoad", "{\"ItemEntity\":\"videocall\",\"ItemId\":\"" + Consultation + "\",\"CallerName\":\"Dr. Sami\"}" },
                });
                Assert.IsAssignableFrom<VideoCallActivity>(app.CurrentActivity);
            }
            finally { SignOut(app); }
        }

        // Tab 3 lists the user's notifications from the back end.
        [Fact]
        public void The_notifications_tab_lists_the_users_notifications()
        {
            SignIn(host);
            var app = host.StartApp();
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
                registration.PutExtra("registration_id", "gcm-token-j14");
                app.Broadcast(registration);
                Assert.Equal("gcm-token-j14", AppPreferencesHelper.Get("DeviceToken"));
                var message = new Intent("com.google.android.c2dm.intent.RECEIVE");
                message.AddCategory("com.cyrovo.zaldazo.userapp.droid");
                message.PutExtra("message", "Your lab results are ready");
                message.PutExtra("customPayLoad", "{\"ItemEntity\":\"chat\",\"ItemId\":\"" + Consultation + "\"}");
                app.Broadcast(message);
                Assert.Contains(app.Notifications, n => n.Notification.Text == "Your lab results are ready");
            }
            finally { app.Kill(); }
        }
    }
}
