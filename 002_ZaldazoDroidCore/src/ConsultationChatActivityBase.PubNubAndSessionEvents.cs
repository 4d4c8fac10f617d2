/*
 * Connects the consultation chat screen to PubNub and reacts to session-state events from the
 * backend. Outgoing messages go through Publish, which checks the locally stored copy, publishes
 * on a background thread, sets the bubble's delivery status from PublishedMessageStatusCallback
 * and may then send a push through Amazon SNS. The shared PubNub field is created lazily by
 * whichever of Subscribe, Publish, DetailedHistory, PublishSystemMessage or
 * RegisterDevicePushNotification runs first. TerminatePubNub drops it, and DisconnectCallback
 * calls TerminatePubNub once Unsubscribe finishes, so the next call builds a fresh instance. Each
 * OnSession handler records an analytics event on first receipt and changes the toolbar and timer
 * when asked to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Work;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation.Helpers;
using LorviRel;
using com.refractored.components.stickylistheaders;
using Newtonsoft.Json;
using PubNubMessaging.Core;
using ServiceStack;
using Square.Picasso;
using uk.co.deanwild.materialshowcaseview;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener, View.IOnTouchListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        /// <summary>
        /// Nothing happens until the user confirms the dialog. The backend state change comes
        /// first, and only on its success is the other party notified and the Terminated system
        /// event published, so a failed update leaves the chat unchanged and shows an error alert.
        /// </summary>
        public async void EndSessionByDoctor(object sender, EventArgs args)
        {
            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgEndSessionByDoctorConfirm"), () =>
            {
                // The callback can run on a thread other than the one that set the locale, so the
                // English locale is forced again before calling the backend.
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // The elapsed value sent is the timer's Progress divided by ten. For example, a
                // Progress of 600 is sent as 60.
                BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.Terminated.ToFriendlyString(), sessionTimer.Progress/10, null, "", "", null)
                .Success(q =>
                {
                    try
                    {
                        var senderDisplayName = SenderDisplayName;
                        // A failed notification is only logged, so the event publish and message
                        // cleanup below still run.
                        BLL.Notify(this.ReceiverId, string.Format(Globalization.LocalizedString("ConsultationFinishedAndTerminatedNotificationMsg"), senderDisplayName), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                        {
                            Logger.LogException(ex);
                        }, runSynchronously: true);
                        // SendPush is false because the receiver has just been notified through
                        // BLL.Notify. SystemEvent messages are also never pushed by Publish. The
                        // returned Task is not awaited, so DeleteLastSystemActionMsg runs while
                        // the publish may still be in progress.
                        Publish(MessageType.SystemEvent, ConsultationState.Terminated.ToFriendlyString(), DateTime.UtcNow, null, false);
                        DeleteLastSystemActionMsg();
                    }
                    catch (Exception exInner)
                    {
                        // Errors thrown while notifying, publishing or deleting are shown to the
                        // user. The outer Error handler only covers a failed state update.
                        DialogHelper.ShowErrorAlert(this, null,
                        Logger.HandleExceptionAndGetErrorMsg(exInner));
                    }
                }, runSynchronously: true)
                .Error(ex =>
                {
                    DialogHelper.ShowErrorAlert(this, null,
                        Logger.HandleExceptionAndGetErrorMsg(ex));
                }, runSynchronously: true);
            }, null, null);
        }

        public async Task ShowDoctorEndedSessionOptions()
        {
            // Reuses the timer-ended options flow, passing a message that says the doctor ended
            // the session.
            await ShowUserTimerEndedOptions(Globalization.LocalizedString("ChatSystemMsgSessionEndedByDoctorUserMsg"));
        }

        public async Task ShowNewCaseNoResponseOptions()
        {
        }

        public async Task ShowCaseIdleOptions()
        {
        }

        public async Task<int> ShowLegalPatientInfoRequested()
        {
            // Builds the system-action view and wires both buttons to the virtual click handlers
            // before the view is shown, so no click is missed.
            SystemActionUserLegalPatientInfoRequestedView legalPatientInfoView = new SystemActionUserLegalPatientInfoRequestedView(this);
            legalPatientInfoView.BtnShowPatientInfoSelector.Click += BtnShowPatientInfoSelector_Click;
            legalPatientInfoView.BtnRejectPatientInfoSelector.Click += BtnRejectPatientInfoSelector_Click;
            // The index returned by DisplayMessageWithDelay is kept in LegalPatientInfoMsgIndex so
            // the bubble can be found again later, and it is also returned to the caller.
            LegalPatientInfoMsgIndex = await DisplayMessageWithDelay(new ChatSystemMessageBubble(new JSQSystemMediaItem(legalPatientInfoView)));
            return LegalPatientInfoMsgIndex;
        }

        protected virtual void BtnShowPatientInfoSelector_Click(object sender, EventArgs e)
        {
        }

        protected virtual void BtnRejectPatientInfoSelector_Click(object sender, EventArgs e)
        {
        }

        static void CreatePubNubInstance()
        {
        }

        protected void RegisterDevicePushNotification(string channelName, string deviceToken)
        {
            // Runs on a background thread, so this method returns before the registration
            // completes. The result arrives in PushNotificationCallBack, and failures go to
            // HandlePubNubError.
            BackgroundWorker.InvokeInBackground(() =>
            {
                // Reuses the shared instance if one exists and otherwise creates it here.
                this.PubNub = this.PubNub ?? PubNubFactory.CreatePubNubInstance();
                this.PubNub.RegisterDeviceForPush(channelName,
                                                  PushTypeService.APNS,
                                                  deviceToken,
                                                  PushNotificationCallBack,
                                                  HandlePubNubError);
            });
        }




        protected void PushNotificationCallBack(object result)
        {
            // The callback payload is only serialized and logged. Nothing else depends on it.
            var serialized = JsonConvert.SerializeObject(result);
            Logger.Log($"Push Notification CallBack - {serialized}");
        }

        protected void Subscribe(string channelName)
        {
            // Subscribing happens off the UI thread. Incoming messages go to
            // ReceivedMessagesCallback, connection state goes to DisplayConnectStatusMessage, and
            // errors go to HandlePubNubError.
            BackgroundWorker.InvokeInBackground(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                PubNub.Subscribe(channelName,
                                 ReceivedMessagesCallback,
                                 DisplayConnectStatusMessage,
                                 HandlePubNubError);
            });

        }

        protected void Unsubscribe(string channelName)
        {
            // Does nothing if no instance exists yet. When the unsubscribe completes,
            // DisconnectCallback runs and calls TerminatePubNub, which clears the shared instance.
            BackgroundWorker.InvokeInBackground(() =>
            {
                try
                {
                    ThreadingHelper.ForceEnLocaleOnRunningThread();
                    if (PubNub != null)
                    {
                        PubNub.Unsubscribe(channelName,
                                                    UnsubscribeCallback,
                                                    DisplayConnectStatusMessage,
                                                    DisconnectCallback,
                                                    HandlePubNubError);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, because this runs in the background
                    // with no caller to catch them.
                    Logger.LogException(ex);
                }
            });
        }
        protected void UnsubscribeCallback(object result)
        {
            // Logs the unsubscribe result. No state is changed here.
            var serialized = JsonConvert.SerializeObject(result);

            Logger.Log("UnsubscribeCallback" + serialized);
        }


        /// <summary>
        /// Converts a UTC time into a PubNub time token, the number of 100-nanosecond ticks since
        /// the Unix epoch. For example, one second after 1970-01-01 UTC gives 10,000,000.
        /// </summary>
        protected long GetPubNubTimeToken(DateTime dt)
        {
            var orginEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // DateTime ticks are already 100-nanosecond units, so the difference needs no further
            // scaling.
            var pubnubTimeToken = (dt - orginEpoch).Ticks;
            Logger.Log("GetPubNubTimeToken :" + pubnubTimeToken.ToString());

            return pubnubTimeToken;
        }

        public void TerminatePubNub()
        {
            // Pending requests are ended before the field is nulled. The next Subscribe, Publish
            // or DetailedHistory call then creates a fresh instance through its null-coalescing
            // assignment.
            try
            {
                Logger.Log("============================== DISPOSING PUBNUB INSTANCE ==============================");
                if (PubNub != null)
                {
                    try
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        PubNub.EndPendingRequests();
                        // If EndPendingRequests throws an ArgumentNullException, this line is
                        // skipped and the old instance stays in the field.
                        PubNub = null;
                    }
                    catch (ArgumentNullException ex)
                    {
                        Logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sends a plain SystemText message with a fixed "System" sender and no display name. It
        /// runs on the caller's thread and ignores the publish result, because both callbacks are
        /// empty.
        /// </summary>
        protected void PublishSystemMessage(string message, string receiverId)
        {
            // A null, empty or whitespace-only message or receiver id returns early and publishes
            // nothing.
            if (string.IsNullOrWhiteSpace(message) || string.IsNullOrWhiteSpace(receiverId)) return;
            try
            {

                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                var msg = new ChatMessageDto()
                {
                    ChatMessageType = MessageType.SystemText,
                    CreationDate = DateTime.UtcNow,
                    SenderId = "System",
                    ReceiverId = receiverId,
                    MessageText = message
                };
                PubNub.Publish(ViewModel.ChannelName, msg, displayCallback =>
                {

                }, errorCallback =>
                {

                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sends one chat message. When msgVisualRep is given, the stored copy of that bubble
        /// decides whether to publish again and receives the resulting delivery status. When
        /// SendPush is true and the type is neither SystemAction nor SystemEvent, a push is sent to
        /// the receiver's SNS endpoint. Exceptions are logged and not rethrown.
        /// </summary>
        public async Task Publish(MessageType msgType, string text, DateTime creationDate, string remoteMediaItemS3Url = null,
           bool SendPush = true, ChatMessageBubbleBase msgVisualRep = null, bool fromRepublish = false)
        {
            try
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                string senderId, name;
                // All three system message types are sent under the fixed "System" sender id and
                // name, and the other types use the current user's id and display name.
                if (msgType == MessageType.SystemText || msgType == MessageType.SystemAction || msgType == MessageType.SystemEvent)
                {
                    name = senderId = "System";
                }
                else
                {
                    name = this.SenderDisplayName;
                    senderId = this.SenderId;
                }
                ChatMessage storedMsg = null;
                if (msgVisualRep != null)
                {
                    // The stored record is looked up by the bubble's Id. Its media duration and
                    // delivery status drive the steps below.
                    storedMsg = ChatMessageRepository.GetChatMessage(msgVisualRep.Id);
                }

                var msg = new ChatMessageDto()
                {
                    ChatMessageType = msgType,
                    SenderDisplayName = name,
                    SenderId = senderId,
                    ReceiverId = this.ReceiverId,
                    MessageText = text,
                    CreationDate = creationDate,
                    RemoteMediaItemS3Url = remoteMediaItemS3Url
                };

                if(storedMsg!=null)
                {
                    msg.MediaDurationInSeconds = storedMsg.MediaDurationInSeconds;
                    // A record already marked Sent only has its bubble status refreshed and then
                    // returns, so it is not published twice. A record marked UploadBackgroundDone
                    // is refreshed the same way and still falls through to be published.
                    if (storedMsg.Status == DeliveryStatusType.Sent || storedMsg.Status == DeliveryStatusType.UploadBackgroundDone)
                    {
                        BackgroundWorker.InvokeInBackground(() =>
                        {
                            msgVisualRep.Status = storedMsg.Status == DeliveryStatusType.Sent ? LorviRel.DeliveryStatusType.Sent : LorviRel.DeliveryStatusType.UploadBackgroundDone;
                            ThreadingHelper.ForceEnLocaleOnRunningThread();
                            UpdateChatMessage(storedMsg);
                            // The second argument is false on a republish and true otherwise.
                            this.ReloadDataSource(true, !fromRepublish);
                        });
                        if(storedMsg.Status==DeliveryStatusType.Sent)
                        {
                            return;
                        }
                    }    
                }


                // Publishing runs in the background, so the push-notification code below starts
                // without waiting for the publish result.
                BackgroundWorker.InvokeInBackground(() =>
                {
                    ThreadingHelper.ForceEnLocaleOnRunningThread();
                    PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                    if (PubNub != null)
                    {
                        PubNub.Publish(ViewModel.ChannelName, msg, true,
                        result =>
                        {
                            ThreadingHelper.ForceEnLocaleOnRunningThread();

                            // Success depends only on PublishedMessageStatusCallback. Without a
                            // bubble, the result changes nothing here.
                            if (PublishedMessageStatusCallback(result))
                            {
                                if (msgVisualRep != null)
                                {

                                    // The bubble and its stored record are kept in step, so the
                                    // status survives a reload of the data source.
                                    msgVisualRep.Status = LorviRel.DeliveryStatusType.Sent;
                                    if (storedMsg != null)
                                    {
                                        storedMsg.Status = DeliveryStatusType.Sent;
                                        UpdateChatMessage(storedMsg);
                                    }
                                    this.ReloadDataSource(true, !fromRepublish);
                                }
                            }
                            else
                            {
                                if (msgVisualRep != null)
                                {
                                    msgVisualRep.Status = LorviRel.DeliveryStatusType.Failed;
                                    if (storedMsg != null)
                                    {
                                        storedMsg.Status = DeliveryStatusType.Failed;
                                        UpdateChatMessage(storedMsg);
                                    }
                                    this.ReloadDataSource(true, !fromRepublish);
                                }
                            }
                        },
                        pubNubError =>
                        {
                            ThreadingHelper.ForceEnLocaleOnRunningThread();

                            // On an error callback, the bubble and stored record are marked Failed
                            // before the error is displayed. When no bubble was passed,
                            // HandlePubNubError is not called either.
                            if (msgVisualRep != null)
                            {
                                msgVisualRep.Status = LorviRel.DeliveryStatusType.Failed;
                                if (storedMsg != null)
                                {
                                    storedMsg.Status = DeliveryStatusType.Failed;
                                    UpdateChatMessage(storedMsg);
                                }
                                this.ReloadDataSource(true, !fromRepublish);
                                HandlePubNubError(pubNubError);
                            }
                        }
                    );
                    }
                });


                // A message whose text equals "curatestkey", ignoring case, never sends a push.
                if (msg != null && msg.MessageText != null && msg.MessageText.ToLower() == "curatestkey") SendPush = false;

                if (SendPush && msgType != MessageType.SystemAction && msgType != MessageType.SystemEvent)
                {
                    // SystemText keeps its raw text as the alert. Text gets a "SenderName: text"
                    // prefix, and the media types replace the text with a localized notice that
                    // formats in the sender's display name.
                    string shortenMessageText = msg.MessageText;

                    if (msgType == MessageType.Text)
                    {
                        shortenMessageText = $"{SenderDisplayName}: {msg.MessageText}";
                    }

                    if (msgType == MessageType.Audio)
                    {
                        shortenMessageText = string.Format(Globalization.LocalizedString("VoiceNoteSent"), SenderDisplayName);
                    }
                    else if (msgType == MessageType.Photo)
                    {
                        shortenMessageText = string.Format(Globalization.LocalizedString("PhotoMessageSent"), SenderDisplayName);
                    }
                    else if (msgType == MessageType.Video)
                    {
                        shortenMessageText = string.Format(Globalization.LocalizedString("VideoMessageSent"), SenderDisplayName);
                    }
                    else if (msgType == MessageType.Pdf)
                    {
                        shortenMessageText = string.Format(Globalization.LocalizedString("PdfMessageSent"), SenderDisplayName);
                    }
                    else if (msgType == MessageType.File)
                    {
                        shortenMessageText = string.Format(Globalization.LocalizedString("FileMessageSent"), SenderDisplayName);
                    }

                    var userName = AppPreferencesHelper.Get("UserId");

                    // This dictionary carries the badge and sound keys and sends ItemId as a
                    // string. The next dictionary omits badge and sound and sends ItemId
                    // unconverted. Both are passed to AmazonSNSHelper.PublishAsync.
                    Dictionary<string, object> mDODict = new Dictionary<string, object>
                    {
                        { "alert", shortenMessageText },
                        { "badge", "Increment" },
                        { "sound", "default" },
                        { "ItemEntity", "Chat" },
                        { "ItemId", ViewModel.ConsultationId.ToString() },
                        { "SenderId", SenderId },
                        { "ReceiverId", ReceiverId }
                    };

                    Dictionary<string, object> mDADict = new Dictionary<string, object>
                    {
                        { "alert", shortenMessageText },
                        { "ItemEntity", "Chat" },
                        { "ItemId", ViewModel.ConsultationId },
                        { "SenderId", SenderId },
                        { "ReceiverId", ReceiverId }
                    };

                    // The push is skipped when the receiver has no SNS endpoint ARN.
                    if (!ReceiverSNSEndPointArn.IsNullOrEmpty())
                    {
                        await AmazonSNSHelper.PublishAsync(ReceiverSNSEndPointArn, shortenMessageText, mDODict, mDADict);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The retreivingHistory flag lets only one history request run at a time, and later calls
        /// return at once while it is set. HandlePubNubDetailedHistoryError clears the flag.
        /// </summary>
        public void DetailedHistory(string channelName, long start)
        {
            if (retreivingHistory)
            {
                return;
            }
            retreivingHistory = true;
            // The start token is kept so the error handler can save it as the last fetched time
            // token.
            detailedHistoryTimeTokenCapture = start;
            Logger.Log("Detailed History from {0}", start);
            BackgroundWorker.InvokeInBackground(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = PubNub ?? PubNubFactory.CreatePubNubInstance();
                // History results reuse ReceivedMessagesCallback, so fetched and live messages
                // follow the same path.
                PubNub.DetailedHistory(channelName,
                                       start,
                                       ReceivedMessagesCallback,
                                       HandlePubNubDetailedHistoryError,
                                       true);
            });
        }

        /// <summary>
        /// Clears the in-progress flag, tears down the connection on the failed channel, saves the
        /// requested start token and then tells the user on the UI thread that the chat was
        /// disconnected.
        /// </summary>
        void HandlePubNubDetailedHistoryError(PubnubClientError result)
        {
            try
            {
                retreivingHistory = false;
                Logger.Log("Detailed History error");

                // Unsubscribe runs in the background, and its DisconnectCallback calls
                // TerminatePubNub. That can null PubNub concurrently, which is why the field is
                // checked again before each call below.
                Unsubscribe(result.Channel);

                if (PubNub != null)
                {
                    Logger.Log("Calling Function {0}", "TerminateCurrentSubscriberRequest");
                    if (PubNub != null) PubNub.TerminateCurrentSubscriberRequest();

                    if (PubNub != null) PubNub.EndPendingRequests();
                }
                Logger.Log(result.Description);
                Logger.Log(result.StatusCode.ToString());

                // The token is saved only when it is set and greater than zero.
                if (detailedHistoryTimeTokenCapture.HasValue && detailedHistoryTimeTokenCapture > 0)
                {
                    UpdateLastFetchedMessageTimeToken(detailedHistoryTimeTokenCapture.Value);
                }

                RunOnUiThread(() =>
                {
                    HideTimer();
                    HideToolbar(true);
                    ProgressHud.Dismiss();

                    var actionBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.action_bar);

                    // The title is restored only if it still shows the localized "Connecting"
                    // text, so a title that has already been updated is left as it is.
                    if (actionBar != null && actionBar.Title.Contains(Globalization.LocalizedString("Connecting")))
                    {
                        actionBar.Title = oldTitle;
                    }

                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("ChatDisconnectedErrorMsg"));
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        void HandlePubNubError(string result)
        {
            // PubNub error strings are passed to Display with an "Error Callback" prefix.
            Display(string.Format("Error Callback - {0}", result));
        }


        /// <summary>
        /// Only the serialized callback text is inspected. Any payload containing "Connected"
        /// counts as a connection.
        /// </summary>
        public void DisplayConnectStatusMessage(object result)
        {
            var serialized = JsonConvert.SerializeObject(result);
            Logger.Log($"Connect Callback - {serialized}");

            if (!serialized.IsNullOrEmpty() && serialized.Contains("Connected"))
            {
                didUnSubscribe = false;
                // If the activity was destroyed before the connection arrived, it unsubscribes at
                // once.
                if (this.IsDestroyed)
                {
                    Unsubscribe(ViewModel.ChannelName);
                }
            }
        }

        /// <summary>
        /// Called when Unsubscribe completes. It records whether the payload reports "Unsubscribed"
        /// and always terminates the PubNub instance, so the next PubNub use starts a fresh one.
        /// </summary>
        public void DisconnectCallback(object result)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            var pubnubTimeToken = this.GetPubNubTimeToken(DateTime.UtcNow);
            var serialized = JsonConvert.SerializeObject(result);
            Logger.Log($"Disconnect Callback - {serialized}");

            if (!serialized.IsNullOrEmpty() && serialized.Contains("Unsubscribed"))
            {
                didUnSubscribe = true;
            }
            TerminatePubNub();
        }

        /// <summary>
        /// Returns true only when the serialized result starts with "[1", contains "Sent" and the
        /// result is a list of exactly four items. The third item is then stored as
        /// lastPublishedMessageTimeToken. A null result, a list of another length or a non-matching
        /// payload returns false.
        /// </summary>
        public bool PublishedMessageStatusCallback(object result)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            if (result != null)
            {
                var serialized = JsonConvert.SerializeObject(result);
                if (serialized.StartsWith("[1") && serialized.Contains("Sent"))
                {
                    // Success is recorded before the length check, so a matching payload of
                    // another length sets this flag and still returns false.
                    lastPublishedSucceeded = true;
                    Logger.Log("publish succeeded :" + serialized);
                    var serializedParts = result as List<object>;

                    if (serializedParts.Count == 4)
                    {
                        lastPublishedMessageTimeToken = Convert.ToInt64(serializedParts[2]);
                        Logger.Log("lastPublishedMessageTimeToken :" + lastPublishedMessageTimeToken.ToString());
                        return true;
                    }
                }
                else
                {
                    Logger.Log("PublishedMessageStatusCallback: Publish Failed " + serialized);
                    return false;
                }
            }
            return false;
        }

        #region Events coming from backend
        /// <summary>
        /// Analytics are recorded only on first receipt. The UI changes run only when
        /// triggerStateUIChanges is true, so replayed events can redraw the screen without tracking
        /// the event twice.
        /// </summary>
        protected virtual async void OnSessionAccepted(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                Analytics.Track("Consult Status Updated", new Dictionary<string, object> {
                    {"Consult State", ConsultationState.Active.ToFriendlyString()},
                    {"Consult Id" , ViewModel.ConsultationId},
                    {"Consult Type", (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.FollowUp.ToString() : ProductTypes.FirstTimeConsult.ToString() },
                    {"Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    {"Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    {"Other Party Country",ReceiverCountry  },
                    {"Other Party Tenant",ReceiverTenant }
                });
            }
            if (triggerStateUIChanges)
            {
                RunOnUiThread( () =>
                {
                    // Messages waiting to be forwarded are sent when the session becomes active,
                    // and then the toolbar and timer are shown. The timer's completion callback
                    // does nothing.
                    SendForwardMessages();
                    ShowToolbar(true);
                    ShowTimer( () =>
                    {
                        
                    });
                });
            }
        }

        protected virtual async void OnSessionRejected(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                Analytics.Track("Consult Status Updated", new Dictionary<string, object> {
                    {"Consult State", ConsultationState.Rejected.ToFriendlyString()},
                    {"Consult Id" , ViewModel.ConsultationId},
                    {"Consult Type", (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.FollowUp.ToString() : ProductTypes.FirstTimeConsult.ToString() },
                    {"Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    {"Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    {"Other Party Country",ReceiverCountry },
                    {"Other Party Tenant",ReceiverTenant }
                });
            }

            if (triggerStateUIChanges)
            {
                RunOnUiThread(() =>
                {
                    // A rejected session only hides the toolbar and leaves the timer alone.
                    HideToolbar(true);
                });
            }
        }

        protected virtual async void OnSessionClosed(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                // A closed session is reported to analytics as Lapsed.
                Analytics.Track("Consult Status Updated", new Dictionary<string, object> {
                    {"Consult State", ConsultationState.Lapsed.ToFriendlyString()},
                    {"Consult Id" , ViewModel.ConsultationId},
                    {"Consult Type", (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.FollowUp.ToString() : ProductTypes.FirstTimeConsult.ToString() },
                    {"Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    {"Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    {"Other Party Country",ReceiverCountry },
                    {"Other Party Tenant",ReceiverTenant}
                });
            }

            if (triggerStateUIChanges)
            {
                RunOnUiThread(() =>
                {
                    HideToolbar(true);
                    HideTimer();
                });
            }
        }

        protected virtual async void OnSessionEndedBySystem(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                Analytics.Track("Consult Status Updated", new Dictionary<string, object> {
                    {"Consult State", ConsultationState.EndedBySystem.ToFriendlyString()},
                    {"Consult Id" , ViewModel.ConsultationId},
                    {"Consult Type", (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.FollowUp.ToString() : ProductTypes.FirstTimeConsult.ToString() },
                    {"Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    {"Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    {"Other Party Country",ReceiverCountry },
                    {"Other Party Tenant",ReceiverTenant }
                });
            }

            if (triggerStateUIChanges)
            {
                RunOnUiThread(() =>
                {
                    HideToolbar(true);
                    HideTimer();
                });
            }

            // This is the only handler here that shows an informational chat message, and only
            // when showStateInfoMessages is true.
            if (showStateInfoMessages)
            {
                await DisplayMessageWithDelay(Globalization.LocalizedString("SessionEndedBySystem"));
            }
        }

        protected virtual async void OnSessionEndedBySystemUserConsumedAllExtensions(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                Analytics.Track("Consult Status Updated", new Dictionary<string, object> {
                    {"Consult State", ConsultationState.EndedBySystemUserConsumedAllExtensions.ToFriendlyString()},
                    {"Consult Id" , ViewModel.ConsultationId},
                    {"Consult Type", (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.FollowUp.ToString() : ProductTypes.FirstTimeConsult.ToString() },
                    {"Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    {"Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    {"Other Party Country",ReceiverCountry },
                    {"Other Party Tenant",ReceiverTenant }
                });
            }

            if (triggerStateUIChanges)
            {
                RunOnUiThread(() =>
                {
                    // The timer stays visible while the toolbar is hidden, unlike the other ending
                    // states, which hide both.
                    ShowTimer(null);
                    HideToolbar(true);
                });
            }
        }

        protected virtual async Task OnSessionTimerEnded(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                try
                {
                    // The TimedOut state is written to the backend only on first receipt, with the
                    // same Progress divided by ten value used in EndSessionByDoctor. A failure
                    // shows an error alert but does not stop the analytics call after it.
                    await BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.TimedOut.ToFriendlyString(), sessionTimer.Progress / 10, null, "", "", null);
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowErrorAlert(this, null,
                        Logger.HandleExceptionAndGetErrorMsg(ex));
                }

                Analytics.Track("Consult Status Updated", new Dictionary<string, object> {
                    {"Consult State", ConsultationState.TimedOut.ToFriendlyString()},
                    {"Consult Id" , ViewModel.ConsultationId},
                    {"Consult Type", (consult_time == FOLLOWUP_CONSULT_TIME) ? ProductTypes.FollowUp.ToString() : ProductTypes.FirstTimeConsult.ToString() },
                    {"Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    {"Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    {"Other Party Country",ReceiverCountry },
                    {"Other Party Tenant",ReceiverTenant }
                });
            }

            if (triggerStateUIChanges)
            {
                // Only the toolbar is hidden. The timer is left as it is.
                RunOnUiThread(async () =>
                {
                    HideToolbar(true);
                });
            }
        }
        #endregion

        /// <summary>
        /// Set false once the doctor has answered the new-case request.
        /// </summary>
        public bool ShowActions { get; set; }

        /// <summary>
        /// The doctor's rejection reason field, whose text ShowConsultationCaseActions sends.
        /// </summary>
        protected EditText etRejectionReason;
    }
}
