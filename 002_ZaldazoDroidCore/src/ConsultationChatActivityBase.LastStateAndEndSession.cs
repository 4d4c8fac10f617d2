/*
 * Runs the consultation side of the chat screen: it syncs the consultation state from the server,
 * plays scripted conversations, adds chat bubbles, and handles the action bubbles offered when the
 * session timer ends. The server state is read into LastConsultationState and compared with the
 * locally stored chat room, then passed to ProcessSystemEvent. Bubbles are added to the shared
 * Messages list through ShowMessage, which also records the index that DeleteLastSystemActionMsg
 * later uses to remove an action bubble. State changes go through BLL.UpdateConsultationState with
 * Success/Error callbacks; on success the receiver is notified (failures only logged) and a
 * SystemEvent is published.
 */
using Android.OS;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using LorviRel;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using uk.co.deanwild.materialshowcaseview;
using AndroidUri = Android.Net.Uri;
using System.Linq.Expressions;
using Android.Graphics;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        /// <summary>
        /// async void, so callers cannot await it; every exception from the steps below is caught
        /// and shown as an alert instead of escaping.
        /// </summary>
        protected virtual async void ExecuteConsultationLastServerSideState()
        {
            try
            {
                // The flag is set before the first await, so a second call made while the fetch is
                // still running also returns at once. The finally block still runs on this early
                // return, so the progress HUD is dismissed either way.
                if (isExecuteLastServerSideStateMethodCalled) return;
                else isExecuteLastServerSideStateMethodCalled = true;

                // This fetch catches its own errors and shows its own alert; if it fails,
                // LastConsultationState keeps whatever value it had before the call.
                await FetchConsultationLastState();
                // Re-read after the fetch so the comparison below uses the stored room for this
                // channel.
                chatRoom = ChatRoomRepository.GetChatRoom(this.ViewModel.ChannelName);

                // True when the state stored in the local chat room differs from the server's
                // latest state. For example, stored "TimerEnded" and server "ExtendedByUser" gives
                // true; the same value on both gives false.
                bool statusChanged = chatRoom.LastState != LastConsultationState.LastState;
                ProcessSystemEvent(LastConsultationState.LastState, statusChanged, true, statusChanged);

                // Logic to check in original App.
                // If the room has more than 100% is filled and is locked in the time being then it should show end chat options.
                if (chatRoom.CompletionPercentageInDouble >= 100
                    && LastConsultationState.LastState != ConsultationState.OutOfService.ToFriendlyString()
                    && LastConsultationState.LastState != ConsultationState.EndedByDoctor.ToFriendlyString()
                    && LastConsultationState.LastState != ConsultationState.EndedByUser.ToFriendlyString()
                    && LastConsultationState.LastState != ConsultationState.TimerEnded.ToFriendlyString()
                    && LastConsultationState.LastState != ConsultationState.DoctorOutOfSession.ToFriendlyString()
                    && LastConsultationState.LastState != ConsultationState.EndedByTimerConsumedByUser.ToFriendlyString()
                    )
                {
                    // Reached only when the room is at least 100% complete and the server state is
                    // none of the six ending states listed above; the out-of-service state is then
                    // processed with all three flags set.
                    ProcessSystemEvent(ConsultationState.OutOfService.ToFriendlyString(), true, true, true);
                }

                // Not awaited; the base version returns an already completed task, so the call is
                // effectively instant unless a subclass overrides it.
                ProcessConsultationAttributes();
            }
            catch (Exception ex)
            {
                // The message "Can't connect to server" is the fallback passed to the logger
                // helper, which builds the text that is shown.
                DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex, null, "Can't connect to server. Please try again later.", "ExecuteConsultationLastServerSideState"));
            }
            finally
            {
                ProgressHud.Dismiss();
            }
        }
        protected virtual async Task FetchConsultationLastState()
        {
            try
            {
                // The awaited BLL call returns a response object, and its Result property holds
                // the state that is stored.
                LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result;

                chatRoom = ChatRoomRepository.GetChatRoom(this.ViewModel.ChannelName);

            }
            catch (Exception ex)
            {
               DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex, null, "Can't connect to server. Please try again later.", "FetchConsultationLastState"));
            }
        }
      

        /// <summary>
        /// Overridable hook called after the state sync; the base version does nothing and returns
        /// a completed task.
        /// </summary>
        protected virtual Task ProcessConsultationAttributes()
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Shows the messages of the conversation to the user.
        /// </summary> 
        public async Task StartConversationEmulation()
        {
            //Video
            string filePath = "Video.mp4";
            // The timer is hidden before the scripted messages start.
            HideTimer();

            // Each message below is awaited before the next starts, so bubbles appear strictly in
            // order. Every call waits its delay first and then shows the bubble. The delays add up
            // to 79,000 ms, so the script takes about 79 seconds plus display time.
            string msg = "";

            msg = "  السلام عليكم دكتور .. أنا أم لثلاثة أطفال لدي طفل عمره ٨ سنوات مشاكس بشكل غير طبيعي وكثير الحركة والإزعاج";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = "سجلت له فيديو وهو يلعب لتراه طبيعة حركته الكثيرة فهل هذا شئ طبيعي أم لا ؟";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            // A null message sends this call down the media branch, where the file name is passed
            // as the media path of a Photo bubble.
            await DisplayMessageOnBehalfOfUser(null, 5000, filePath, MessageType.Text);

            msg = "وعليكم السلام ورحمة الله وبركاته وأهلًا بك أختي .. هل هذا الإزعاج فقط في المنزل أم في أماكن أخرى ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 6000);
            msg = "في كل مكان أخذه عليه حتى أن المدرسين اشتكوا منه في المدرسة";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = " هل يجلس في المدرسة بالكرسي المخصص له في الصف أم أنه يتململ كثيرًا ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "لا دكتور لا يستطيع الجلوس على أي مقعد بل يبدأ في التململ فورًا";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = "هل ابنك عنيف في اللعب وفي معاملته للأطفال الآخرين ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "نعم عنيف";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = "عندما تحاولين مناداته هل يلتفت لك بسرعة ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "لأ ، يجب أن نناديه أكثر من مرة حتى ينتبه الي حتى أن المعلمين اشتكوا من قلة انتباهه";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = "كيف تحصيله الدراسي ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "رغم أنه ذكي في الأمور العملية إلا أن مستواه التحصيلي منخفض";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = "هل يستطيع إكمال المهام المطلوبة منه حتى النهاية ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "لا يستطيع الصبر لإكمال أي مهمة.";
            await DisplayMessageOnBehalfOfUser(msg, 3000);
            msg = "هل هو كثير الشرود والنسيان ؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "نعم وهو كثيرا ما ينسى أن يأخذ افطاره المنزلي أو ينسى واجباته المدرسية";
            await DisplayMessageOnBehalfOfUser(msg, 3000);

            msg = "نعم أختي أعتقد أن لدي تشخيص مبدئي عن الحالة وهي أنه ابنك يعاني من اضطراب فرط الحركة ونقص الإنتباه أو ما يسمى باللغة الإنجليزية ADHD";
            await DisplayMessageOnBehalfOfDoctor(msg, 4000);
            msg = "وهذا الاضطراب نسبته انتشاره حوالي ٣-٤٪ وهو يكثر في عائلات دون الأخرى والطفل المصاب بهذا الاضطراب لا يستطيع السيطرة على الطاقة الزائدة لديه ولا أن يكبح غضبه وهو لا يستطيع أن ينتبه";
            await DisplayMessageOnBehalfOfDoctor(msg, 4000);
            msg = " والأعراض التي تظهر على طفلك كثير ما يخطئ البعض أنها ناجمة عن قلة تربية للطفل أو أنه غير مؤدب ولكن في الحقيقة فإن      طفلك لا يستطيع السيطرة على هذه الطاقة والحمد لله العلاجات متوفرة لهذا الاضطراب بحيث يمكن السيطرة على هذه الطاقة الزائدة وزيادة مستوى الانتباه لدما يؤدي إلى تحسن ملحوظ في سلوكه وعلاقاته مع الأطفال الآخرين بالاضافة إلى تحسن في انتباهه في الصف وتحسن في تحصيله الدراسي.";
            await DisplayMessageOnBehalfOfDoctor(msg, 4000);

            msg = "الله يطمنك دكتور لقد كنت أعاني من التعليقات السلبية كثيرًا فمنهم من يقول أن طفلي غير مؤدب أو انه طفل مشاكس وعنيف وسيصبح مجرمًا عندما يكبر ومنهم من يصفه بأنه غبي لانخفاض تحصيله الدراسي .. في الحقيقة كنت خائفة من أن يستطيع إنشاء علاقة صحية مع المجتمع رغم طبعه الشرس وكنت خائفة من أن يستطيع الاستمرار في المدرسة";
            await DisplayMessageOnBehalfOfUser(msg, 4000);

            msg = "لا تقلقي بإذن الله هذا الاضطراب بالإمكان السيطرة عليه بالعلاجات الحديثة بحيث يستطيع الطفل ممارسة حياة طبيعية";
            await DisplayMessageOnBehalfOfDoctor(msg, 3000);
            msg = "شكرًا جزيلاً دكتور";
            await DisplayMessageOnBehalfOfUser(msg, 2000);
            msg = "عفوًا";
            await DisplayMessageOnBehalfOfDoctor(msg, 2000);
        }

        /// <summary>
        /// Shows the messages of the conversation to the user.
        /// </summary> 
        public async Task StartConversationEmulation2()
        {
            // Picture B
            string filePath = "sick_baby.jpg";

            // Same pattern as the first script: the user text and the photo come first, then the
            // doctor's reply after 1000 + 3000 + 5000 ms, about 9 seconds in total.
            string path = filePath;
            HideTimer();

            string msg = "";
            msg = "دكتور. إبني عمره سنتين مغطى باحمرار حاد وحبوب وحرارته مرتفعة من أمس. خايفة 😓، أنصحني.";
            await DisplayMessageOnBehalfOfUser(msg, 1000);
            // With msg null, the photo file name becomes the media path of the bubble.
            await DisplayMessageOnBehalfOfUser(null, 3000, path, MessageType.Photo);
            msg = "أهلا ليلى. إهدأي ولا تخافي. إن شاء الله الأمور تنتهي بخير 😊. هل هذا أول طفل لكم؟ وكم الحرارة؟ وهل ظهرت الأعراض سابقا؟ وهل حصلت لأي أحد في العائلة؟";
            await DisplayMessageOnBehalfOfDoctor(msg, 5000);
        }

        /// <summary>
        /// Shows a message as if it came from the other party, who is identified by ReceiverId. It
        /// is saved locally as Incoming, then displayed at the index that the save returns. Nothing
        /// is published, so this message stays on this device.
        /// </summary>
        public async Task DisplayMessageOnBehalfOfDoctor(string msg, int delay = 500)
        {
            // The wait comes before the message is shown, so the delay is the pause before this
            // bubble appears.
            await Task.Delay(delay);

            // The locale is switched on the running thread before saving and displaying, and it
            // stays switched for the rest of the work on that thread.
            ThreadingHelper.ForceEnLocaleOnRunningThread();

            // ReceiverId is passed both as the sender and as the second id.
            int uiMsgIndex = SaveChatMessage(0, MessageType.Text, DestinationType.Incoming, ReceiverId, ReceiverId, ReceiverDisplayName, msg, DateTime.UtcNow, null);

            await DisplayChatMessage(uiMsgIndex, MessageType.Text, msg, ReceiverId, ReceiverDisplayName, DateTime.UtcNow, null, false, true, false);
        }

        /// <summary>
        /// Shows a message as if the local user sent it. Text goes through Publish; a null msg goes
        /// to the media branch instead, which shows a Photo bubble for mediaFileName whatever the
        /// type argument is.
        /// </summary>
        public async Task DisplayMessageOnBehalfOfUser(string msg, int delay = 500, string mediaFileName = null, MessageType type = MessageType.Text)
        {
            await Task.Delay(delay);

            ThreadingHelper.ForceEnLocaleOnRunningThread();

            ChatMessageBubbleBase displayedMsg = null;

            if (msg != null)
            {
                displayedMsg = await DisplayChatMessage(0, MessageType.Text, msg, SenderId, SenderDisplayName, DateTime.UtcNow, null, false, true, false);

                // The displayed bubble is passed to Publish, which ties the sent message to the
                // bubble already on screen.
                Publish(MessageType.Text, msg, DateTime.UtcNow, null, true, displayedMsg);
            }
            else
            {
                // Only used when msg is null, so the media file name becomes the bubble's media
                // path.
                string mediaPathIfMediaMsg = mediaFileName;

                DisplayChatMessage(0, MessageType.Photo, msg, SenderId, SenderDisplayName, DateTime.UtcNow, mediaPathIfMediaMsg, true, true, false, DeliveryStatusType.Pending, 4);
            }
        }

        /// <summary>
        /// Posts a local system text: it saves the message with DestinationType.System and the
        /// "System" sender, then displays it at the saved index.
        /// </summary>
        public virtual async Task DisplayMessageWithDelay(string msg, int delay = 500)
        {
            ChatMessageBubbleBase messageBubble = new ChatSystemMessageBubble(msg);

            int uiMsgIndex = SaveChatMessage(0, MessageType.SystemText, DestinationType.System, "System", ReceiverId, "System", msg, DateTime.UtcNow, null);

            await DisplayChatMessage(uiMsgIndex, MessageType.SystemText, msg, "System", "System", DateTime.UtcNow, null, false, true, false);
        }
        /// <summary>
        /// Adds the bubble first and then waits, so the pause comes after the bubble appears. The
        /// returned index is the bubble's position in Messages at the time it was added.
        /// </summary>
        public async Task<int> DisplayMessageWithDelay(ChatMessageBubbleBase msg, int delay = 2500)
        {
            int msgUIIndex=ShowMessage(msg);

            await Task.Delay(delay);
            return msgUIIndex;
        }

        /// <summary>
        /// Adds the bubble with no delay; like every ShowMessage call, it resets
        /// indexOfLastSystemActionsMsg to this bubble.
        /// </summary>
        public void DisplayMessage(ChatMessageBubbleBase msg)
        {
            ShowMessage(msg);
        }

        /// <summary>
        /// Wraps plain text in a system bubble so it shows as a system line.
        /// </summary>
        public void DisplayMessage(string msg)
        {
            ChatMessageBubbleBase messageBubble = new ChatSystemMessageBubble(msg);
            ShowMessage(messageBubble);
        }

        /// <summary>
        /// Removes a bubble by position, but only if it is a system bubble; -1, an index past the
        /// end, or a non-system bubble do nothing. Removing shifts every later bubble down by one,
        /// so indices saved earlier can become out of date.
        /// </summary>
        public void DeleteSystemMsgByIndex(int @nint)
        {
            if (@nint == -1 || @nint >= Messages.Count)
                return;

            ChatMessageBubbleBase msgForDelete = Messages[@nint];

            if (!(msgForDelete is ChatSystemMessageBubble))
                return;

            Messages.Remove(msgForDelete);

            // Refreshes the list after the removal so the adapter no longer shows the deleted
            // bubble.
            ReloadDataSource(true,true);

        }
        /// <summary>
        /// Removes the bubble most recently added through ShowMessage, if it is a system bubble.
        /// The index is overwritten by every ShowMessage call, so a newer bubble added after the
        /// action bubble makes this target that newer one, and the type check then decides.
        /// </summary>
        public void DeleteLastSystemActionMsg()
        {
            if (indexOfLastSystemActionsMsg == -1 || indexOfLastSystemActionsMsg >= Messages.Count)
                return;

            ChatMessageBubbleBase msgForDelete = Messages[indexOfLastSystemActionsMsg];

            if (!(msgForDelete is ChatSystemMessageBubble))
                return;

            Messages.Remove(msgForDelete);

            ReloadDataSource(true, true);

        }

        /// <summary>
        /// Appends a bubble under a lock on Messages, so the add and the index update happen
        /// together. For example, with 5 messages the new bubble lands at index 5, and that value
        /// is returned.
        /// </summary>
        private int ShowMessage(ChatMessageBubbleBase msg)
        {
            lock (Messages)
            {
                Messages.Add(msg);

                // This code necessary for deleting system actions msg after user selects from them.
                indexOfLastSystemActionsMsg = Messages.Count - 1;
            }

            // The adapter is told about the change on the UI thread, because this can be called
            // after awaits that continue off that thread.
            RunOnUiThread(() => { ((BaseAdapter)listAdapter).NotifyDataSetChanged(); });

            return indexOfLastSystemActionsMsg;

        }

        /// <summary>
        /// The localized template is filled with the customer's first name and sent as a doctor
        /// message after the default 500 ms delay.
        /// </summary>
        public async Task ShowUserWelcome()
        {
            string msg = string.Format(Globalization.LocalizedString("ChatUserAppDoctorWelcomeMsg"), ViewModel.CustomerFirstName);
            await DisplayMessageOnBehalfOfDoctor(msg);
        }

        /// <summary>
        /// Builds a system bubble holding the user's timer-ended view. Its extend button asks for
        /// confirmation and then requests an extension, and its close button ends the session
        /// through CloseAndRate.
        /// </summary>
        public async Task ShowUserTimerEndedOptions(string msg)
        {
            SystemActionUserTimerEndedView systemActionUserTimerEndedView = new SystemActionUserTimerEndedView(this);
            ChatSystemMessageBubble systemMsgWIthActions = new ChatSystemMessageBubble(new JSQSystemMediaItem(systemActionUserTimerEndedView));
            systemActionUserTimerEndedView.Msg = msg;

            EventHandler extendForTockenHandler = (sender, e) =>
            {
                DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgExtendSessionConfirm"), async () =>
                {
                    // An extension is requested only when the last known state is OutOfService or
                    // TimerEnded. A null state falls through to the next check.
                    if (LastConsultationState != null
                        && (LastConsultationState.LastState == ConsultationState.OutOfService.ToFriendlyString()
                            || LastConsultationState.LastState == ConsultationState.TimerEnded.ToFriendlyString()))
                    {
                        // Progress is divided by 10 using integer division, so a Progress of 755
                        // sends 75.
                        BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.ExtendedByUser.ToFriendlyString(), sessionTimer.Progress / 10).Success(q =>
                        {
                            try
                            {
                                ThreadingHelper.ForceEnLocaleOnRunningThread();

                                BLL.Notify(ReceiverId, string.Format(Globalization.LocalizedString("ConsultationExtendedDoctorNotificationMsg"), SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                                {
                                    Logger.LogException(ex);
                                });
                                Publish(MessageType.SystemEvent, ConsultationState.ExtendedByUser.ToFriendlyString(), DateTime.UtcNow, null, false, null, false);
                                // The action bubble is removed only after the server accepts the
                                // extension, so a failed request leaves the buttons on screen.
                                DeleteLastSystemActionMsg();
                            }
                            catch (Exception ex)
                            {
                                DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                            }
                        }).Error(ex =>
                        {
                            DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                        });
                    }
                    else if (sessionTimer.Progress < 1000)
                    {
                        RunOnUiThread(() =>
                        {
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DeniedUserExtendConsultationActiveSessionError"), null);
                        });
                    }
                });
            };

            // Removing before adding keeps the button at one subscription of this delegate even if
            // this line runs again for the same view.
            systemActionUserTimerEndedView.ExtendForTockenButton.Click -= extendForTockenHandler;
            systemActionUserTimerEndedView.ExtendForTockenButton.Click += extendForTockenHandler;

            systemActionUserTimerEndedView.CloseAndRate.Click -= CloseAndRate;
            systemActionUserTimerEndedView.CloseAndRate.Click += CloseAndRate;

            // The bubble is added at once and the method returns 2500 ms later; this call also
            // records its index for DeleteLastSystemActionMsg.
            await DisplayMessageWithDelay(systemMsgWIthActions, 2500);
        }

        /// <summary>
        /// Written by EndSessionByUser and read by CloseAndRate once the end request has settled;
        /// true only when the server accepted the EndedByUser state.
        /// </summary>
        private bool endSessionByUserSucceeded;

        /// <summary>
        /// The action bubble is removed only after confirmation and a successful end request, so a
        /// failed request leaves the buttons available to try again.
        /// </summary>
        public async void CloseAndRate(object sender, EventArgs args)
        {
            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgEndSessionConfirm"), async () =>
            {
                 await EndSessionByUser();
                 if (endSessionByUserSucceeded)
                     DeleteLastSystemActionMsg();
            });
        }

        /// <summary>
        /// Turns the callback-based BLL request into an awaitable result through a
        /// TaskCompletionSource. The flag is reset first, so a stale true from an earlier call
        /// cannot leak into this one.
        /// </summary>
        public async Task EndSessionByUser()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();

            endSessionByUserSucceeded = false;
            var updateCompleted = new TaskCompletionSource<bool>();

            BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.EndedByUser.ToFriendlyString(), sessionTimer.Progress / 10).Success(q =>
            {
                try
                {
                    BLL.Notify(ReceiverId, string.Format(Globalization.LocalizedString("ConsultationEndedNotificationMsg"), SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                    {
                        Logger.LogException(ex);
                    });
                    Publish(MessageType.SystemEvent, ConsultationState.EndedByUser.ToFriendlyString(), DateTime.UtcNow, null, false, null, false);
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                }
                // Set to true after the catch, so the end still counts as successful when the
                // notification or the publish throws.
                updateCompleted.TrySetResult(true);
            }).Error(ex =>
            {
                DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                // TrySetResult does not throw if the task is already complete, so whichever
                // callback runs first decides the result.
                updateCompleted.TrySetResult(false);
            });

            endSessionByUserSucceeded = await updateCompleted.Task;
        }

        /// <summary>
        /// Sends the EndedByTimerConsumedByUser state without awaiting the request. The returned
        /// task completes as soon as the request starts, and the outcome is handled only in the
        /// callbacks.
        /// </summary>
        public async Task EndSessionBySystemUserConsumedAllExtensions()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();

            // This divides Progress by 10, as for the other states. For example, a Progress of
            // 1000 sends 100.
            BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.EndedByTimerConsumedByUser.ToFriendlyString(), sessionTimer.Progress / 10).Success(q =>
            {
                try
                {
                    BLL.Notify(ReceiverId, string.Format(Globalization.LocalizedString("ConsultationEndedNotificationMsg"), SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                    {
                        Logger.LogException(ex);
                    });
                    Publish(MessageType.SystemEvent, ConsultationState.EndedByTimerConsumedByUser.ToFriendlyString(), DateTime.UtcNow, null, false, null, false);
                }
                catch (Exception ex)
                {
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                }
            }).Error(ex =>
            {
                DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        /// <summary>
        /// Optionally shows the session-ended system text, then notifies the other party that the
        /// time ran out.
        /// </summary>
        public async Task EndSessionBySystem(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime, bool consumedTimer = false)
        {
            if (showStateInfoMessages)
            {
                await DisplayMessageWithDelay(Globalization.LocalizedString("ChatSystemMsgSessionEnded3"), 1000);
            }

            // The notification goes out only when the timer was consumed and this is the first
            // time the event arrives, so repeated handling of the same event sends nothing more.
            // The template is formatted with the consultation id.
            if (consumedTimer && isEventReceivedForTheFirstTime)
                BLL.Notify(ReceiverId, string.Format(Globalization.LocalizedString("ConsultationTimeEndedDoctorNotificationMsg"), ViewModel.ConsultationId), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                {
                    Logger.LogException(ex);
                });
        }

        public async Task ShowDoctorTimerEndedOptions(bool showEndSessionAction = true)
        {
            SystemActionDoctorTimerEndedView systemActionDoctorTimerEndedView = new SystemActionDoctorTimerEndedView(this, showEndSessionAction);

            ChatSystemMessageBubble systemMsgWIthActions = new ChatSystemMessageBubble(new JSQSystemMediaItem(systemActionDoctorTimerEndedView));

            EventHandler extendForFreeHandler = (sender, e) =>
            {
                DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("ChatSystemMsgExtendSessionForFreeConfirm"), async () =>
                {
                    ThreadingHelper.ForceEnLocaleOnRunningThread();

                    BLL.UpdateConsultationState(ViewModel.ConsultationId, ConsultationState.ExtendedByDoctor.ToFriendlyString(), 0).Success(q =>
                    {
                        try
                        {
                            BLL.Notify(ReceiverId, string.Format(Globalization.LocalizedString("ConsultationExtendedUserNotificationMsg"), SenderDisplayName), "Chat", ViewModel.ConsultationId.ToString()).Error(ex =>
                            {
                                Logger.LogException(ex);
                            });
                            Publish(MessageType.SystemEvent, ConsultationState.ExtendedByDoctor.ToFriendlyString(), DateTime.UtcNow, null, true, null, false);
                            // As on the user side, the action bubble is removed only after the
                            // server accepts the new state.
                            DeleteLastSystemActionMsg();
                        }
                        catch (Exception ex)
                        {
                            DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                        }
                    }).Error(ex =>
                    {
                        DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                    });
                });
            };

            // Remove-then-add keeps a single subscription of this handler on the button.
            systemActionDoctorTimerEndedView.ExtendForFree.Click -= extendForFreeHandler;
            systemActionDoctorTimerEndedView.ExtendForFree.Click += extendForFreeHandler;

            if (showEndSessionAction)
            {
                systemActionDoctorTimerEndedView.ImDoneButton.Click -= EndSessionByDoctor;
                systemActionDoctorTimerEndedView.ImDoneButton.Click += EndSessionByDoctor;
            }

            // Added at once and recorded as the last action bubble; the method then returns after
            // 2500 ms.
            await DisplayMessageWithDelay(systemMsgWIthActions, 2500);
        }
    }
}
