/*
 * Processes incoming consultation chat traffic for the Android chat screen.
 * ReceivedMessagesCallback parses PubNub results into typing signals, system actions, system
 * events, system text and ordinary messages, then stores and shows the ones meant for this user.
 * System events are matched by their state string in ProcessSystemEvent and sent to per-state
 * handlers. These handlers adjust the toolbar, timer and consult length, reset completion, and
 * send an analytics event only on first receipt. For history pages the callback rebuilds the
 * session timer from the message sequence, fetches the next page when a page is full, and
 * otherwise runs the last server-side state step and dismisses the HUD. PubNub errors are mapped
 * by status code to connectivity alerts or a UI freeze.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core.Helpers;
using Zaldazo.Mobile.Foundation;
using LorviRel;
using Newtonsoft.Json;
using PubNubMessaging.Core;
using ServiceStack;
using uk.co.deanwild.materialshowcaseview;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener,
        MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        /// <summary>
        /// Handles a free extension granted by the doctor. All of its work is posted to the UI
        /// thread. The triggerStateUIChanges part switches the session to the extended length. The
        /// first-time part zeroes the timer and the stored completion, so the extension starts a
        /// fresh count. Analytics is sent only once per event, not when the event is replayed.
        /// </summary>
        protected virtual async void OnSessionExtendedForFreeByDoctorRequest(bool showStateInfoMessages,
            bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            RunOnUiThread(async () =>
            {
                if (triggerStateUIChanges)
                {
                    SendForwardMessages();
                    ShowTimer();
                    ShowToolbar();
                    consult_time = EXTENDED_CONSULT_TIME;
                    // The label is built from consultationProgress as it stands here. The reset to
                    // zero in the block below runs after this line.
                    sessionTimerLabel.Text = GetTimeStringFromProgress(consultationProgress);
                }

                if (isEventReceivedForTheFirstTime)
                {
                    ResetTimer(0);
                    // Completion is zeroed both in the repository and on the in-memory chatRoom,
                    // so the persisted and cached values agree.
                    ChatRoomRepository.UpdateCompletionPercentage(chatRoom.Id, 0);
                    chatRoom.CompletionPercentageInDouble = 0;
                    // LastConsultationState holds the state string recorded before this event. The
                    // last system action message is removed only when that previous state was
                    // Started.
                    if (LastConsultationState.LastState == ConsultationState.Started.ToFriendlyString())
                    {
                        DeleteLastSystemActionMsg();
                    }

                    var eventName = "Consult Status Updated";
                    var attributes = new Dictionary<string, object>
                    {
                        { "Consult State", ConsultationState.SessionExtendedByDoctorForFree.ToFriendlyString() },
                        { "Consult Id", ViewModel.ConsultationId },
                        { "Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString() },
                        { "Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                        { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                        { "Other Party Country", ReceiverCountry},
                        { "Other Party Tenant", ReceiverTenant}
                    };
                    Analytics.Track(eventName, attributes);
                }
            });
        }

        /// <summary>
        /// Handles a doctor's request for a paid extension. Unlike the free extension, it leaves
        /// the timer, consult length and completion unchanged. It only hides the toolbar when UI
        /// changes are requested. The analytics part runs on the calling thread; only the toolbar
        /// change is posted to the UI thread.
        /// </summary>
        protected virtual async void OnSessionExtendedForTokenByDoctorRequest(bool showStateInfoMessages,
            bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                if (LastConsultationState.LastState == ConsultationState.Started.ToFriendlyString())
                {
                    DeleteLastSystemActionMsg();
                }

                var eventName = "Consult Status Updated";
                // The tracked state is SessionFeedbackRequestedByDoctorForCredit, the same state
                // string that ProcessSystemEvent routes to this handler.
                var attributes = new Dictionary<string, object>
                {
                    { "Consult State", ConsultationState.SessionFeedbackRequestedByDoctorForCredit.ToFriendlyString() },
                    { "Consult Id", ViewModel.ConsultationId },
                    { "Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString()},
                    { "Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    { "Other Party Country", ReceiverCountry},
                    { "Other Party Tenant", ReceiverTenant}
                };
                Analytics.Track(eventName, attributes);
            }


            if (triggerStateUIChanges)
            {
                RunOnUiThread(async () =>
                {
                    HideToolbar();
                });
            }
        }

        /// <summary>
        /// Handles a paid extension started by the user. It matches the free doctor extension, and
        /// when showStateInfoMessages is set it also posts two localized system messages after the
        /// first-time reset.
        /// </summary>
        protected virtual async void OnSessionExtendedForTokenByUserRequest(bool showStateInfoMessages,
            bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            RunOnUiThread(async () =>
            {
                if (triggerStateUIChanges)
                {
                    SendForwardMessages();
                    ShowToolbar();
                    ShowTimer();
                    consult_time = EXTENDED_CONSULT_TIME;
                    sessionTimerLabel.Text = GetTimeStringFromProgress(consultationProgress);
                }

                if (isEventReceivedForTheFirstTime)
                {
                    ResetTimer(0);
                    ChatRoomRepository.UpdateCompletionPercentage(chatRoom.Id, 0);
                    chatRoom.CompletionPercentageInDouble = 0;
                    if (LastConsultationState.LastState == ConsultationState.Started.ToFriendlyString())
                    {
                        DeleteLastSystemActionMsg();
                    }

                    var eventName = "Consult Status Updated";
                    var attributes = new Dictionary<string, object>
                    {
                        { "Consult State", ConsultationState.SessionExtendedByUserForCredit.ToFriendlyString() },
                        { "Consult Id", ViewModel.ConsultationId },
                        { "Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString()},
                        { "Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                        { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                        { "Other Party Country", ReceiverCountry},
                        { "Other Party Tenant", ReceiverTenant}
                    };
                    Analytics.Track(eventName, attributes);
                }

                if (showStateInfoMessages)
                {
                    // Both displays are awaited one after the other, so the second message appears
                    // only after the first has finished its 500 delay, which keeps them in order.
                    await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionExtended1"), 500);
                    await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionExtended2"), 500);
                }
            });
        }

        /// <summary>
        /// Handles a free follow-up started by the user. It sets the follow-up length instead of
        /// the extended one. Unlike the other extension handlers, it never deletes the last system
        /// action message. It shows its info message before the first-time reset and analytics run.
        /// </summary>
        protected virtual async void OnSessionExtendedByUserFollowUpRequest(bool showStateInfoMessages,
            bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            RunOnUiThread(async () =>
            {
                if (triggerStateUIChanges)
                {
                    SendForwardMessages();
                    ShowToolbar();
                    ShowTimer();
                    consult_time = FOLLOWUP_CONSULT_TIME;
                    sessionTimerLabel.Text = GetTimeStringFromProgress(consultationProgress);
                }

                if (showStateInfoMessages)
                {
                    await DisplayMessageWithDelay(Globalization.LocalizedString("SessionExtendedByFollowUpRequest"), 500);
                }

                if (isEventReceivedForTheFirstTime)
                {
                    ResetTimer(0);
                    ChatRoomRepository.UpdateCompletionPercentage(chatRoom.Id, 0);
                    chatRoom.CompletionPercentageInDouble = 0;
                    var eventName = "Consult Status Updated";
                    var attributes = new Dictionary<string, object>
                    {
                        { "Consult State", ConsultationState.SessionExtendedByUserForFreeFollowup.ToFriendlyString() },
                        { "Consult Id", ViewModel.ConsultationId },
                        { "Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString()},
                        { "Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                        { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                        { "Other Party Country", ReceiverCountry},
                        { "Other Party Tenant", ReceiverTenant}
                    };
                    Analytics.Track(eventName, attributes);
                }
            });
        }

        /// <summary>
        /// Handles a session the doctor has ended. Analytics runs first on the calling thread. When
        /// UI changes are requested, the toolbar and timer are hidden on the UI thread, with no
        /// change to progress or consult length.
        /// </summary>
        protected virtual async void OnSessionDoctorEnded(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                var eventName = "Consult Status Updated";
                var attributes = new Dictionary<string, object>
                {
                    { "Consult State", ConsultationState.SessionEndedByDoctor.ToFriendlyString() },
                    { "Consult Id", ViewModel.ConsultationId },
                    { "Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString()},
                    { "Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    { "Other Party Country", ReceiverCountry},
                    { "Other Party Tenant", ReceiverTenant}
                };
                Analytics.Track(eventName, attributes);
            }

            if (triggerStateUIChanges)
            {
                RunOnUiThread(async () =>
                {
                    HideToolbar();
                    HideTimer();
                });
            }
        }

        /// <summary>
        /// A Requested event only produces the first-time analytics entry. It makes no UI change
        /// and touches no timer state.
        /// </summary>
        protected virtual async void OnSessionRequested(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            if (isEventReceivedForTheFirstTime)
            {
                var eventName = "Consult Status Updated";
                var attributes = new Dictionary<string, object>
                {
                    { "Consult State", ConsultationState.Requested.ToFriendlyString() },
                    { "Consult Id", ViewModel.ConsultationId },
                    { "Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.Followup.ToString() : ProductTypes.Consultation.ToString() },
                    { "Doctor Name", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}" },
                    { "Doctor Specialty", ViewModel.SpecialtyTitle_en },
                    { "Other Party Country", ReceiverCountry},
                    { "Other Party Tenant", ReceiverTenant}
                };
                Analytics.Track(eventName, attributes);
            }
        }

        /// <summary>
        /// Acts only on the legal patient-info request. Any other action type is silently ignored.
        /// The work is posted to the UI thread because showing the request touches views.
        /// </summary>
        public async void ProcessSystemAction(SystemActionType actionType)
        {
            RunOnUiThread(async () =>
            {
                if (actionType == SystemActionType.LEGAL_PA_INFO_REQ)
                {
                    await ShowLegalPatientInfoRequested();
                }
            });
        }

        /// <summary>
        /// Matches the event string against each state's friendly string in turn, and the first
        /// match selects the handler. The handlers are async void and are not awaited. The
        /// last-state write at the end therefore does not wait for any delayed messages they
        /// display. A string that matches no state is still recorded as the last state.
        /// </summary>
        public async void ProcessSystemEvent(string EventType, bool showStateInfoMessages, bool triggerStateUIChanges,
            bool isEventReceivedForTheFirstTime)
        {
            if (EventType == ConsultationState.Requested.ToFriendlyString())
            {
                OnSessionRequested(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.Accepted.ToFriendlyString())
            {
                OnSessionAccepted(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.Rejected.ToFriendlyString())
            {
                OnSessionRejected(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.Started.ToFriendlyString())
            {
                // A Started event goes to OnSessionTimerEnded; no handler here is named after
                // Started.
                OnSessionTimerEnded(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionExtendedByDoctorForFree.ToFriendlyString())
            {
                OnSessionExtendedForFreeByDoctorRequest(showStateInfoMessages, triggerStateUIChanges,
                    isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionFeedbackRequestedByDoctorForCredit.ToFriendlyString())
            {
                OnSessionExtendedForTokenByDoctorRequest(showStateInfoMessages, triggerStateUIChanges,
                    isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionExtendedByUserForCredit.ToFriendlyString())
            {
                OnSessionExtendedForTokenByUserRequest(showStateInfoMessages, triggerStateUIChanges,
                    isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionExtendedByUserForFreeFollowup.ToFriendlyString())
            {
                OnSessionExtendedByUserFollowUpRequest(showStateInfoMessages, triggerStateUIChanges,
                    isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionEndedByDoctor.ToFriendlyString())
            {
                OnSessionDoctorEnded(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionEndedByUser.ToFriendlyString())
            {
                OnSessionClosed(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }
            else if (EventType ==
                     ConsultationState.SessionEndedBySystemUserConsumedAllFeedbackRequests.ToFriendlyString())
            {
                OnSessionEndedBySystemUserConsumedAllExtensions(showStateInfoMessages, triggerStateUIChanges,
                    isEventReceivedForTheFirstTime);
            }
            else if (EventType == ConsultationState.SessionEndedBySystem.ToFriendlyString())
            {
                OnSessionEndedBySystem(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
            }

            // The state is stored both in the repository and on the in-memory chatRoom, so later
            // handlers and reloads see the same last state.
            ChatRoomRepository.UpdateLastState(chatRoom.Id, EventType);
            chatRoom.LastState = EventType;
        }

        /// <summary>
        /// Accepts a PubNub result and tells its shape by element count. Three elements are a
        /// single live message with its timetoken at index 1. Four elements are a history page
        /// whose first element is the message list and whose timetoken is at index 2. Any other
        /// list count leaves msgs empty but still runs the UI block. A non-list result only
        /// dismisses the HUD.
        /// </summary>
        public void ReceivedMessagesCallback(object result)
        {
            try
            {
                // Any callback, live or history, marks history retrieval as finished.
                retreivingHistory = false;
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                var RetrivedFromHistoryAPI = false;
                // The timetoken index defaults to the live-message slot and is moved to 2 only for
                // history pages.
                var timeStampPosition = 1;
                long timeStampUnix = default(long);
                DateTime? timeStamp = null;
                if (result is List<object>)
                {
                    List<object> chatMessages = result as List<object>;
                    // The first element is serialized back to JSON so it can be deserialized into
                    // a typed DTO. This works whether the element holds a single message or a list
                    // of them.
                    string msgStr = JsonConvert.SerializeObject(chatMessages[0]);

                    List<ChatMessageDto> msgs = new List<ChatMessageDto>();
                    if (chatMessages.Count == 3)
                    {
                        timeStampPosition = 1;
                        ChatMessageDto msg = JsonConvert.DeserializeObject<ChatMessageDto>(msgStr);
                        // Typing signals from the other party only update the indicator, and only
                        // while auto-scroll is on. They return early, so no timetoken is saved and
                        // the HUD is not touched. A typing signal from this user does not return
                        // here and falls through to the type checks below.
                        if (msg.isTypingIndicatorSignal && msg.SenderId != SenderId)
                        {

                            RunOnUiThread(() =>
                            {
                                if (AutoScrollToBottom)
                                {
                                    ShowTypingIndicator = msg.ShowTypingIndicator;
                                    scrollToBottomAnimated(true);
                                }
                            });
                            return;
                        }
                        else if (msg.ChatMessageType == MessageType.SystemEvent)
                        {
                            msgs.Add(msg);
                        }
                        else if (msg.ChatMessageType == MessageType.SystemAction)
                        {
                            // A system action with no receiver counts as a broadcast. System
                            // actions are run directly and never added to msgs, so they are
                            // neither stored nor shown.
                            if (StringExtensions.IsNullOrEmpty(msg.ReceiverId) || msg.ReceiverId == SenderId)
                            {
                                ProcessSystemAction(msg.SystemActionType);
                            }
                        }
                        else if (msg.ChatMessageType == MessageType.SystemText)
                        {
                            if (StringExtensions.IsNullOrEmpty(msg.ReceiverId) || msg.ReceiverId == SenderId)
                            {
                                // Literal backslash-n sequences in the text become real line
                                // breaks. For example, the characters Hi, backslash, n, Doc become
                                // Hi on one line and Doc on the next.
                                if (msg.MessageText?.Contains("\\n") == true)
                                {
                                    msg.MessageText = msg.MessageText.ReplaceAll("\\n", "\n");
                                }

                                msgs.Add(msg);
                            }
                        }
                        else
                        {
                            msgs.Add(msg);
                        }
                    }
                    else if (chatMessages.Count == 4)
                    {
                        // A history page arrives as a list, and the flag set here switches on the
                        // timer rebuild, paging and first-load display rules in the UI block.
                        msgs = JsonConvert.DeserializeObject<List<ChatMessageDto>>(msgStr);
                        RetrivedFromHistoryAPI = true;
                        timeStampPosition = 2;
                    }

                    // A zero or missing timetoken leaves timeStamp null and timeStampUnix zero.
                    // The zero later stops the last-fetched token from being updated.
                    if (chatMessages.Count > timeStampPosition &&
                        Convert.ToInt64(chatMessages[timeStampPosition]) != 0)
                    {
                        timeStampUnix = Convert.ToInt64(chatMessages[timeStampPosition]);
                        timeStamp = Pubnub.TranslatePubnubUnixNanoSecondsToDateTime(timeStampUnix);
                    }

                    var timerProgressForHistoryFetches = consultationProgress;

                    RunOnUiThread(async () =>
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        for (int i = 0; i < msgs.Count; i++)
                        {
                            bool isTimerMessage = false;
                            // System text for this user is shown only as a delayed system message
                            // and flagged as a timer message, which stops it being saved or shown
                            // as a chat bubble below. The history path reaches this point without
                            // the line-break conversion done above, so it converts here too.
                            if (msgs[i].ChatMessageType == MessageType.SystemText)
                            {
                                if (StringExtensions.IsNullOrEmpty(msgs[i].ReceiverId) ||
                                    msgs[i].ReceiverId == SenderId)
                                {
                                    if (msgs[i].MessageText?.Contains("\\n") == true)
                                    {
                                        msgs[i].MessageText = msgs[i].MessageText.ReplaceAll("\\n", "\n");
                                    }

                                    isTimerMessage = true;
                                    // The display is not awaited, so the loop goes on at once.
                                    // Several system texts each run their own 5000 delay in
                                    // parallel.
                                    DisplayMessageWithDelay(msgs[i].MessageText, 5000);
                                }
                            }
                            else if (msgs[i].ChatMessageType == MessageType.SystemEvent)
                            {
                                // In history, an event drives UI changes and first-time side
                                // effects only when it is the page's last system event and no
                                // message from this user comes after it. Example: for event at 0,
                                // own text at 1, event at 2, index 0 is replayed silently and
                                // index 2 is treated as current. If an own message sat at index 3,
                                // index 2 would be silent too.
                                if (RetrivedFromHistoryAPI)
                                {
                                    bool isTheLatestConsultationAckEvent = true;
                                    var indexForLastConsulationStateChangeEventMsg =
                                        msgs.FindLastIndex(q => q.ChatMessageType == MessageType.SystemEvent);
                                    var indexForLastUserInitiatedMsg =
                                        msgs.FindLastIndex(q => q.SenderId == SenderId);
                                    if (indexForLastConsulationStateChangeEventMsg > i ||
                                        indexForLastUserInitiatedMsg > i)
                                    {
                                        isTheLatestConsultationAckEvent = false;
                                    }

                                    ProcessSystemEvent(msgs[i].MessageText, true, isTheLatestConsultationAckEvent,
                                        isTheLatestConsultationAckEvent);
                                }
                                else
                                {
                                    // A live event is always treated as current and first-time,
                                    // with info messages shown.
                                    ProcessSystemEvent(msgs[i].MessageText, true, true, true);
                                }
                            }

                            // isInComing is 1 for messages from anyone other than this user,
                            // including System, and 0 for this user's own messages.
                            var isInComing = msgs[i].SenderId != SenderId ? 1 : 0;
                            bool showChatMessage = false;
                            // On the first history load, messages from both parties are shown.
                            // After that, only incoming ones are shown from this path; our own
                            // echoes are skipped here (they were shown when sent). System-sent
                            // messages are shown only when addressed to this user.
                            if (RetrivedFromHistoryAPI && isFirstTimeInitiated)
                            {
                                if (msgs[i].SenderId == "System")
                                {
                                    showChatMessage = msgs[i].ReceiverId == SenderId;
                                }
                                else
                                {
                                    showChatMessage = true;
                                }
                            }
                            else if (isInComing == 1)
                            {
                                if (msgs[i].SenderId == "System")
                                {
                                    showChatMessage = msgs[i].ReceiverId == SenderId;
                                }
                                else
                                {
                                    showChatMessage = true;
                                }
                            }
                            else
                            {
                                showChatMessage = false;
                            }

                            // In the non-user app, welcome messages are never shown, whichever
                            // branch above allowed them.
                            var isWelcomeMessage = IsWelcomeMessage(msgs[i]);
                            if (!BLL.isUserApp && isWelcomeMessage)
                            {
                                showChatMessage = false;
                            }

                            if (showChatMessage && isTimerMessage == false)
                            {
                                // The message is saved first, and its local id is passed on to the
                                // display. Incoming messages are stored as Read and own messages
                                // as Delivered. timeStamp may be null when no timetoken came with
                                // the result.
                                var savedMessageId = SaveChatMessage(0, msgs[i].ChatMessageType, GetDestinationType(msgs[i].SenderId),
                                    msgs[i].SenderId, msgs[i].ReceiverId, msgs[i].SenderDisplayName, msgs[i].MessageText, msgs[i].CreationDate,
                                    msgs[i].LocalMediaItemFileUrl, msgs[i].RemoteMediaItemS3Url,
                                    isInComing == 1 ? DeliveryStatusType.Read : DeliveryStatusType.Delivered,
                                    msgs[i].MediaDurationInSeconds, timeStamp);
                                Logger.Log("Message with text {0} added to local DB , received at {1}",
                                    msgs[i].MessageText, timeStamp);
                                var messageStatus = isInComing == 1 ? DeliveryStatusType.Read : DeliveryStatusType.Delivered;
                                // Media messages are displayed as Pending even though they were
                                // saved above with Read or Delivered.
                                if (msgs[i].ChatMessageType == MessageType.Photo || msgs[i].ChatMessageType == MessageType.Video ||
                                    msgs[i].ChatMessageType == MessageType.Audio || msgs[i].ChatMessageType == MessageType.Pdf ||
                                    msgs[i].ChatMessageType == MessageType.File)
                                {
                                    messageStatus = DeliveryStatusType.Pending;
                                }
                                
                                // This flag is true for live messages and false for history
                                // messages.
                                DisplayChatMessage(savedMessageId, msgs[i].ChatMessageType, msgs[i].MessageText,
                                    msgs[i].SenderId, msgs[i].SenderDisplayName, msgs[i].CreationDate,
                                    msgs[i].RemoteMediaItemS3Url,
                                    isInComing == 1
                                    , true, !RetrivedFromHistoryAPI,
                                    messageStatus,
                                    msgs[i].MediaDurationInSeconds
                                    );
                            }

                            // Rebuilds the session timer from the history page, message by
                            // message, and saves completion after each one. Live messages never
                            // change the timer here.
                            if (RetrivedFromHistoryAPI)
                            {
                                // Weights are added only while the bar is under 1000 and the
                                // message is actually shown. Hidden, welcome and timer messages
                                // therefore never advance the count. The single ampersand
                                // evaluates both operands, which for these two bool checks gives
                                // the same result.
                                if ((sessionTimer.Progress < 1000) & showChatMessage)
                                {
                                    // Text weight is computed from the text itself, while video,
                                    // audio, PDF and file weights also receive the media duration.
                                    if (msgs[i].ChatMessageType == MessageType.Text && !isWelcomeMessage)
                                    {
                                        timerProgressForHistoryFetches +=
                                            CalculateTimerProgressPerMessages(TimerProgressWeights.TextMessage, 0, msgs[i].MessageText);
                                    }
                                    else if (msgs[i].ChatMessageType == MessageType.Photo)
                                    {
                                        timerProgressForHistoryFetches +=
                                            CalculateTimerProgressPerMessages(TimerProgressWeights.PhotoMessage);
                                    }
                                    else if (msgs[i].ChatMessageType == MessageType.Video)
                                    {
                                        timerProgressForHistoryFetches +=
                                            CalculateTimerProgressPerMessages(TimerProgressWeights.VideoMessge,
                                                msgs[i].MediaDurationInSeconds);
                                    }
                                    else if (msgs[i].ChatMessageType == MessageType.Audio)
                                    {
                                        timerProgressForHistoryFetches +=
                                            CalculateTimerProgressPerMessages(TimerProgressWeights.AudioMessage,
                                                msgs[i].MediaDurationInSeconds);
                                    }
                                    else if (msgs[i].ChatMessageType == MessageType.Pdf)
                                    {
                                        timerProgressForHistoryFetches +=
                                            CalculateTimerProgressPerMessages(TimerProgressWeights.PdfMessage,
                                                msgs[i].MediaDurationInSeconds);
                                    }
                                    else if (msgs[i].ChatMessageType == MessageType.File)
                                    {
                                        timerProgressForHistoryFetches +=
                                            CalculateTimerProgressPerMessages(TimerProgressWeights.FileMessage,
                                                msgs[i].MediaDurationInSeconds);
                                    }
                                }

                                // A System message carrying an extension state restarts the
                                // accumulated progress at zero and sets the matching consult
                                // length, in the same way the live handlers reset the timer.
                                // Example: five texts followed by SessionExtendedByUserForCredit
                                // drop progress back to 0, and only later messages count.
                                if (msgs[i].SenderId == "System")
                                {
                                    if (msgs[i].MessageText == ConsultationState.SessionExtendedByDoctorForFree
                                            .ToFriendlyString())
                                    {
                                        timerProgressForHistoryFetches = 0;
                                        consult_time = EXTENDED_CONSULT_TIME;
                                    }
                                    else if (msgs[i].MessageText == ConsultationState
                                                 .SessionFeedbackRequestedByDoctorForCredit.ToFriendlyString())
                                    {
                                        timerProgressForHistoryFetches = 0;
                                        consult_time = EXTENDED_CONSULT_TIME;
                                    }
                                    else if (msgs[i].MessageText ==
                                             ConsultationState.SessionExtendedByUserForCredit.ToFriendlyString())
                                    {
                                        timerProgressForHistoryFetches = 0;
                                        consult_time = EXTENDED_CONSULT_TIME;
                                    }
                                    else if (msgs[i].MessageText == ConsultationState.SessionExtendedByUserForFreeFollowup
                                                 .ToFriendlyString())
                                    {
                                        timerProgressForHistoryFetches = 0;
                                        consult_time = FOLLOWUP_CONSULT_TIME;
                                    }
                                }

                                // Bar, cached progress and label are updated after every history
                                // message, so the final values are those left by the last message
                                // on the page.
                                sessionTimer.Progress = (int) timerProgressForHistoryFetches;
                                consultationProgress = timerProgressForHistoryFetches;
                                sessionTimerLabel.Text = GetTimeStringFromProgress(timerProgressForHistoryFetches);
                                Logger.Log("TimerProgressForHistoryFetches = " + timerProgressForHistoryFetches);

                                // Completion is triggered from history only during the
                                // server-state restore, once progress has reached 1000 and the
                                // chat room is not yet stored as 100 percent complete. This avoids
                                // completing the same consultation twice.
                                if (isExecuteLastServerSideStateMethodCalled && consultationProgress >= 1000 &&
                                    chatRoom.CompletionPercentageInDouble < 100)
                                {
                                    await ProgressViewDidComplete((int)consultationProgress);
                                }

                                // Progress runs on a 0 to 1000 scale and is stored as a percentage
                                // by dividing by 10. For example, 1000 becomes 100 and 500 becomes
                                // 50.
                                var percentageValue = (timerProgressForHistoryFetches / 10);
                                ChatRoomRepository.UpdateCompletionPercentage(chatRoom.Id, percentageValue);
                                chatRoom.CompletionPercentageInDouble = percentageValue;
                            }
                        }

                        // The last-fetched timetoken advances for history pages, or for live
                        // results whose first message came from someone else. Echoes of this
                        // user's own messages do not move it, and a zero timetoken is never
                        // stored.
                        if (RetrivedFromHistoryAPI ||
                            (msgs != null && msgs.Count > 0 && msgs[0].SenderId != SenderId))
                        {
                            if (timeStampUnix != 0)
                            {
                                UpdateLastFetchedMessageTimeToken(timeStampUnix);
                            }
                        }

                        if (RetrivedFromHistoryAPI && AutoScrollToBottom)
                        {
                            scrollToBottomAnimated(true);
                        }


                        // A page of exactly 100 messages is taken as full, and the next page is
                        // requested from this page's timetoken. That page comes back through this
                        // same callback. The final state step, HUD dismissal and first-load reset
                        // wait until a shorter page, or a live message, reaches the else branch.
                        if (RetrivedFromHistoryAPI && msgs != null && msgs.Count == 100)
                        {
                            Logger.Log("DetailedHistory with next page ({0}, {1})", ViewModel?.ChannelName,
                                timeStampUnix);
                            DetailedHistory(ViewModel?.ChannelName, timeStampUnix);
                        }
                        else
                        {
                            try
                            {
                                // If the loaded messages contain any system action, the restore
                                // flag is cleared before the state step runs.
                                if (isExecuteLastServerSideStateMethodCalled && msgs != null)
                                {
                                    if (msgs.Where(m => m.ChatMessageType == MessageType.SystemAction).Count() > 0)
                                    {
                                        isExecuteLastServerSideStateMethodCalled = false;
                                    }
                                }

                                // Failures in the state step are logged and swallowed, so the HUD
                                // is still dismissed and the first-load flag still cleared.
                                ExecuteConsultationLastServerSideState();
                            }
                            catch (Exception exp)
                            {
                                Logger.LogException(exp);
                            }
                            ProgressHud.Dismiss();

                            // After this point, later history loads show only incoming messages,
                            // following the display rule above.
                            isFirstTimeInitiated = false;
                        }
                    });
                }
                else
                {
                    // A result that is not a list carries nothing to render, so only the HUD is
                    // dismissed.
                    ProgressHud.Dismiss();
                }
            }
            catch (Exception exp)
            {
                // Any parsing or conversion error before the UI block is posted ends here. The HUD
                // is dismissed so the screen is not left blocked.
                ProgressHud.Dismiss();
                Logger.LogException(exp);
            }
        }

        /// <summary>
        /// Queues the text to be logged on the UI thread through the thread pool, and returns
        /// without waiting.
        /// </summary>
        public void Display(string strText)
        {
            ThreadPool.QueueUserWorkItem((a) => RunOnUiThread(() =>
            {
                Logger.Log(strText);
            }));
        }

	    /// <summary>
	    /// Dismisses the HUD, logs the error, then acts by status code. 103, 106, 108, 123 and 124
	    /// alert the user about the connection. 109 starts the connectivity freeze and 110 ends it.
	    /// Any other code is only logged. Every error, whatever its code, is then passed to
	    /// DisplayErrorMessageSegments.
	    /// </summary>
	    public void HandlePubNubError(PubnubClientError result)
        {
            ProgressHud.Dismiss();
            Logger.Log(result.Description);
            Logger.Log(result.StatusCode.ToString());
            switch (result.StatusCode)
            {
                case 103:
                    AlertUserOfBadInternet();
                    break;

                case 106:
                    AlertUserOfBadInternet();
                    break;

                case 108:
                    AlertUserOfBadInternet();
                    break;

                case 109:
                    // The freeze start and end are posted to the UI thread, while the bad-internet
                    // alerts are called directly on the callback's thread.
                    RunOnUiThread(() =>
                    {
                        StartConnectivityUIFreeze();
                    });
                    break;

                case 110:
                    RunOnUiThread(() =>
                    {
                        EndConnectivityUIFreeze();
                    });
                    break;

                case 123:
                    AlertUserOfBadInternet();
                    break;

                case 124:
                    AlertUserOfBadInternet();
                    break;
            }

            DisplayErrorMessageSegments(result);
        }
    }
}
