using System;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Widget;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    /// <summary>
    /// The consultations tab, the consultation chat (messages, attachments, session state), the rating form and the calls
    /// started from the chat, through the app's own screens, for the seeded user +966500000513 (consultations 9131 and
    /// 9133 open, 9132 closed, all with Dr. Sami Haddad; a test ends 9133).
    /// </summary>
    [Collection("App")]
    public class ConsultationTests
    {
        const string Omar = "500000513";
        const string Laila = "500001701"; // consultation 9171, whose doctor asked for her legal patient info
        readonly Host host;
        public ConsultationTests(Host host) => this.host = host;

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        // Signed in as Omar (or another) by mobile number and the texted code, then on the consultations tab.
        AppLauncher StartOnConsultations(string mobileDigits = Omar)
        {
            var app = CheckoutTests.SignedIn(host, mobileDigits);
            app.Row("tabs", 2);
            app.Wait(300);
            return app;
        }

        // The row of the consultations list that shows this consultation id.
        static int RowOf(AppLauncher app, int consultationId)
        {
            var rows = app.RowsOf((ListView)Screen.Find(app, "list"));
            for (var i = 0; i < rows.Count; i++)
                if (rows[i].FindViewById<TextView>(app.Resources.IdOf("id", "lblConsultationId")).Text.EndsWith(consultationId.ToString()))
                    return i;
            throw new Xunit.Sdk.XunitException($"Consultation {consultationId} is not listed");
        }

        AppLauncher StartInChat(int consultationId, string mobileDigits = Omar)
        {
            var app = StartOnConsultations(mobileDigits);
            app.VisibleRows = 1000; // the chat keeps every message of earlier runs on this device
            app.Row("list", RowOf(app, consultationId));
            app.Wait(300);
            Assert.Contains(app.Activities, a => a.GetType().Name == "ConsultationChatActivity");
            return app;
        }

        static Android.Views.View ChatRowWith(AppLauncher app, string text) =>
            app.RowsOf((ListView)Screen.Find(app, "chat_list_view"))
                .FirstOrDefault(r => r.FindViewById<TextView>(app.Resources.IdOf("id", "MessageTextTextView"))?.Text == text);

        static int ChatRowsWith(AppLauncher app, string text) =>
            app.RowsOf((ListView)Screen.Find(app, "chat_list_view"))
                .Count(r => r.FindViewById<TextView>(app.Resources.IdOf("id", "MessageTextTextView"))?.Text == text);

        static void DoctorSays(string text) =>
            Zaldazo.Mobile.Foundation.PubnubFactory.CreatePubNubInstance().Publish("consultation_9131",
                new ChatMessageDto { ChatMessageType = MessageType.Text, SenderId = "101", ReceiverId = "513", SenderDisplayName = "Dr. Sami Haddad", MessageText = text, CreationDate = DateTime.UtcNow },
                _ => { }, _ => { });

        /// <summary>
        /// The doctor, on another device, following consultation 9131's channel (subscribe once the app runs: ending an app
        /// ends this process's subscriptions).
        /// </summary>
        sealed class Doctor
        {
            readonly PubNubMessaging.Core.Pubnub pubnub = Zaldazo.Mobile.Foundation.PubnubFactory.CreatePubNubInstance();
            readonly System.Collections.Concurrent.ConcurrentQueue<ChatMessageDto> received = new System.Collections.Concurrent.ConcurrentQueue<ChatMessageDto>();

            public Doctor() => pubnub.Subscribe("consultation_9131", m => received.Enqueue(Newtonsoft.Json.JsonConvert.DeserializeObject<ChatMessageDto>(Newtonsoft.Json.JsonConvert.SerializeObject(((System.Collections.IList)m)[0]))), _ => { }, _ => { });

            /// <summary>The last message of this type the doctor received, waiting up to ms for one (the chat waits a second before each upload).</summary>
            public ChatMessageDto Received(AppLauncher app, MessageType type, int ms)
            {
                for (var waited = 0; waited < ms && !received.Any(m => m.ChatMessageType == type); waited += 200)
                {
                    System.Threading.Thread.Sleep(200);
                    app.Wait(100);
                }
                var sent = received.LastOrDefault(m => m.ChatMessageType == type);
                Assert.NotNull(sent);
                return sent;
            }

            public void Leave() => pubnub.Unsubscribe("consultation_9131", _ => { }, _ => { }, _ => { }, _ => { });
        }

        // The bucket's object under a sent message's published key (";<key>"), as the doctor's side reads it back.
        static string KeyOf(ChatMessageDto sent) => sent.RemoteMediaItemS3Url.Split(';').Last();
        static byte[] FromBucket(string key)
        {
            using (var http = new System.Net.Http.HttpClient())
                return http.GetByteArrayAsync(AmazonS3Helper.GetAWSPublicImageUrl(key)).GetAwaiter().GetResult();
        }

        // The message bar's attachment button, then an option on the panel it opens (views without ids).
        static void PickAttachmentOption(AppLauncher app, string option)
        {
            Android.Views.View recordView = Screen.Find(app, "chat_list_view");
            while (!(recordView is Xamarin.Android.ChatInputView.Lib.AudioRecordView.AudioRecordView)) recordView = (Android.Views.View)recordView.Parent;
            var options = (LinearLayout)((LinearLayout)recordView).GetChildAt(1);
            var attach = ((LinearLayout)((LinearLayout)recordView).GetChildAt(2)).GetChildAt(0);
            app.Step(() => attach.PerformClick());
            var item = Enumerable.Range(0, options.ChildCount).Select(options.GetChildAt).OfType<TextView>().Single(t => t.Text == option);
            Assert.True(item.IsShown);
            app.Step(() => item.PerformClick());
        }

        // The delivery state icon of the last chat row holding this view: the sent tick once the message went out.
        static void AssertLastRowSent(AppLauncher app, string rowViewId)
        {
            var row = app.RowsOf((ListView)Screen.Find(app, "chat_list_view"))
                .Last(r => r.FindViewById<ImageView>(app.Resources.IdOf("id", rowViewId)) != null);
            Assert.Equal(app.Resources.IdOf("drawable", "ic_single_tick"), (row.FindViewById<ImageView>(app.Resources.IdOf("id", "ImgViewMessageStatus")).Drawable as ResourceDrawable)?.ResourceId);
        }

        [Fact]
        public void Consultations_tab_lists_the_users_consultations_and_a_row_opens_its_chat()
        {
            var app = StartOnConsultations();
            try
            {
                var text = app.ScreenText();
                Assert.Contains("9131", text);
                Assert.Contains("9132", text);
                Assert.Contains("Dr. Sami Haddad", text);
                app.Row("list", RowOf(app, 9131));
                app.Wait(300);
                Assert.Equal("ConsultationChatActivity", Activity(app));
                Assert.Contains("9131", app.ScreenText().Split('\n')[0]);
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Chat_sends_a_typed_message_with_its_delivery_state_shows_the_doctors_reply_and_keeps_both()
        {
            var app = StartInChat(9131);
            try
            {
                var mine = "Chest pain since " + Guid.NewGuid().ToString("N").Substring(0, 6);
                app.TypeText("chat_edit_text1", mine);
                app.Tap("enter_chat1");
                app.Wait(500);
                var row = ChatRowWith(app, mine);
                Assert.NotNull(row);
                var tick = app.Resources.IdOf("drawable", "ic_single_tick");
                Assert.Equal(tick, (row.FindViewById<ImageView>(app.Resources.IdOf("id", "ImgViewMessageStatus")).Drawable as ResourceDrawable)?.ResourceId);

                // The doctor answers on the consultation's channel.
                var reply = "Since when exactly? " + Guid.NewGuid().ToString("N").Substring(0, 6);
                DoctorSays(reply);
                app.Wait(500);
                Assert.NotNull(ChatRowWith(app, reply));

                // Both are in the chat's history when it is opened again.
                app.Back();
                app.Row("list", RowOf(app, 9131));
                app.Wait(500);
                Assert.Equal(1, ChatRowsWith(app, mine));
                Assert.Equal(1, ChatRowsWith(app, reply));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void A_document_picked_in_the_system_picker_goes_up_to_S3_and_reaches_the_doctor_in_the_chat()
        {
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lab-report-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".pdf");
            var bytes = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n% lab report " + Guid.NewGuid() + "\n%%EOF\n");
            System.IO.File.WriteAllBytes(file, bytes);
            var app = StartInChat(9131);
            var doctor = new Doctor();
            try
            {
                // In the system's document picker the user picks the file.
                app.OutsideAnswer = intent => new Android.Content.Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(file)));
                PickAttachmentOption(app, "Document");

                var key = KeyOf(doctor.Received(app, MessageType.Pdf, 5000));
                Assert.StartsWith("consultation_9131/", key);
                Assert.Equal(bytes, FromBucket(key));
                AssertLastRowSent(app, "ImgViewItemMedia");
            }
            finally { doctor.Leave(); app.Kill(); System.IO.File.Delete(file); }
        }

        [Fact]
        public void A_gallery_picture_picked_in_the_image_picker_and_sent_from_its_preview_goes_up_to_S3_and_reaches_the_doctor_in_the_chat()
        {
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rash-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".png");
            // A PNG header (4x3) and bytes of this run.
            var bytes = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 4, 0, 0, 0, 3, 8, 2, 0, 0, 0 }.Concat(Guid.NewGuid().ToByteArray()).ToArray();
            System.IO.File.WriteAllBytes(file, bytes);
            var app = StartInChat(9131);
            var doctor = new Doctor();
            try
            {
                // In the image picker library's own screen the user picks the file.
                app.OutsideAnswer = intent => new Android.Content.Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(file)));
                PickAttachmentOption(app, "Gallery");
                Assert.Contains(app.OutsideIntents, i => i.Component?.ClassName == "com.renbelio.imagepicker.features.ImagePickerActivity");
                Assert.Equal("MediaPreviewActivity", Activity(app));
                // The crop screen writes its output to a new file in the cache; the preview's page shows it again and
                // sends that file: the picked file is gone by the time Done is tapped.
                var cache = System.IO.Path.Combine(app.Application.CacheDir.AbsolutePath, ".tmp");
                string[] Edited() => System.IO.Directory.Exists(cache) ? System.IO.Directory.GetFiles(cache, "edited_images*") : new string[0];
                var before = Edited();
                app.Tap("crop_btn");
                var cropped = Assert.Single(Edited().Except(before));
                Assert.Contains("photoView ImageView", app.ScreenText());
                System.IO.File.Delete(file);
                app.Tap("done_btn");

                Assert.Equal(bytes, System.IO.File.ReadAllBytes(cropped));
                Assert.Equal(bytes, FromBucket(KeyOf(doctor.Received(app, MessageType.Photo, 5000))));
                AssertLastRowSent(app, "ImgViewItemMedia");
            }
            finally { doctor.Leave(); app.Kill(); System.IO.File.Delete(file); }
        }

        [Fact]
        public void A_voice_note_recorded_by_holding_the_record_button_goes_up_to_S3_and_reaches_the_doctor_in_the_chat()
        {
            var app = StartInChat(9131);
            var doctor = new Doctor();
            try
            {
                // The user holds the record button for a second and a half, then lets go.
                app.Hold("emojiButton", 1500);

                var sent = doctor.Received(app, MessageType.Audio, 6000);
                var key = KeyOf(sent);
                Assert.StartsWith("consultation_9131/", key);
                // Its length goes with it in whole seconds (the press itself takes a moment).
                Assert.InRange(sent.MediaDurationInSeconds, 1, 4);
                // What went up is the recorder's file.
                var recorded = new System.IO.DirectoryInfo(LorviRel.StorageUtils.TempDir).GetFiles("voice_temp_*.m4a").OrderBy(f => f.LastWriteTimeUtc).Last();
                var uploaded = FromBucket(key);
                Assert.NotEmpty(uploaded);
                Assert.Equal(System.IO.File.ReadAllBytes(recorded.FullName), uploaded);
                AssertLastRowSent(app, "ImgViewMessageStatus");
            }
            finally { doctor.Leave(); app.Kill(); }
        }

        [Fact]
        public void Video_call_from_the_chat_toolbar_opens_the_call_screen_which_mutes_and_hangs_up()
        {
            var app = StartInChat(9131);
            try
            {
                app.Tap("menu_video_call");
                app.Wait(500);
                Assert.Equal("VideoCallActivityBase", Activity(app));
                app.Tap("btnMicrophone");
                // The doctor writes during the call: the chat, back in front, fetches what it missed, once.
                var reply = "Send me a photo " + Guid.NewGuid().ToString("N").Substring(0, 6);
                DoctorSays(reply);
                app.Tap("btnReject");
                app.Wait(500);
                Assert.Equal("ConsultationChatActivity", Activity(app));
                Assert.Equal(1, ChatRowsWith(app, reply));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Voice_call_from_the_chat_toolbar_connects_when_the_doctor_joins_mutes_switches_the_speaker_and_ends_when_the_doctor_leaves()
        {
            var app = StartInChat(9131);
            Com.Opentok.Android.Session doctor = null;
            try
            {
                app.Tap("menu_voip_call");
                app.Wait(500);
                Assert.Equal("VideoCallActivityBase", Activity(app));
                var call = app.CurrentActivity;
                Assert.True(call.Intent.GetBooleanExtra("IsVoiceCall", false));
                var status = (TextView)Screen.Find(app, "tvCallStatus");
                Assert.DoesNotMatch(@"^\d\d:\d\d$", status.Text);

                // The doctor joins the call's session and publishes: the call counts as connected.
                doctor = new Com.Opentok.Android.Session(app.Application, "doctor", call.Intent.GetStringExtra("SessionId"));
                app.Step(() =>
                {
                    doctor.Connect("doctor-token");
                    doctor.Publish(new Com.Opentok.Android.Publisher(app.Application, "doctor"));
                });
                System.Threading.Thread.Sleep(1100); // the call screen's one-second clock
                app.Wait(300);
                Assert.Matches(@"^\d\d:\d\d$", status.Text);

                // Mute shows the muted microphone; the speaker button routes the call's audio off the speaker and back.
                var mic = (Button)Screen.Find(app, "btnMicrophone");
                var liveColor = mic.TextColors?.DefaultColor;
                app.Tap("btnMicrophone");
                Assert.NotEqual(liveColor, mic.TextColors?.DefaultColor);
                var audio = (Android.Media.AudioManager)app.Application.GetSystemService(Android.Content.Context.AudioService);
                app.Tap("btnSpeaker");
                Assert.Equal(Android.Media.Mode.InCall, audio.Mode);
                Assert.False(audio.SpeakerphoneOn);
                app.Tap("btnSpeaker");
                Assert.True(audio.SpeakerphoneOn);

                // The doctor leaves: the call ends and the chat is back.
                app.Step(() => doctor.Disconnect());
                app.Wait(1500);
                Assert.Equal("ConsultationChatActivity", Activity(app));
                Assert.False(VideoCallManager.IsUserInCall);
            }
            finally { doctor?.Disconnect(); app.Kill(); }
        }

        // A button the chat puts in a system bubble (it has no id), by its text.
        static Button BubbleButton(AppLauncher app, string key) =>
            app.Views().Select(v => v.View).OfType<Button>().FirstOrDefault(b => b.Text == Globalization.LocalizedString(key));

        [Fact]
        public void The_doctors_request_for_legal_patient_info_shows_in_the_chat_and_its_reject_is_stored()
        {
            var app = StartInChat(9171, Laila);
            try
            {
                app.Wait(3000); // the bubble is shown, then the chat waits before it keeps the bubble's place
                Assert.NotNull(BubbleButton(app, "ChatSystemMsgShowPatientInfoSelectorModal"));
                var reject = BubbleButton(app, "ChatSystemMsgRejectPatientInfoSelectorModal");
                app.Step(() => reject.PerformClick());
                app.Tap("button1");
                app.Wait(300);
                Assert.Null(BubbleButton(app, "ChatSystemMsgRejectPatientInfoSelectorModal"));
                Assert.True(BLL.GetConsultationLastState(9171).GetAwaiter().GetResult().Result.IsLegalPatientInfoRejectedByUser);
            }
            finally { app.Kill(); }
        }

        // The home feed's "My consultations" card opens the details screen: a state or type filter reloads the list (none found: the empty message alone), a row opens its chat.
        [Fact]
        public void Consultation_details_filter_by_state_and_type_and_a_row_opens_its_chat()
        {
            var app = CheckoutTests.SignedIn(host, Omar);
            try
            {
                BrowseTests.TapFeedItem(app, "My consultations", "My consultations");
                Assert.Equal("ConsultationDetailActivity", Activity(app));
                var list = (AndroidX.RecyclerView.Widget.RecyclerView)Screen.Find(app, "stickyRecyclerView");
                System.Collections.Generic.List<int> Listed() => Enumerable.Range(0, list.GetAdapter().ItemCount).Select(i => ((ConsultationDetailRVAdapter)list.GetAdapter()).GetItem(i).Id).ToList();
                app.Tap("rbStateClosed");
                Assert.Contains(9132, Listed());
                Assert.DoesNotContain(9131, Listed());
                app.Tap("rbStateOpen");
                Assert.DoesNotContain(9132, Listed());
                app.Tap("rbTypeWellness"); // Omar's are all Specialized
                Assert.Empty(Listed());
                Assert.Contains("NoConsultationsFound", app.ScreenText());
                app.Tap("rbTypeSpecialized");
                Assert.Contains(9131, Listed());
                Assert.DoesNotContain("NoConsultationsFound", app.ScreenText());
                app.Row("stickyRecyclerView", Listed().IndexOf(9131));
                app.Wait(300);
                Assert.Equal("ConsultationChatActivity", Activity(app));
                Assert.Contains("9131", app.ScreenText().Split('\n')[0]);
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Follow_up_on_a_listed_consultation_opens_the_follow_up_product_page()
        {
            var app = StartOnConsultations();
            try
            {
                app.Tap("followUpBtn");
                Assert.Equal("ProductRotatorActivity", Activity(app));
                Assert.Equal(2, app.CurrentActivity.Intent.GetIntExtra("ProductId", 0));
                Assert.Equal("NewFollowUp", app.CurrentActivity.Intent.GetStringExtra("MarketingType"));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Ending_a_consultation_opens_the_rating_form_and_a_second_end_is_refused()
        {
            var app = StartInChat(9133);
            try
            {
                app.Tap("menu_end");
                app.Tap("button1");
                app.Wait(2500);
                Assert.Equal("ConsultationRatingFormActivity", Activity(app));
                // The server has the state under the name it writes for a consultation the patient ended.
                Assert.Equal("SessionEndedByUser", BLL.GetConsultationLastState(9133).GetAwaiter().GetResult().Result.LastState);

                // Back on the chat, ending again is refused as already ended.
                app.Back();
                app.Tap("menu_end");
                Assert.Contains(Globalization.LocalizedString("ChatSessionAlreadyEnded"), app.ScreenText());
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void Closed_consultation_asks_for_a_rating_and_a_top_rating_is_saved_and_offers_sharing()
        {
            var app = StartInChat(9132);
            try
            {
                app.Wait(1000);
                Assert.Equal("ConsultationRatingFormActivity", Activity(app));
                app.Tap("rbRatingGood");
                app.TypeText("etReviewValue", "Clear and kind");
                app.Tap("btnSubmit");
                app.Wait(300);
                Assert.Equal("ShareDoctorFeedbackDialog", app.CurrentDialog?.GetType().Name);
                var state = BLL.GetConsultationLastState(9132).GetAwaiter().GetResult().Result;
                // Sharing goes out through the system's share sheet; back from it, the form closes (and asks Play for
                // the in-app review, whose stand-in shows nothing).
                app.Tap("dialog_share_button");
                var chooser = app.OutsideIntents.Last();
                Assert.Equal(Android.Content.Intent.ActionChooser, chooser.Action);
                Assert.Equal(Android.Content.Intent.ActionSend, ((Android.Content.Intent)chooser.GetParcelableExtra(Android.Content.Intent.ExtraIntent)).Action);
                Assert.NotEqual("ConsultationRatingFormActivity", Activity(app));
                Assert.True(state.DidRate);
                Assert.Equal("Good", state.Rating);
                Assert.Equal("Clear and kind", state.Review);
            }
            finally { app.Kill(); }
        }
    }
}
