/*
 * Handles several actions of the consultation chat screen: reporting abuse, asking the server
 * whether the session can be extended, reacting when the session timer runs out, a step-by-step
 * showcase tutorial, saving and showing outgoing voice notes and gallery photos, routing tapped
 * links, and wiping and rebuilding the local chat room. Several methods share the activity's
 * state. LastConsultationState is refreshed from the server, chatRoom holds the local room record,
 * and sequence together with the tutorial step indexes drives the tutorial. DisplayTutorial builds
 * the sequence and registers this activity as its listener. OnShow then reacts to chosen steps,
 * and MakeTimerProgressForTutorial keeps rescheduling itself until the tutorial leaves the timer
 * steps.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Views.InputMethods;
using Android.Net;
using Android.Text;
using Android.Graphics;
using Android.Text.Util;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;
using LorviRel;
using Square.Picasso;
using uk.co.deanwild.materialshowcaseview;
using uk.co.deanwild.materialshowcaseview.shape;
using Android.Runtime;
using System.ComponentModel;
using Com.Pubnub.Api;
using Android.Animation;
using Android.Views.Animations;
using Humanizer;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, MaterialShowcaseSequence.IOnSequenceItemDismissedListener, MaterialShowcaseSequence.IOnSequenceItemShownListener 
    {
        /// <summary>
        /// Opens the feedback form as an abuse report. Everything the form needs travels in the
        /// intent: the localized labels, the receiver's country and tenant, four radio options, a
        /// success message and a prepared feedback request. Nothing is sent to the server from
        /// here.
        /// </summary>
        public void ReportAbuse()
        {

            Intent reportAbuseIntent = new Intent(this, typeof(FeedbackFormActivity));

            reportAbuseIntent.PutExtra("Title", Globalization.LocalizedString("ReportAbuseNavTitle"));
            reportAbuseIntent.PutExtra("Reason", Globalization.LocalizedString("ReportAbuseReason"));
            reportAbuseIntent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
            reportAbuseIntent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));
            reportAbuseIntent.PutExtra("ReceiverCountry", ReceiverCountry);
            reportAbuseIntent.PutExtra("ReceiverTenant", ReceiverTenant);

            // The four localized options are passed as a string array list under
            // "RadioButtonTitles", and the form shows them as radio buttons.
            List<string> titles = new List<string>
            {
                Globalization.LocalizedString("ReportAbuseOption1"), Globalization.LocalizedString("ReportAbuseOption2"),
                Globalization.LocalizedString("ReportAbuseOption3"), Globalization.LocalizedString("ReportAbuseOption4")
            };

            reportAbuseIntent.PutStringArrayListExtra("RadioButtonTitles", titles);

            // The request is only filled in here. It ties the report to the subscriber, the
            // current user id read from preferences, this consultation and the device info, and it
            // is tagged with the "ReportAbuse" feedback type.
            SubmitFeedbackRequest request = new SubmitFeedbackRequest()
            {
                CustomerId = ViewModel.SubscriberCustomerId,
                DocId = ViewModel.SubscriberDocId,
                OriginatorUserAuthid = AppPreferencesHelper.GetInt("UserId"),
                ConsultationId = ViewModel.ConsultationId,
                FeedbackType = "ReportAbuse",
                Meta = DeviceHelper.GetDeviceInfo()
            };

            reportAbuseIntent.PutExtra("SuccessMessage", Globalization.LocalizedString("ReportAbuseSentMsg"));
            // The request goes into the intent as a ServiceStack JSON string under "ViewModel", so
            // the form has to deserialize it into the same request type.
            reportAbuseIntent.PutExtra("ViewModel", ServiceStack.Text.JsonSerializer.SerializeToString(request));
            StartActivity(reportAbuseIntent);
        }

        /// <summary>
        /// Returns true when any earlier state in the server's consultation history is exactly
        /// "SessionExtendedForTokenByUserRequest". As a side effect it overwrites the shared
        /// LastConsultationState with the fetched state.
        /// </summary>
        public async Task<bool> SessionWasExtendedBeforeByUserRequest()
        {
            bool wasExtendedBeforeByUserRequest = false;
            try
            {
                // Result is read straight from the awaited response, so a null response raises an
                // exception, and the catch below turns that into false.
                LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result;
                if (LastConsultationState != null)
                {
                    if (LastConsultationState.PreviousStates != null)
                    {
                        // The state names are compared as exact, case-sensitive strings. One
                        // matching entry is enough to return true.
                        if (LastConsultationState.PreviousStates.Count(q => q.LastState == "SessionExtendedForTokenByUserRequest") > 0)
                        {
                            wasExtendedBeforeByUserRequest = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any network or parsing failure is logged and the method returns false, so
                // callers cannot tell a failure apart from a session that was never extended.
                Logger.LogException(ex);
            }

            return wasExtendedBeforeByUserRequest;
        }

        /// Determines if user is allowed to extend chat by the server.
        /// 
        /// true if user is allowed to extend chat by the server. false otherwise.
        public async Task<ConsultationUserExtendInfo> IsUserExtendAllowed()
        {
            // Starts out as "not allowed" so that a null response or an exception still gives a
            // usable answer with IsAllowed false.
            ConsultationUserExtendInfo info = new ConsultationUserExtendInfo()
            {
                IsAllowed = false
            };

            try
            {
                // A progress HUD covers the screen while the last state is fetched.
                var dialog = ProgressHud.Show(this);
                var response = await BLL.GetConsultationLastState(ViewModel.ConsultationId);
                if (response != null)
                {
                    LastConsultationState = response.Result;
                    // Both the shared LastConsultationState and the returned info come from the
                    // same server response. The default object is replaced by whatever
                    // UserExtendAllowed the server sent.
                    info = LastConsultationState.UserExtendAllowed;
                }

                dialog?.Dismiss();
            }
            catch (Exception e)
            {
                ProgressHud.Dismiss();
                Logger.LogException(e);
            }
            finally
            {
                ProgressHud.Dismiss();
            }

            return info;
        }

        /// <summary>
        /// Called with the session timer's progress. The session is treated as over at 1000 or
        /// more, but only if the room is not already ended, rejected, or accepted but not yet
        /// started.
        /// </summary>
        public async Task ProgressViewDidComplete(int progress)
        {
            // The excluded states are ones where the session is already over or has not begun.
            // This keeps the end-of-time event from firing twice or firing before the chat starts.
            if (progress >= (1000) &&
                chatRoom.LastState != ConsultationState.ConsultationTimeIsOver.ToFriendlyString() &&
                chatRoom.LastState != ConsultationState.SessionEnded.ToFriendlyString() &&
                chatRoom.LastState != ConsultationState.SessionEndedDueToInappropriateBehavior.ToFriendlyString() &&
                chatRoom.LastState != ConsultationState.SessionEndedDueToInactivity.ToFriendlyString() &&
                chatRoom.LastState != ConsultationState.SessionAcceptedByProvider_NotStartedYet.ToFriendlyString() &&
                chatRoom.LastState != ConsultationState.SessionRejectedByProvider.ToFriendlyString())
            {
                // The local state is marked as over before anything is awaited. A second call that
                // arrives while the fetch below runs then fails the check above and returns at
                // once.
                chatRoom.LastState = ConsultationState.ConsultationTimeIsOver.ToFriendlyString();

                //if the chat type is new consult and the last consult state is:
                //ConsultationTimeExtensionOffer_ZaldazoOfferedToProvider
                //ComplementarySession
                //ConsultationTimeExtensionOffer_ProviderExtendedByUserRequest
                //ProviderAcceptedExtensionByUserRequest
                //then do not notify that the session has ended
                if (consult_time == NEW_CONSULT_TIME)
                {
                    // This refreshes LastConsultationState, and the extension states checked next
                    // are read from that refreshed value.
                    await FetchConsultationLastState();
                    if (LastConsultationState.LastState == ConsultationState.ConsultationTimeExtensionOffer_ProviderExtendedByUserRequest.ToFriendlyString() ||
                        LastConsultationState.LastState == ConsultationState.ComplementarySession.ToFriendlyString() ||
                        LastConsultationState.LastState == ConsultationState.ProviderAcceptedExtensionByUserRequest.ToFriendlyString() ||
                        LastConsultationState.LastState == ConsultationState.ConsultationTimeExtensionOffer_ZaldazoOfferedToProvider.ToFriendlyString())
                    {
                        //nothing to do because the session did not end, only the chat timer expired
                        return;
                    }
                }

                // Reached when the session really ended, or when this is not a new consultation.
                // The time-over event then goes through the shared system-event handling.
                ProcessSystemEvent(ConsultationState.ConsultationTimeIsOver.ToFriendlyString(), true, true, true);
            }
        }

        /// Displays a tutorial that shows step by step how to use the chat.
        /// 
        protected void DisplayTutorial(int withDelay, bool forceShow = false)
        {
            // Builds the tutorial steps, each highlighting one part of the chat screen with a
            // localized text and a Close button. It chains them into one sequence and starts it.
            // Any exception is logged and the tutorial is skipped.
            try
            {
                // The "displayed before" flag is written before anything is built. It stays set
                // even if building fails, or if the single-use check below stops the sequence from
                // showing.
                AppPreferencesHelper.Put("ChatTutorialDisplayedBefore", "true");

                // The activity's content root is the target of the first and last steps. With
                // NoShape they highlight no single control and only show centered text over the
                // whole screen.
                View root = FindViewById<View>(Android.Resource.Id.Content);
                MaterialShowcaseView tut1 = new MaterialShowcaseView.Builder(this)
                  .SetTarget(root)
                  .SetDismissOnTouch(true)
                  .SetContentText(Globalization.LocalizedString("ChatTutorialStep1"))
                  .SetContentTextGravity(GravityFlags.Center)
                  .SetShape(new NoShape())
                  .SetDismissText(Globalization.LocalizedString("Close"))
                  .SetDismissButtonMakesHideAction(true)
                  .Build();

                MaterialShowcaseView tut2 = new MaterialShowcaseView.Builder(this)
              .SetTarget(chatListView)
              .SetDismissOnTouch(true)
              .SetContentText(Globalization.LocalizedString("ChatTutorialStep2"))
              .WithRectangleShape(false)
              .SetDismissText(Globalization.LocalizedString("Close"))
              .SetDismissButtonMakesHideAction(true)
              .Build();

                MaterialShowcaseView tut3 = new MaterialShowcaseView.Builder(this)
                   .SetTarget(LayoutMessage)
                   .SetDismissOnTouch(true)
                   .SetContentText(Globalization.LocalizedString("ChatTutorialStep3"))
                   .WithRectangleShape(false)
                   .SetContentTextGravity(GravityFlags.Center)
                   .SetShapePadding(10)
                   .SetDismissText(Globalization.LocalizedString("Close"))
                   .SetDismissButtonMakesHideAction(true)
                   .Build();

                // OnShow reads this index to bring the keyboard toolbar into view while the
                // tutorial is on that step.
                ToolBarTutorialStepIndex = 2;
                MaterialShowcaseView tut4 = new MaterialShowcaseView.Builder(this)
                 .SetTarget(ImageViewAudio)
                 .SetDismissOnTouch(true)
                 .SetContentText(Globalization.LocalizedString("ChatTutorialStep4"))
                 .SetContentTextGravity(GravityFlags.Left)
                 .SetShapePadding(10)
                 .SetDismissText(Globalization.LocalizedString("Close"))
                 .SetDismissButtonMakesHideAction(true)
                 .Build();

                MaterialShowcaseView tut5 = new MaterialShowcaseView.Builder(this)
               .SetTarget(ImageViewAttachment)
               .SetDismissOnTouch(true)
               .SetContentText(Globalization.LocalizedString("ChatTutorialStep5"))
               .SetContentTextGravity(GravityFlags.Center)
               .SetShapePadding(10)
               .SetDismissText(Globalization.LocalizedString("Close"))
               .SetDismissButtonMakesHideAction(true)
               .Build();

                // The hang-up button has no field of its own, so it is found by position in the
                // action bar's view tree.
                View hangupButton = null;
                try
                {
                    var actionBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.action_bar);
                    if (actionBar != null)
                    {
                        // Takes the action bar's third child and, if that is a ViewGroup, its
                        // third child. A different toolbar layout leaves hangupButton null or
                        // points it at another view.
                        var childView = actionBar.GetChildAt(2);
                        if (childView is ViewGroup)
                        {
                            hangupButton = ((ViewGroup)childView).GetChildAt(2);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }

                MaterialShowcaseView tut6 = null;

                // If the button was not found, the hang-up step is left out and the sequence has
                // one step fewer.
                if (hangupButton != null)
                {
                    tut6 = new MaterialShowcaseView.Builder(this)
                      .SetTarget(hangupButton)
                      .SetDismissOnTouch(true)
                      .SetContentText(Globalization.LocalizedString("ChatTutorialStep7"))
                      .SetContentTextGravity(GravityFlags.Right)
                      .SetShapePadding(0)
                      .SetDismissText(Globalization.LocalizedString("Close"))
                      .SetDismissButtonMakesHideAction(true)
                      .Build();
                }


                // The first of three steps that all target sessionTimer. Only this one waits 1000
                // before showing, which gives the timer time to appear.
                MaterialShowcaseView tut7 = new MaterialShowcaseView.Builder(this)
                 .SetTarget(sessionTimer)
                 .SetDismissOnTouch(true)
                  .SetContentText(Globalization.LocalizedString("ChatTutorialStep8"))
                  .SetContentTextGravity(GravityFlags.Center)
                  .WithRectangleShape(false)
                  .SetDelay(1000)
                  .SetDismissText(Globalization.LocalizedString("Close"))
                  .SetDismissButtonMakesHideAction(true)
                  .Build();

                // OnShow reads this index to start the fake timer progress for the timer steps.
                TimerTutorialStepIndex = 7;
                MaterialShowcaseView tut8 = new MaterialShowcaseView.Builder(this)
                    .SetTarget(sessionTimer)
                    .SetDismissOnTouch(true)
                    .SetContentText(Globalization.LocalizedString("ChatTutorialStep9"))
                    .SetContentTextGravity(GravityFlags.Center)
                    .WithRectangleShape(false)
                   .SetDismissText(Globalization.LocalizedString("Close"))
                   .SetDismissButtonMakesHideAction(true)
                    .Build();


                MaterialShowcaseView tut9 = new MaterialShowcaseView.Builder(this)
                 .SetTarget(sessionTimer)
                 .SetDismissOnTouch(true)
                  .SetContentText(Globalization.LocalizedString("ChatTutorialStep10"))
                  .SetContentTextGravity(GravityFlags.Center)
                  .WithRectangleShape(false)
                  .SetDismissText(Globalization.LocalizedString("Close"))
                  .SetDismissButtonMakesHideAction(true)
                  .Build();

                MaterialShowcaseView tut10 = new MaterialShowcaseView.Builder(this)
                 .SetTarget(root)
                 .SetDismissOnTouch(true)
                  .SetContentText(Globalization.LocalizedString("ChatTutorialStep11"))
                  .SetContentTextGravity(GravityFlags.Center)
                  .SetShape(new NoShape())
                  .SetDismissText(Globalization.LocalizedString("Close"))
                  .SetDismissButtonMakesHideAction(true)
                  .Build();

                // The handler is assigned to a static member of MaterialShowcaseView, so it is
                // shared by every showcase view in the process and replaced on each call here.
                MaterialShowcaseView.OnDismissButtonClicked = delegate
                {
                    if (MaterialShowcaseView.IsAllStepsHidden)
                    {
                        // Once every step is hidden, the sequence is emptied so that its items are
                        // not reused.
                        sequence.RemoveAllItems();

                        // Puts the toolbar back in its hidden state if it was hidden before the
                        // tutorial or if OnShow showed it only for the tutorial. The flag is then
                        // cleared.
                        if (isKeyboardToolBarHidden || hideToolbarAfterTutorial)
                        {
                            HideToolbar(true);
                            hideToolbarAfterTutorial = false;
                        }
                    }
                };

                // Step order is fixed: screen intro, chat list, message area, audio button,
                // attachment button, optional hang-up button, then the three timer steps and a
                // closing screen.
                sequence = new MaterialShowcaseSequence(this)
                    .AddSequenceItem(tut1).AddSequenceItem(tut2).AddSequenceItem(tut3).AddSequenceItem(tut4).AddSequenceItem(tut5);
                if (tut6 != null)
                {
                    sequence.AddSequenceItem(tut6);
                }

                sequence.AddSequenceItem(tut7).AddSequenceItem(tut8).AddSequenceItem(tut9).AddSequenceItem(tut10);

                // The last index follows the real number of steps. With the hang-up step, 10 items
                // give 9; without it, 9 items give 8.
                LastTutorialStepIndex = sequence.Count - 1;
                sequence.OnItemDismissedListener = this;
                sequence.OnItemShownListener = this;
                // Unless forceShow is set, the sequence is registered under the "Chat_Tutorial"
                // id, so the library shows it once and skips it afterwards.
                if (!forceShow)
                {
                    sequence.SingleUse("Chat_Tutorial");
                }

                sequence.Start();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Called by the sequence as each step appears. It changes the screen to match the step,
        /// such as showing the toolbar or faking timer progress, and it restores the normal state
        /// on the last step.
        /// </summary>
        public void OnShow(MaterialShowcaseView itemView, int position)
        {
            // The toolbar check is separate from the checks below, so a step can match both it and
            // a timer index.
            if (position == ToolBarTutorialStepIndex)
            {
                //if the keyboard toolbar is hidden, display it for the sake of the tutorial
                if (isKeyboardToolBarHidden)
                {
                    hideToolbarAfterTutorial = true;
                }
                ShowToolbar(false);
            }
            if (position == TimerTutorialStepIndex)
            {
                // The sequence callback may not run on the UI thread, so the timer view is only
                // touched through RunOnUiThread.
                RunOnUiThread(() =>
                {
                    onTutorial = true;
                    // The fake progress starts only after ShowTimer has made the timer visible,
                    // and onTutorial is set first so that MakeTimerProgressForTutorial keeps
                    // advancing.
                    ShowTimer(() =>
                    {
                        MakeTimerProgressForTutorial();
                    });
                });
                return;
            }
            else if (position == LastTutorialStepIndex)
            {
                // On the last step the fake progress is stopped, and the timer and toolbar are put
                // back to match the real session.
                RunOnUiThread(() =>
                {
                    onTutorial = false;
                    if (timerProgressForTutorial != null)
                    {
                        timerProgressForTutorial.Cancel(false);
                        timerProgressForTutorial.Dispose();
                        timerProgressForTutorial = null;
                    }

                    // The reset runs through BackgroundWorker with an argument of 2, after the
                    // pending tutorial tick has been cancelled.
                    BackgroundWorker.InvokeInBackgroundRunnable(() =>
                    {
                        var completionPercentage = 0.0;
                        if (chatRoom != null)
                        {
                            // The finer CompletionPercentageInDouble is used when it is above
                            // zero. Otherwise the plain CompletionPercentage is used, and with no
                            // chatRoom the timer is reset to 0.
                            completionPercentage = chatRoom.CompletionPercentageInDouble > 0 ? chatRoom.CompletionPercentageInDouble : chatRoom.CompletionPercentage;
                        }

                        ResetTimer(completionPercentage);

                        // In these states the session is not running, so the timer is hidden again
                        // after the tutorial showed it.
                        if (LastConsultationState.LastState == ConsultationState.SessionInitiated.ToFriendlyString() ||
                                    LastConsultationState.LastState ==
                                        ConsultationState.SessionRejectedByProvider.ToFriendlyString() ||
                                    LastConsultationState.LastState ==
                                        ConsultationState.SessionEndedDueToInappropriateBehavior
                                            .ToFriendlyString() ||
                                    LastConsultationState.LastState ==
                                        ConsultationState.SessionEndedDueToInactivity.ToFriendlyString()
                        )
                        {
                            HideTimer();
                        }

                        if (hideToolbarAfterTutorial)
                        {
                            HideToolbar(true);
                            hideToolbarAfterTutorial = false;
                        }
                    }, 2);
                });
            }
        }

        /// <summary>
        /// Moves the session timer forward by 200 about once a second while onTutorial is set, and
        /// shows the matching time text. When progress passes 700, or when the tutorial ends, the
        /// loop stops and the timer goes back to the real completion.
        /// </summary>
        public void MakeTimerProgressForTutorial()
        {
            RunOnUiThread(() =>
            {
                int startProgress = sessionTimer.Progress;
                if (onTutorial)
                {
                    // Example: starting at 0, progress goes 200, 400, 600, 800. The next tick sees
                    // 800, which is above 700, and resets. Progress never reaches 1000, so
                    // ProgressViewDidComplete's threshold is not hit.
                    if (startProgress <= 700)
                    {
                        startProgress += 200;
                        // From Honeycomb on, the change is animated over 500 with a decelerating
                        // curve. Older versions set the value at once.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb)
                        {
                            ObjectAnimator anim = ObjectAnimator.OfInt(sessionTimer, "progress", startProgress);
                            anim.SetDuration(500);
                            anim.SetInterpolator(new DecelerateInterpolator());
                            anim.Start();
                        }
                        else
                        {
                            sessionTimer.Progress = startProgress;
                        }

                        // The label is computed from sessionTimer.Progress as it is at this
                        // moment. While the animation runs, that can still be the value from
                        // before the step.
                        sessionTimerLabel.Text = GetTimeStringFromProgress(sessionTimer.Progress);
                        // Each tick creates a new one-thread scheduler and schedules the next tick
                        // one second later. The handle is kept in timerProgressForTutorial so that
                        // OnShow and the reset branches can cancel it.
                        var backgroundExecutor = Java.Util.Concurrent.Executors.NewScheduledThreadPool(1);
                        timerProgressForTutorial = backgroundExecutor.Schedule(new Java.Lang.Runnable(() =>
                        {
                            MakeTimerProgressForTutorial();
                        }), 1, Java.Util.Concurrent.TimeUnit.Seconds);
                    }
                    else
                    {
                        // The cap was reached, so the pending tick is cancelled and released, and
                        // the timer returns to the real completion value.
                        if (timerProgressForTutorial != null)
                        {
                            timerProgressForTutorial.Cancel(false);
                            timerProgressForTutorial.Dispose();
                            timerProgressForTutorial = null;
                        }

                        var completionPercentage = 0.0;
                        if (chatRoom != null)
                        {
                            completionPercentage = chatRoom.CompletionPercentageInDouble > 0 ? chatRoom.CompletionPercentageInDouble : chatRoom.CompletionPercentage;
                        }

                        ResetTimer(completionPercentage);
                    }
                }
                else
                {
                    // onTutorial was cleared before this tick ran, so no tick is scheduled and the
                    // timer is reset to the real completion.
                    if (timerProgressForTutorial != null)
                    {
                        timerProgressForTutorial.Cancel(false);
                        timerProgressForTutorial.Dispose();
                        timerProgressForTutorial = null;
                    }

                    var completionPercentage = 0.0;
                    if (chatRoom != null)
                    {
                        completionPercentage = chatRoom.CompletionPercentageInDouble > 0 ? chatRoom.CompletionPercentageInDouble : chatRoom.CompletionPercentage;
                    }

                    ResetTimer(completionPercentage);
                }
            });
        }

        /// <summary>
        /// Left empty. It exists only because this activity is registered as the sequence's
        /// dismissed-item listener.
        /// </summary>
        public void OnDismiss(MaterialShowcaseView itemView, int position)
        {

        }

        /// <summary>
        /// Blocks voice recording while the user is in a video call and shows a localized error.
        /// Otherwise recording is allowed.
        /// </summary>
        public override bool AllowRecording()
        {
            //if call is active, do not allow recording yet
            if (VideoCallManager.IsUserInCall)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("AudioRecordingOnActiveCallError"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// After the base class handles the finished recording, a recording that was not cancelled
        /// is measured, rejected if shorter than the minimum length, and otherwise saved as a
        /// pending outgoing audio message and shown in the list.
        /// </summary>
        public override void OnAudioRecordingFinish(AppCompatActivity view, string fileName, bool cancelled)
        {
            base.OnAudioRecordingFinish(view, fileName, cancelled);

            // A cancelled recording only goes through the base class handling and is never saved
            // or shown.
            if (cancelled)
            {
                return;
            }

            // Declared outside the background lambda and starting at 0. If reading the AMR length
            // fails, it stays 0 and is checked against the minimum length like any short
            // recording.
            long duration = 0;

            // The work runs in the background with 1000 passed as the second argument. Each UI
            // change inside goes back through RunOnUiThread.
            BackgroundWorker.InvokeInBackground(() =>
            {
                try
                {
                    long mill = MediaUtil.getAmrDuration(fileName);
                    // Dividing the millisecond value by 1000 gives whole seconds. The
                    // minimum-length check below and the duration stored with the message both
                    // use this value.
                    duration = mill / 1000;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }

                // Example: a file of 4500 ms gives 4 seconds. If the minimum is 5, the user sees a
                // toast and nothing is saved.
                if (duration < Constants.MIN_CHAT_VOICE_SECONDS)
                {
                    this.RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, Globalization.LocalizedString("valVoiceNoteLengthError"), ToastLength.Short).Show();
                    });
                    return;
                }

                // The int copy is for DisplayChatMessage, while SaveChatMessage receives the long
                // value.
                int durationInSeconds = (int)duration;

                // The thread is switched to the English locale before saving, so that dates and
                // numbers are written in a fixed format.
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // Saved with id 0, as outgoing from the current sender to the receiver, with empty
                // text, the file path and a Pending status. The returned id links the row on
                // screen to this stored message.
                int msgId = SaveChatMessage(0, MessageType.Audio, DestinationType.Outgoing,
                SenderId, ReceiverId, SenderDisplayName, String.Empty, DateTime.UtcNow,
                fileName, null, DeliveryStatusType.Pending, duration);

                this.RunOnUiThread(() =>
                {
                    DisplayChatMessage(msgId, MessageType.Audio, null, SenderId, SenderDisplayName,
                                DateTime.UtcNow, fileName, true, true, true, DeliveryStatusType.Pending, durationInSeconds);
                });

            }, 1000);

        }


        /// Updates the toolbar style when call ends
        /// 
        private void CallDisconnected()
        {
            // Resets the toolbar's parent frame to full width and the toolbar's current height. A
            // missing toolbar or a parent that is not a FrameLayout throws, and the exception is
            // only logged.
            try
            {
                var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.action_bar);
                ((FrameLayout)toolbar.Parent).LayoutParameters = new ActionBarOverlayLayout.LayoutParams(
               ViewGroup.LayoutParams.MatchParent, toolbar.Height);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Routes a tapped chat link by testing in a fixed order: "popover=true" in the query opens
        /// a bottom sheet, "in_app=true" opens a full-screen web view, an email address opens the
        /// mail app, and anything else opens the external browser. Each route is logged to
        /// analytics with its mode.
        /// </summary>
        public override void OnTextViewLinkClicked(string linkUrl)
        {
            try
            {
                if (linkUrl != null)
                {
                    // The lowercased copy is used only to match the query flags. The original
                    // linkUrl is what gets opened and tracked.
                    Android.Net.Uri uri = Android.Net.Uri.Parse(linkUrl.ToLowerSafe());
                    // The tests are substring matches and popover is checked first, so a query
                    // holding both "popover=true" and "in_app=true" opens the bottom sheet.
                    if (uri != null && uri.Query != null && uri.Query.Contains("popover=true"))
                    {
                        //open the link in bottomsheet with webview
                        AddBottomSheetWithWebview(linkUrl);
                        TrackMixpanelEvents(linkUrl, WebUrlNavigationMode.BottomSheet);
                    }
                    else if (uri != null && uri.Query != null && uri.Query.Contains("in_app=true"))
                    {
                        //open the link in webview fullscreen
                        Intent newIntent = new Intent(this, typeof(WebViewActivity));
                        // The web view gets an empty title and is asked to allow back navigation,
                        // reload, show a HUD while loading, mark itself as opened from a chat
                        // message, and require SSO.
                        newIntent.PutExtra("Title", "");
                        newIntent.PutExtra("Url", linkUrl);
                        newIntent.PutExtra("EnableBackNavigation", true);
                        newIntent.PutExtra("IsReload", true);
                        newIntent.PutExtra("IsFromChatMessage", true);
                        newIntent.PutExtra("ShowProgressHudWhileLoadingResources", true);
                        newIntent.PutExtra("requireSSO", true);
                        StartActivity(newIntent);
                        TrackMixpanelEvents(linkUrl, WebUrlNavigationMode.FullScreen);
                    }
                    else if (ValidationHelper.checkIsEmailAddress(linkUrl))
                    {
                        //open the email app
                        Intent selectorIntent = new Intent(Intent.ActionSendto);
                        // A mailto: ACTION_SENDTO with the address in ExtraEmail limits the choice
                        // to email apps and fills in the recipient.
                        selectorIntent.SetData(Android.Net.Uri.Parse("mailto:"));
                        selectorIntent.PutExtra(Intent.ExtraEmail, new[] { linkUrl });
                        selectorIntent.AddFlags(ActivityFlags.NewTask);
                        StartActivity(selectorIntent);
                        TrackMixpanelEvents(linkUrl, WebUrlNavigationMode.Email);
                    }
                    else
                    {
                        //open the link in the external browser
                        Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(linkUrl));
                        // NewTask is set on the external browser intent in the same way as on the
                        // email intent.
                        intent.AddFlags(ActivityFlags.NewTask);
                        StartActivity(intent);
                        TrackMixpanelEvents(linkUrl, WebUrlNavigationMode.External);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sends one "Clicked Web Url In Chat" analytics event with the full URL, the navigation
        /// mode's name and the consultation id.
        /// </summary>
        private void TrackMixpanelEvents(string url, WebUrlNavigationMode urlNavigationMode)
        {
            string eventName = "Clicked Web Url In Chat";
            var props = new Dictionary<string, object>();
            props.Add("Url", url);
            props.Add("Mode", urlNavigationMode.ToString());
            props.Add("ConsultationId", ViewModel.ConsultationId);
            Analytics.Track(eventName, props);
        }

        /// <summary>
        /// After the user confirms, deletes the local chat room, its media and its messages, resets
        /// the screen and the state flags, then creates a new room and reloads history from the
        /// server. The HUD covers the whole operation.
        /// </summary>
        public void RefreshChat()
        {
            DialogHelper.ShowDialogAlert(this, Globalization.LocalizedString("Confirm"),
            Globalization.LocalizedString("ConfirmDeleteChatMessage"), Globalization.LocalizedString("Confirm"), async () =>
            {
                // The hud is dismissed once the deletion attempt finishes.
                ProgressHud.Show(this);
                try
                {
                    // The room delete returns an int status. Media for the channel is deleted
                    // whatever that status is.
                    var isDeleted = ChatRoomRepository.DeleteChatRoom(chatRoom.Id);
                    ChatRoomRepository.DeleteChatMedia(chatRoom.ChannelName);

                    // Messages are cleared and the room is rebuilt only when the delete reports
                    // SuccessfulWithResult. Any other result just dismisses the HUD.
                    if (isDeleted == (int)SuccessState.SuccessfulWithResult)
                    {
                        try
                        {

                            ChatMessageRepository.DeleteChatMessagesForRoom(chatRoom.Id);
                            Messages.Clear();
                            ResetTimer(0);
                            this.ReloadDataSource(true);
                            // These flags are set back to their first-load values, so the next
                            // state handling treats the chat as newly started.
                            isExecuteLastServerSideStateMethodCalled = false;
                            isFirstTimeInitiated = true;

                            await FetchConsultationLastState();

                            // A result of 0 is logged as an exception, but the flow goes on and
                            // re-reads the room by channel name.
                            var chatRoomId = CreateNewChatRoom();
                            Logger.Log("CreateNewCharRoom() returned {0}", chatRoomId);
                            try
                            {
                                if (chatRoomId == 0)
                                {
                                    throw new System.Exception("CreateNewCharRoom() returned 0");
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }

                            // The room is loaded again by channel name, so chatRoom refers to the
                            // record that was just created.
                            chatRoom = ChatRoomRepository.GetChatRoom(ViewModel.ChannelName);

                            var channelNames = ViewModel.ChannelName;
                            ThreadingHelper.ForceEnLocaleOnRunningThread();
                            if (string.IsNullOrEmpty(chatRoom.LastUnsubscribtionTimeToken))
                            {
                                // With no saved token, the token for DateTime.MinValue is used as
                                // the starting point, so the history request below starts from the
                                // earliest possible time.
                                chatRoom.LastUnsubscribtionTimeToken = GetPubNubTimeToken(DateTime.MinValue).ToString();
                            }

                            if (!string.IsNullOrEmpty(chatRoom.LastUnsubscribtionTimeToken))
                            {
                                Logger.Log("About to retrieve history since  TimeToken = " + chatRoom.LastUnsubscribtionTimeToken);
                                // The stored token is a string and is turned into the long time
                                // token that DetailedHistory expects. A value that is not a number
                                // throws, and the inner catch logs it.
                                var timetoken = Convert.ToInt64(chatRoom.LastUnsubscribtionTimeToken);
                                Logger.Log("DetailedHistory ({0}, {1})", channelNames, timetoken);
                                DetailedHistory(channelNames, timetoken);
                            }
                        }
                        catch (System.Exception err)
                        {
                            Logger.LogException(err);
                        }

                    }

                    ProgressHud.Dismiss();
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                    ProgressHud.Dismiss();
                }
            });
        }

        /// Reuses the same bottomsheet and the same webview to load other webview urls like clicked links in chat
        /// 
        /// The webview url.
        public async void AddBottomSheetWithWebview(string url)
        {
            // Opens a link in the shared web view bottom sheet. The helper is created the first
            // time. A closed sheet is opened after the keyboard is hidden. A sheet that is already
            // visible loads the new URL in the same web view and is opened if minimized.
            try
            {
                if (bottomSheetHelper == null)
                {
                    bottomSheetHelper = new BottomSheetHelper(this);
                }

                if (!bottomSheetHelper.IsBottomSheetVisible)
                {
                    try
                    {
                        var inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                        // If the soft keyboard is taking input, it is hidden first and the code
                        // waits 200 ms, so the sheet does not open while the keyboard is still on
                        // screen.
                        if (inputManager.IsAcceptingText) // if soft-keyboard is open
                        {
                            inputManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.None);
                            await Task.Delay(200); //give it time to hide the keyboad
                        };
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }

                    bottomSheetHelper.AddWebViewBottomSheetToDoctorsChat(url);
                }
                else
                {
                    // The web view is reused rather than a second sheet being added, so only one
                    // link page is open at a time.
                    bottomSheetHelper.UpdateWebViewWithUrl(url);
                    bottomSheetHelper.OpenSheetIfMinimized();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Saves a chosen gallery image as a pending outgoing photo message and shows it in the
        /// list on the UI thread.
        /// </summary>
        protected void OnGalleryImageSelected(Object sender, string filePath, string caption = null)
        {

            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // A whitespace-only or null caption is stored as an empty string, and a null path is
            // stored as an empty string.
            int msgId = SaveChatMessage(0, MessageType.Photo, DestinationType.Outgoing,
            SenderId, ReceiverId, SenderDisplayName, !string.IsNullOrWhiteSpace(caption) ? caption : string.Empty, DateTime.UtcNow,
            (filePath != null) ? filePath : string.Empty, null, DeliveryStatusType.Pending);

            RunOnUiThread(() =>
            {
                // The display call gets the caption and file path exactly as passed in, without
                // the normalization applied when saving.
                DisplayChatMessage(msgId, MessageType.Photo, caption, SenderId, SenderDisplayName,
                DateTime.UtcNow, filePath, true, true, true, DeliveryStatusType.Pending);
            });
        }
    }
}
