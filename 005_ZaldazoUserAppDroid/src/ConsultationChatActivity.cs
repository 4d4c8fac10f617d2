/*
 * Runs the customer's side of a consultation chat, with the customer as sender and the doctor as
 * receiver. Setup fills the sender and receiver fields from ViewModel before base.Setup runs, and
 * OnCreate then reads intent extras to decide whether to start an incoming video or voice call.
 * The On... hooks react to consultation state events after their base versions run. Each gets
 * three flags: showStateInfoMessages gates the delayed chat messages, triggerStateUIChanges gates
 * option sheets, toolbar and rating screens, and isEventReceivedForTheFirstTime gates the server
 * check on whether the user may extend. LastConsultationState is shared by these handlers and is
 * overwritten by ContextMenuOptionClicked.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using System.Threading.Tasks;
using System.Collections.Generic;
using Android.Content.PM;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;
using static Zaldazo.Droid.Core.Globalization;
using Zaldazo.Droid.Core;
using static Zaldazo.Droid.Core.BLL;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// AdjustResize makes the window shrink when the soft keyboard opens, so the chat input stays
    /// visible; the screen is locked to portrait.
    /// </summary>
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConsultationChatActivity : ConsultationChatActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Setup has no await of its own, so it sets every sender and receiver field and calls
            // base.Setup before the call extras below are read.
            Setup();

            // Both extras default to false when the launching intent does not carry them, which is
            // the plain chat case.
            ShowIncomingVideoCall = Intent.GetBooleanExtra("ShowIncomingVideoCall", false);
            ShowIncomingVoiceCall = Intent.GetBooleanExtra("ShowIncomingVoiceCall", false);

            var fromBackgroundORTerminatedState = Intent.GetBooleanExtra("FromBackgroundORTerminatedState", false);

            // Storage permission is only requested when the screen opens for chat, not when it
            // opens to answer a call.
            if (!ShowIncomingVideoCall && !ShowIncomingVoiceCall)
            {
                RequestPermissionForStorage(this);
            }

            // The incoming-call branches pass the background/terminated flag through to the base
            // call methods; if both extras are true, video runs first and voice second.
            if (ShowIncomingVideoCall)
            {
                MakeVideoCall(false, fromBackgroundORTerminatedState);
            }
            if (ShowIncomingVoiceCall)
            {
                MakeVoiceCall(false, true, fromBackgroundORTerminatedState);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The in-app support launcher is hidden every time the chat returns to the foreground.
            IntercomDelegate.ShowIntercomLauncher(false);
        }

        protected override async Task ProcessConsultationAttributes()
        {
            // Base processing runs first; only then is ShouldRenderRequestLegalPatientInfoMessage
            // read from LastConsultationState to decide whether the legal patient info request is
            // posted as a system action.
            await base.ProcessConsultationAttributes();

            // show dialog for legal patient info update
            if (LastConsultationState.ShouldRenderRequestLegalPatientInfoMessage)
            {
                base.ProcessSystemAction(SystemActionType.RequestLegalPatientInfoUpdate);
            }
        }

        /// <summary>
        /// Tracks the click, then opens the patient selector web page for this consultation with a
        /// JavaScript call expression; OnActivityResult reads a JsResult extra under
        /// PaymentsHelper.PatientselectorModalDismissRequestCode for this flow.
        /// </summary>
        protected override void BtnShowPatientInfoSelector_Click(object sender, EventArgs e)
        {
            // track
            var eventName = "Clicked View Patient Selector Modal";
            // Same three analytics keys as the reject, rejected and success events, so they can be
            // joined on UserId and ConsultationId.
            var parameters = new Dictionary<string, object>
            {
                {"UserId",  SenderId },
                {"ConsultationId", ViewModel.ConsultationId.ToString() },
                {"Consult Type", ViewModel?.ConsultationType },
            };
            Analytics.Track(eventName, parameters);

            // show modal
            PaymentsHelper.ShowPatientSelectorWebPage(this, ViewModel.ConsultationId, "GetPatientSelectorJsonResult();");
        }
        /// <summary>
        /// Rejecting is two-step: the click is tracked at once, but the backend call only runs if
        /// the user confirms the dialog.
        /// </summary>
        protected override void BtnRejectPatientInfoSelector_Click(object sender, EventArgs e)
        {
            // track
            var eventName = "Clicked Reject Patient Selector Modal";
            var parameters = new Dictionary<string, object>
            {
                {"UserId",  SenderId },
                {"ConsultationId", ViewModel.ConsultationId.ToString() },
                {"Consult Type", ViewModel?.ConsultationType },
            };
            Analytics.Track(eventName, parameters);

            //show confirm dialog
            DialogHelper.ShowConfirmDialog(this, LocalizedString("Confirm"), LocalizedString("ChatSystemMsgRejectUpdatingLegalPatientInfo"), () =>
            {
                // The locale is forced on the running thread before the reject request is issued.
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                BLL.RejectPatientLegalInfoRequest(ViewModel.ConsultationId).Success(x =>
                {
                    // On success the legal patient info system message is removed from the chat
                    // before the rejected event is tracked.
                    DeleteSystemMsgByIndex(LegalPatientInfoMsgIndex);
                    var rejectedEventName = "Rejected Patient Selector Modal";
                    var rejectedParameters = new Dictionary<string, object>
                    {
                        {"UserId",  SenderId },
                        {"ConsultationId", ViewModel.ConsultationId.ToString() },
                        {"Consult Type", ViewModel?.ConsultationType },
                    };
                    Analytics.Track(rejectedEventName, rejectedParameters);
                }).Error(ex =>
                {
                    // A failed request leaves the system message in place, and the error text is
                    // shown to the user.
                    Logger.LogException(ex);
                    DialogHelper.ShowErrorAlert(this, null, ex.Message);
                });
            });
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only a successful result with the patient selector request code is handled; other
            // results fall through to the base handling only.
            if (resultCode == Result.Ok)
            {
                if (requestCode == PaymentsHelper.PatientselectorModalDismissRequestCode)
                {
                    try
                    {
                        // parse the js result returned
                        ConsultationPatientSelectorResultDto callBackResult = data.GetStringExtra("JsResult").FromJson<ConsultationPatientSelectorResultDto>();

                        // A null result or one with isError set leaves the system message in the
                        // chat and tracks nothing.
                        if (callBackResult != null &&
                            !callBackResult.isError)
                        {
                            // Same cleanup as a confirmed rejection: the prompt at
                            // LegalPatientInfoMsgIndex is deleted once the patient info is chosen.
                            DeleteSystemMsgByIndex(LegalPatientInfoMsgIndex);
                            var eventName = "Patient Selector Success";
                            var parameters = new Dictionary<string, object>
                            {
                                {"UserId",  SenderId },
                                {"ConsultationId", ViewModel.ConsultationId.ToString() },
                                {"Consult Type", ViewModel?.ConsultationType },
                            };
                            Analytics.Track(eventName, parameters);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        DialogHelper.ShowErrorAlert(this, ex.Message, null);
                    }
                }
            }
        }

        protected override void OnSessionRequested(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            base.OnSessionRequested(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

            // ShowToolbar is run through RunOnUiThread after the base handler, only when UI
            // changes are requested.
            if (triggerStateUIChanges)
            {
                RunOnUiThread(() => ShowToolbar());
            }
        }

        protected override async void OnSessionAccepted(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            // The override is async void, so an exception would not reach any caller; the
            // try/catch logs it instead.
            try
            {
                base.OnSessionAccepted(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

                if (showStateInfoMessages)
                {
                    // The acceptance message is posted after a 500 ms delay, and only when info
                    // messages are requested.
                    await DisplayMessageWithDelay(LocalizedString("ChatUserAppDoctorAcceptMsg"), 500);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override async void OnSessionRejected(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            try
            {
                // Rejection messages go out in order: a first message, then the reason if any,
                // then a closing message, each 500 ms apart.
                base.OnSessionRejected(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

                if (showStateInfoMessages)
                {
                    await DisplayMessageWithDelay(LocalizedString("ChatUserAppDoctorRejecttMsg1"), 500);
                    // The reason line is added only while the last state is still SessionRejected
                    // and a reason is set; a reason of "Busy" is posted as "<RejectionReason
                    // label> : Busy".
                    if (LastConsultationState != null &&
                        LastConsultationState.LastState == ConsultationState.SessionRejected.ToString() &&
                        !LastConsultationState.RejectionReason.IsNullOrEmpty())
                    {
                        var rejectionReasonLabel = LocalizedString("RejectionReason");
                        await DisplayMessageWithDelay($"{rejectionReasonLabel} : {LastConsultationState.RejectionReason}", 500);
                    }
                    await DisplayMessageWithDelay(LocalizedString("ChatUserAppDoctorRejectMsg2"), 500);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override async Task OnSessionTimerEnded(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            // The base handler is awaited before any options are shown, so its own state work is
            // done first.
            await base.OnSessionTimerEnded(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

            RunOnUiThread(async () =>
            {
                try
                {
                    if (isEventReceivedForTheFirstTime)
                    {
                        // Only the first receipt of the event asks the server whether the user may
                        // extend; replays skip this call.
                        var result = await IsUserExtendAllowed();

                        // if result is null call failed so cant do much, must implement hearbeat and wait for his end end event.
                        if (result != null && !result.IsAllowed)
                        {
                            // for the case of max extension has been reached. dont show response modal, end session by system.
                            if (EndConsultationOnConsumingAllExtension())
                            {
                                // The server's reason text is posted to the chat only for the
                                // MaxTotalTime reason code, before the session is ended.
                                if (result.ReasonCode == ConsultationUserExtendReason.MaxTotalTime)
                                {
                                    PublishSystemMessage(result.Reason, SenderId);
                                }

                                await EndSessionBySystemUserConsumedAllExtensions();
                            }
                        }
                        else
                        {
                            string localizedstr = LocalizedString("ChatUserAppTimerEnded");
                            await ShowUserTimerEndedOptions(localizedstr);
                        }
                    }
                    else if (triggerStateUIChanges)
                    {
                        // On a replay with UI changes, the timer-ended options are shown again
                        // only if no earlier state is UserClosedSession.
                        if (
                            LastConsultationState != null &&
                            LastConsultationState.PreviousStates != null &&
                            LastConsultationState
                            .PreviousStates
                            .SafeWhere(p => p.LastState == ConsultationState.UserClosedSession.ToFriendlyString())
                            .Count() == 0)
                        {
                            string localizedstr = LocalizedString("ChatUserAppTimerEnded");
                            await ShowUserTimerEndedOptions(localizedstr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// Walks PreviousStates from first to last, and the last matching state decides the result.
        /// [UserExtendsSessionForPayment, UserClosedSession] gives false; [UserClosedSession,
        /// DoctorExtendsSessionForFree] gives true. A null state, null list or empty list gives
        /// true.
        /// </summary>
        bool EndConsultationOnConsumingAllExtension()
        {
            var shouldCallEndSessionBySystemUserConsumeAllExtensions = true;
            try
            {
                if (LastConsultationState != null && LastConsultationState.PreviousStates != null)
                {
                    for (int i = 0; i <= LastConsultationState.PreviousStates.Count - 1; i++)
                    {
                        var state = LastConsultationState.PreviousStates[i];

                        // The End and Extend buttons: a close by the user stops the session ending by itself, a later extension allows it again.
                        if (state.LastState == ConsultationState.UserClosedSession.ToFriendlyString())
                        {
                            shouldCallEndSessionBySystemUserConsumeAllExtensions = false;
                        }
                        else if (state.LastState == ConsultationState.UserExtendsSessionForPayment.ToFriendlyString()
                            || state.LastState == ConsultationState.DoctorExtendsSessionForToken.ToFriendlyString()
                            || state.LastState == ConsultationState.DoctorExtendsSessionForFree.ToFriendlyString()
                            || state.LastState == ConsultationState.UserExtendsSessionForFree.ToFriendlyString()
                            )
                        {
                            shouldCallEndSessionBySystemUserConsumeAllExtensions = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the loop stops, the error is logged, and whatever value the flag
                // held at that point is returned.
                Logger.Log(ex);
            }

            return shouldCallEndSessionBySystemUserConsumeAllExtensions;
        }

        /// <summary>
        /// When the doctor asks the user to extend for tokens, the same option sheet used for timer
        /// end is shown, with the doctor's request message as its text.
        /// </summary>
        protected override async void OnSessionExtendedForTokenByDoctorRequest(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            base.OnSessionExtendedForTokenByDoctorRequest(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

            RunOnUiThread(async () =>
            {
                try
                {
                    if (triggerStateUIChanges)
                    {
                        await ShowUserTimerEndedOptions(LocalizedString("ChatUserAppDoctorAskUserToExtendMsg"));
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// The base handler runs before the two free-extension messages are posted.
        /// </summary>
        protected override async void OnSessionExtendedForFreeByDoctorRequest(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            // show extension message first
            base.OnSessionExtendedForFreeByDoctorRequest(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

            RunOnUiThread(async () =>
            {
                try
                {
                    if (showStateInfoMessages)
                    {
                        // Two messages are posted in sequence, 500 ms apart, and only when info
                        // messages are requested.
                        await DisplayMessageWithDelay(LocalizedString("ChatUserAppDoctorExtendedForFreeMsg1"), 500);
                        await DisplayMessageWithDelay(LocalizedString("ChatUserAppDoctorExtendedForFreeMsg2"), 500);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }        

        protected override async void OnSessionDoctorEnded(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            base.OnSessionDoctorEnded(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

            RunOnUiThread(async () =>
            {
                try
                {
                    // A timer progress of 1000 or more ends the session by system and returns, so
                    // none of the doctor-ended messages or options appear.
                    if (sessionTimer.Progress >= 1000)
                    {
                        await EndSessionBySystem(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);
                        return;
                    }
                    if (showStateInfoMessages)
                    {
                        await DisplayMessageWithDelay(LocalizedString("ChatSystemMsgSessionEndedByDoctor2"), 500);
                    }
                    // Unlike the timer-ended path, a refused extension here ends the session
                    // without consulting EndConsultationOnConsumingAllExtension.
                    if (isEventReceivedForTheFirstTime)
                    {
                        // if doc has not responded user should be able to extend. 
                        // if result is null call failed so cant do much, must implement hearbeat and wait for his end end event.

                        var result = await IsUserExtendAllowed();
                        // As on timer end, a null result, meaning the check failed, and an allowed
                        // result both lead to the doctor-ended options.
                        if (result != null && !result.IsAllowed)
                        {
                            // for the case when user is not allowed to extend.
                            if (result.ReasonCode == ConsultationUserExtendReason.MaxTotalTime)
                            {
                                PublishSystemMessage(result.Reason, SenderId);
                            }
                            await EndSessionBySystemUserConsumedAllExtensions();
                        }
                        else
                        {
                            await ShowDoctorEndedSessionOptions();
                        }
                    }
                    else if (triggerStateUIChanges)
                    {
                        // Replayed events with UI changes show the options again without asking
                        // the server.
                        await ShowDoctorEndedSessionOptions();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// Opens the rating screen only when LastConsultationState is present, DidRate is null or
        /// false, and no previous state is SessionRejected; in any other case it returns without
        /// showing anything.
        /// </summary>
        public async Task ShowRatingModal()
        {
            if (LastConsultationState != null)
            {
                // DidRate is nullable, and null is treated the same as not yet rated.
                if (LastConsultationState.DidRate == null || LastConsultationState.DidRate == false)
                {
                    if (LastConsultationState.PreviousStates != null)
                    {
                        if (LastConsultationState
                            .PreviousStates
                            .Count(q => q.LastState == ConsultationState.SessionRejected.ToFriendlyString()) > 0)
                        {
                            return;
                        }
                    }

                    // A half-second pause comes before the rating screen opens, after any chat
                    // messages already awaited by the caller.
                    await Task.Delay(TimeSpan.FromSeconds(0.5));

                    RunOnUiThread(() =>
                    {
                        // The progress HUD is dismissed before the rating activity starts, so no
                        // HUD is left over the chat.
                        ProgressHud.Dismiss();
                        // The doctor's id, names, country and tenant are passed as extras so the
                        // rating screen can show them.
                        var intent = new Intent(this, typeof(ConsultationRatingFormActivity));
                        intent.PutExtra("ConsultationId", ViewModel.ConsultationId);
                        intent.PutExtra("DocId", ViewModel.SubscriberDocId);
                        intent.PutExtra("DocName", GetLocalizedDoctorName(ViewModel.DoctorFirstName, ViewModel.DoctorFirstName_ar, ViewModel.DoctorLastName, ViewModel.DoctorLastName_ar, ViewModel.SubscriberDocId, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor));
                        intent.PutExtra("DocUserName", ViewModel.DoctorUserName);
                        intent.PutExtra("DesignationAsDoctor", ViewModel.DesignateAsDoctor);
                        intent.PutExtra("DocTenantCountryName", ViewModel.DoctorTenantCountryName_en);
                        intent.PutExtra("DocCountryName", ViewModel.DoctorCountryName_en);
                        StartActivity(intent);
                    });
                }
            }
        }

        protected override async void OnSessionClosed(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            try
            {
                base.OnSessionClosed(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

                // The three closing messages are posted before the rating check, the last one
                // after a 1000 ms delay.
                if (showStateInfoMessages)
                {
                    await DisplayMessageWithDelay(LocalizedString("ChatSystemMsgSessionEnded1"), 500);
                    await DisplayMessageWithDelay(LocalizedString("ChatSystemMsgSessionEnded2"), 500);
                    await DisplayMessageWithDelay(LocalizedString("ChatSystemMsgSessionEnded3"), 1000);
                }

                // Rating is offered only when UI changes are requested, so replayed events with
                // triggerStateUIChanges false do not reopen it.
                if (triggerStateUIChanges)
                {
                    await ShowRatingModal();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        protected override async void OnSessionEndedBySystem(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            try
            {
                // No chat message is posted for a system end here; only the rating screen may
                // follow.
                base.OnSessionEndedBySystem(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

                if (triggerStateUIChanges)
                {
                    await ShowRatingModal();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override async void OnSessionEndedBySystemUserConsumedAllExtensions(bool showStateInfoMessages, bool triggerStateUIChanges, bool isEventReceivedForTheFirstTime)
        {
            try
            {
                // Messages come first, then an extra pause on the first receipt, then the rating
                // screen.
                base.OnSessionEndedBySystemUserConsumedAllExtensions(showStateInfoMessages, triggerStateUIChanges, isEventReceivedForTheFirstTime);

                if (showStateInfoMessages)
                {
                    await DisplayMessageWithDelay(LocalizedString("ChatSystemMsgSessionEnded3"), 1000);

                    // A non-zero LastFollowupId picks the follow-up wording; zero picks the
                    // general all-extensions wording.
                    if (ViewModel.LastFollowupId != 0)
                    {
                        await DisplayMessageWithDelay(LocalizedString("SessionEndedBySystemUserConsumedFollowupExtension"), 1000);
                    }
                    else
                    {
                        await DisplayMessageWithDelay(LocalizedString("SessionEndedBySystemUserConsumedAllExtensions"), 1000);
                    }
                }

                if (isEventReceivedForTheFirstTime)
                {
                    // The 1.5 second wait applies only to the first receipt, giving the messages
                    // time to show before the rating screen opens.
                    await Task.Delay(TimeSpan.FromSeconds(1.5));
                }

                if (triggerStateUIChanges)
                {
                    // ShowRatingModal is awaited first, and the last system action message is
                    // deleted only after it returns.
                    await ShowRatingModal();

                    // Removing the system msg once we show the rating modal
                    DeleteLastSystemActionMsg();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public async override void ContextMenuOptionClicked(int optionIndex)
        {
            base.ContextMenuOptionClicked(optionIndex);

            // Option 1 closes the session: the last state is fetched fresh from the server and
            // replaces the shared LastConsultationState before the check.
            if (optionIndex == 1)
            {
                ProgressDialog dialog = null;

                try
                {
                    dialog = ProgressHud.Show(this, null, LocalizedString(Resource.String.loadingText), true);

                    LastConsultationState = (await BLL.GetConsultationLastState(ViewModel.ConsultationId)).Result;

                    // The progress dialog can be dismissed here, in the catch and in the finally,
                    // and the null-conditional calls allow for a dialog that was never created.
                    dialog?.Dismiss();

                    // CloseAndRate runs only if the fetched state is not one of the ended,
                    // rejected or user-closed states; a null result fails this test and shows the
                    // already-ended alert.
                    if (LastConsultationState != null && LastConsultationState.LastState != ConsultationState.SessionEndedByUser.ToString()
                        && LastConsultationState.LastState != ConsultationState.SessionEndedByDoctor.ToString()
                        && LastConsultationState.LastState != ConsultationState.SessionRejected.ToString()
                        && LastConsultationState.LastState != ConsultationState.SessionEndedBySystem.ToString()
                        && LastConsultationState.LastState != ConsultationState.UserClosedSession.ToFriendlyString())
                    {
                        CloseAndRate(null, null);
                    }
                    else
                    {
                        DialogHelper.ShowErrorAlert(this, LocalizedString("Error"), LocalizedString("ChatSessionAlreadyEnded"));
                    }
                }
                catch (Exception ex)
                {
                    dialog?.Dismiss();

                    // The failure is turned into a message for the alert, and the dismissed dialog
                    // does not block it.
                    var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, LocalizedString("Error"), msg);
                }
                finally
                {
                    dialog?.Dismiss();
                }
            }
        }

        /// <summary>
        /// Fills the sender (customer) and receiver (doctor) fields that base.Setup and the chat
        /// rely on, so base.Setup is called last.
        /// </summary>
        protected override async void Setup()
        {
            ProgressHud.Show(this, null, LocalizedString(Resource.String.loadingText), true);
            // The title is the localized label followed by the consultation id; id 42 gives
            // "<ConsultationTitle> 42".
            Title = $"{LocalizedString("ConsultationTitle")} {ViewModel.ConsultationId.ToString()}";
            FontHelper.ApplyFontForToolbarTitle(this);
            SenderId = ViewModel.SubscriberCustomerId.ToString();
            SenderDisplayName = $"{ViewModel.CustomerFirstName} {ViewModel.CustomerLastName}";
            SenderSNSEndPointArn = ViewModel.CustomerSNSEndPointArn;
            ReceiverDisplayName = GetLocalizedDoctorName(ViewModel.DoctorFirstName, ViewModel.DoctorFirstName_ar, ViewModel.DoctorLastName, ViewModel.DoctorLastName_ar, ViewModel.SubscriberDocId, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor);
            ReceiverId = ViewModel.SubscriberDocId.ToString();
            ReceiverSNSEndPointArn = ViewModel.DoctorSNSEndPointArn;
            ReceiverCountry = ViewModel.DoctorCountryName_en;
            ReceiverTenant = ViewModel.DoctorTenantCountryName_en;
            // Arabic is checked before Turkish, and English is the fallback for any other
            // language.
            ReceiverInfo = isArabic ? ViewModel.SpecialtyTitle_ar : (isTurkish ? ViewModel.SpecialtyTitle_tr : ViewModel.SpecialtyTitle_en);
            ReceiverUserName = ViewModel.DoctorUserName;
            SenderAvatarImage = ViewModel.CustomerProfilePicThumbnail;
            ReceiverAvatarImage = ViewModel.DoctorProfilePicThumbnail;

            base.Setup();
        }
    }
    
}
