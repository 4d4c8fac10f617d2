/*
 * Runs an Android consultation chat screen. It restores the consultation view model from the
 * launching intent, picks the session timer length from the consultation type and last state, and
 * wires up keyboard dismissal, menu actions and call buttons. Setup loads or creates the local
 * chat room, resets the progress timer from the stored completion, requests PubNub history since
 * the last unsubscribe time token and then subscribes to the channel; OnStop unsubscribes again.
 * Voice and video calls send a backend request and, on success, start the call activity with the
 * returned session details in intent extras. Permission results for camera, video and microphone
 * requests either report each denied permission with a toast or carry on with the pending capture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using Android.Views;
using Android.Widget;
using LorviRel;
using Zaldazo.Droid.Core.Helpers.FilePreview;
using Java.Lang;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Java.Util;
using Java.Util.Concurrent;
using Newtonsoft.Json;
using PubNubMessaging.Core;
using ServiceStack;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.Core.Content;
using ServiceStack.Text;
using uk.co.deanwild.materialshowcaseview;
using Math = System.Math;
using Exception = System.Exception;
using Environment = System.Environment;
using Java.Lang.Annotation;
using static Android.Graphics.ImageDecoder;
using Android.Views.InputMethods;
using Java.Text;
using AndroidX.Core.App;
using AndroidX.Core.View;
using Java.Nio.FileNio;
using Android.Systems;

namespace Zaldazo.Droid.Core
{
    public partial class ConsultationChatActivityBase : LorviRel.ChatBaseActivity, AdapterView.IOnItemClickListener, View.IOnTouchListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        protected ConsultationSessionStateDto LastConsultationState { get; set; }
        /// <summary>
        /// Set by MakeVoiceCall and MakeVideoCall from whether the sender id matches the
        /// consultation's doctor subscriber id.
        /// </summary>
        public bool IsCallerDoctor { get; set; }
        /// <summary>
        /// Timer lengths that OnCreate chooses between; NEW_CONSULT_TIME itself is overwritten for
        /// some consultation types before consult_time is derived from it.
        /// </summary>
        public float NEW_CONSULT_TIME = 15f;
        public float EXTENDED_CONSULT_TIME = 5f;
        public float FOLLOWUP_CONSULT_TIME = 10f;
        public float NEW_CONSULT_TIME_ZALDAZO_ANYTIME = 5f;
        public float NEW_CONSULT_TIME_PRE_PAID_TIME = 15f;
        /// <summary>
        /// Chosen once in OnCreate: starts as NEW_CONSULT_TIME, then replaced by
        /// FOLLOWUP_CONSULT_TIME or EXTENDED_CONSULT_TIME depending on the view model's last state.
        /// </summary>
        protected float consult_time;
        public bool ShowIncomingVideoCall;
        public bool ShowIncomingVoiceCall;
        bool connectionFailedForFirstTime = true;
        private string oldTitle;
        long? detailedHistoryTimeTokenCapture = null;
        DateTime? subscribeChannelFirstReviceivedMessageTime = null;
        double consultationProgress = 0;
        public bool isTimerHidden = true;
        bool retreivingHistory = false;
        BottomSheetHelper bottomSheetHelper;
        private bool hideToolbarAfterTutorial;
        private MaterialShowcaseSequence sequence;
        private ViewStates timerInitialViewState;
        private ViewStates toolbarInitialViewState;
        protected Pubnub PubNub;
        /// <summary>
        /// True when Setup had to create the chat room or found a negative stored unsubscribe time
        /// token; it triggers the tutorial at the end of Setup.
        /// </summary>
        public bool isFirstTimeInitiated;
        /// <summary>
        /// Local chat room record for this consultation's channel name; null until Setup loads or
        /// creates it, and UpdateTimer reads its Id.
        /// </summary>
        protected ChatRoom chatRoom;

        protected long lastPublishedMessageTimeToken = 0;
        bool lastPublishedSucceeded = false;
        protected Pubnub PubNubInstnace;
        private bool isExecuteLastServerSideStateMethodCalled;
        public bool didUnSubscribe = false;

        protected string NavBarTitle;
        private bool UserTyping = false;
        private bool shouldStopped = false;

        private Android.OS.Handler mLeakyHandler;
        private bool TimerEnded = false;
        protected int TimerTutorialStepIndex;
        protected int LastTutorialStepIndex;
        protected int ToolBarTutorialStepIndex;
        Action callbackOnDismiss;
        private IScheduledFuture timerProgressForTutorial;
        private bool onTutorial;
        int indexOfLastSystemActionsMsg = -1; //Index of last System Actions
        protected string rejection = string.Empty;
        protected int LegalPatientInfoMsgIndex = -1;
        private bool CanSendFromGallery = true;
        IList<ChatData> messageList;
        ChatData selectedMessage;
        Context context;
        PopupWindow backgroundWindow;
        PopupWindow popupWindow;
        PopupWindow selectedWindow;
        ImageView selectedView;
        View selectedCell;
        int topHeight;
        int statusBarHeight;

        /// <summary>
        /// Deserialized in OnCreate from the JSON string extra "ViewModel"; most methods here read
        /// it directly, so it must be set before they run.
        /// </summary>
        public ConsultationSessionDto ViewModel { get; set; }
        /// <summary>
        /// Taken from MainActivityBase.SharedFileList only when the intent's boolean extra
        /// "Attachments" is true; otherwise it stays null.
        /// </summary>
        public List<FileData> Attachments { get; set; }
        /// <summary>
        /// Taken from MainActivityBase.SharedTextList only when the boolean extra "ForwardedTexts"
        /// is true; otherwise it stays null.
        /// </summary>
        public List<string> ForwardedTexts { get; set; }

        public string SenderDisplayName { get; set; }
        public string SenderId { get; set; }
        public string SenderSNSEndPointArn { get; set; }
        public string SenderAvatarImage { get; set; }
        public string ReceiverUserName { get; set; }
        public string ReceiverDisplayName { get; set; }
        public string ReceiverId { get; set; }
        public string ReceiverSNSEndPointArn { get; set; }
        public string ReceiverAvatarImage { get; set; }
        public string ReceiverInfo { get; set; }
        public string ReceiverImageName { get; set; }
        public string ReceiverCountry { get; set; }
        public string ReceiverTenant { get; set; }

        /// <summary>
        /// On SDK 21 to 25 only, sets the override configuration's locale to the app's active
        /// locale id before passing it to the base class; other versions pass it through unchanged.
        /// </summary>
        public override void ApplyOverrideConfiguration(Configuration overrideConfiguration)
        {
            if ((int)Build.VERSION.SdkInt >= 21 && (int)Build.VERSION.SdkInt <= 25)
            {
                Java.Util.Locale locale = new Java.Util.Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(locale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }
        /// <summary>
        /// Wraps the base context in one switched to the active locale before the activity attaches
        /// it, so resources resolve in the app's chosen language rather than the device's.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            string activeLocaleId = Globalization.ActiveLocaleId;
            Context localContext = Globalization.ChangeLang(this, @base, activeLocaleId);
            base.AttachBaseContext(localContext);
        }

        /// <summary>
        /// Requests the storage permissions that apply to the running SDK, all under
        /// READWRITE_PERMISSION_REQUEST_CODE: image and video media on 33 and above, read and write
        /// external storage on 29 and below, and read external storage alone on 30 to 32.
        /// </summary>
        public static void RequestPermissionForStorage(Activity context)
        {
            if ((int)Build.VERSION.SdkInt >= 33)
            {
                ActivityCompat.RequestPermissions(context, new string[] { Manifest.Permission.ReadMediaImages, Manifest.Permission.ReadMediaVideo }, READWRITE_PERMISSION_REQUEST_CODE);
            }
            else if ((int)Build.VERSION.SdkInt <= 29)
            {
                ActivityCompat.RequestPermissions(context, new string[] { Manifest.Permission.ReadExternalStorage
                                                                       , Manifest.Permission.WriteExternalStorage
                                                                       }, READWRITE_PERMISSION_REQUEST_CODE);
            }
            else
            {
                ActivityCompat.RequestPermissions(context, new string[] { Manifest.Permission.ReadExternalStorage
                                                                    }, READWRITE_PERMISSION_REQUEST_CODE);
            }
        }

        /// <summary>
        /// Order matters here: the timer length must be settled before AddTimer runs near the end,
        /// and the view model must be deserialized before the consultation type is checked.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExceptionHandlerCallback = (ex) =>
            {
                Logger.LogException(ex);
            };

            ClickHereText = Globalization.LocalizedString("clickhere");
            IsHyperLinkEnabled = false;
            // An empty VmPolicy builder carries no detections or penalties, so this replaces the
            // VM policy and VM-level violations go unreported.
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(savedInstanceState);
            // The storage request is fired without waiting for its result; OnCreate continues
            // whatever the user answers.
            if (!CheckStoragePermission())
            {
                RequestPermissionForStorage(this);
            }


            // The launching activity must put the view model as a JSON string under the
            // "ViewModel" extra; ServiceStack's serializer reads it here.
            ViewModel = ServiceStack.Text.JsonSerializer.DeserializeFromString<ConsultationSessionDto>(Intent.GetStringExtra("ViewModel"));
            if (Intent.GetBooleanExtra("Attachments", false))
            {
                Attachments = MainActivityBase.SharedFileList;
            }
            if (Intent.GetBooleanExtra("ForwardedTexts", false))
            {
                ForwardedTexts = MainActivityBase.SharedTextList;
            }

            chatListView.OnItemClickListener = this;
            // Removing before adding keeps this instance registered only once with the shared call
            // manager; OnDestroy removes it again so the singleton stops calling into a finished
            // activity.
            VideoCallManager.Instance.OnCallDisconnected -= CallDisconnected;
            VideoCallManager.Instance.OnCallDisconnected += CallDisconnected;


            try
            {
                // ToEnumOrDefault falls back to SECONDOPINION, which matches neither branch, so an
                // unknown type keeps the default of 15. Example: CURAANYTIME sets NEW_CONSULT_TIME
                // to 5; GENERALCONSULTATION sets it to 15.
                if (ViewModel != null && this.ViewModel.ConsultationType.ToEnumOrDefault(ConsultationType.SECONDOPINION) == ConsultationType.CURAANYTIME)
                {
                    this.NEW_CONSULT_TIME = this.NEW_CONSULT_TIME_ZALDAZO_ANYTIME;
                }
                else if (ViewModel != null && ViewModel.ConsultationType.ToEnumOrDefault(ConsultationType.SECONDOPINION) == ConsultationType.GENERALCONSULTATION)
                {
                    this.NEW_CONSULT_TIME = this.NEW_CONSULT_TIME_PRE_PAID_TIME;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // Worked example: a CURAANYTIME consult in PENDING_DOCTOR gets 10; the same consult in
            // IN_PROGRESS, DOCTOR_RESPONDED or CUSTOMER_RESPONDED gets 5; any other state keeps
            // the 5 set here.
            consult_time = NEW_CONSULT_TIME;
            try
            {
                if (ViewModel != null && ViewModel.LastState == ConsultationState.PENDING_DOCTOR.ToFriendlyString())
                {
                    consult_time = FOLLOWUP_CONSULT_TIME;
                }
                if (ViewModel != null && ViewModel.LastState == ConsultationState.IN_PROGRESS.ToFriendlyString()
                    || ViewModel.LastState == ConsultationState.DOCTOR_RESPONDED.ToFriendlyString()
                    || ViewModel.LastState == ConsultationState.CUSTOMER_RESPONDED.ToFriendlyString())
                {
                    consult_time = EXTENDED_CONSULT_TIME;
                }
            }
            catch (Exception ex)
            {
                // A failure while reading the states is logged, and consult_time keeps the value
                // it had reached, so the activity still opens.
                Logger.LogException(ex);
            }
            // Each activity instance creates its own PubNub client.
            this.PubNub = PubNubFactory.CreatePubNubInstance();
            this.AddTimer();
            InitializeContextMenuOptions();
            // Hooks every non-text view under chatLayout so that touching outside the input hides
            // the keyboard and the attachment panel.
            HookKeyboardDismiess(chatLayout);
        }

        /// <summary>
        /// Timer tick handler. It converts the elapsed time e into thousandths of the session via
        /// GetProgressFromTime, rounding up, and adds that to the bar's current progress on a 0 to
        /// 1000 scale. The label shows the time for the sum, ProgressViewDidComplete runs once the
        /// sum reaches 1000, and the stored completion is the sum divided by 10. Example: bar at
        /// 600 and a tick worth 0.0125 gives 13, sum 613, stored 61.3. Being async void, its
        /// exceptions are handled only by the catch below.
        /// </summary>
        private async void UpdateTimer(object sender, double e)
        {
            try
            {
                int progressPercentage = (int)Math.Ceiling(this.GetProgressFromTime(e) * 1000);
                int currentProgress = sessionTimer.Progress;
                currentProgress = currentProgress + progressPercentage;
                sessionTimerLabel.Text = GetTimeStringFromProgress(currentProgress);
                if (currentProgress >= 1000)
                {
                    await ProgressViewDidComplete(currentProgress);
                }
                double newProgressPercentage = currentProgress / (float)(10); //MaxProgress = 1000
                ChatRoomRepository.UpdateCompletionPercentage(this.chatRoom.Id, newProgressPercentage);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Installed on most views by HookKeyboardDismiess; returning false leaves the touch
        /// unconsumed, so the touched view still handles it normally.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            base.HideAttachmentOptionView();
            UIHelpers.HideSoftKeyboard(this);
            return false;
        }

        public override void SetCustomFont(TextView sender, string tag, string asset = "")
        {
            FontHelper.SetCustomFont(sender, tag, asset);
        }

        /// <summary>
        /// Walks the view tree depth first. EditText views are not hooked, so tapping them still
        /// opens the keyboard, and BottomToolbar and all its children are skipped entirely. Each
        /// recursive call catches its own exceptions, so a failure in one child is logged without
        /// stopping its siblings.
        /// </summary>
        public void HookKeyboardDismiess(View view)
        {
            try
            {
                if (!(view is EditText) && view != BottomToolbar)
                {
                    view.SetOnTouchListener(this);
                }
                if (view is ViewGroup && view != this.BottomToolbar)
                {
                    for (int i = 0; i < ((ViewGroup)view).ChildCount; i++)
                    {
                        View innerView = ((ViewGroup)view).GetChildAt(i);
                        this.HookKeyboardDismiess(innerView);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Stops a voice note being recorded, if any.
        /// </summary>
        public void StopRecording()
        {
            // Null-conditional, so it does nothing when no recorder has been created.
            mVoiceRecordManager?.StopRecording();
        }

        /// <summary>
        /// Starts an outgoing voice call in this consultation (the retry of a failed attempt).
        /// </summary>
        public void StartVoipCall(Context context)
        {
            // Always an outgoing audio-only call, not flagged as coming from a background or
            // terminated state.
            MakeVoiceCall(true, true, false);
        }

        /// <summary>
        /// Starts an outgoing video call in this consultation (the retry of a failed attempt).
        /// </summary>
        public void StartVideoCall(Context context)
        {
            // Always outgoing and not flagged as coming from a background or terminated state; the
            // active-call check happens inside MakeVideoCall.
            MakeVideoCall(true, false);
        }
        protected override void OnPause()
        {
            // Skipped when there is no view model or the consultation id is 0; otherwise the
            // "Chat" entry for this consultation id is cleared in the in-app notification helper.
            if (ViewModel != null && ViewModel.ConsultationId != 0)
            {
                ApplicationHelper.ClearDisabledInAppNotificationFor("Chat", ViewModel.ConsultationId.ToString());
            }
            base.OnPause();
        }
        protected override void OnDestroy()
        {
            VideoCallManager.Instance.OnCallDisconnected -= CallDisconnected;
            base.OnDestroy();
        }
        protected override void OnStop()
        {
            // Unsubscribing happens on every stop, not only on destroy. A failure, including a
            // null ViewModel, is logged, and the finally block still calls base.OnStop, which
            // Android requires.
            try
            {
                this.Unsubscribe(this.ViewModel.ChannelName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new Dictionary<string, string> { { "When", "Disposing PubNub Instance" } });
            }
            finally
            {
                base.OnStop();
            }
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.consultation_chat_menu, menu);
            // Applies the custom font to the first four menu items only, so consultation_chat_menu
            // must contain at least four items; any further items keep the default font.
            for (int i = 0; i < 4; i++)
            {
                FontHelper.ApplyFontForMenuItemTitle(this, menu.GetItem(i));
            }
            return true;
        }

        /// <summary>
        /// Returns true after showing a warning when the user is already in a call, telling the
        /// caller to abort. An exception is logged and treated as no active call, so the action
        /// goes ahead.
        /// </summary>
        public bool DisplayAlertOnActiveCall()
        {
            try
            {
                if (VideoCallManager.IsUserInCall)
                {
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Warning"), Globalization.LocalizedString("AlertforMenuOption"));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu selection first stops any voice recording and closes the attachment
            // panel, even for items that fall through to the base class.
            StopRecording();
            HideAttachmentOptionView();
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.Finish();
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_end)
            {
                // Ending the consultation is refused during a call; returning false reports the
                // item as unhandled.
                if (DisplayAlertOnActiveCall()) return false;
                // Indices 1 to 4 go to ContextMenuOptionClicked for end, refresh, complaint and
                // report abuse; they must stay in step with how that method reads them.
                ContextMenuOptionClicked(1);
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_refresh_chat)
            {
                ContextMenuOptionClicked(2);
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_complaint)
            {
                ContextMenuOptionClicked(3);
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_report_abuse)
            {
                ContextMenuOptionClicked(4);
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_voip_call)
            {
                // The voice path checks for an active call inside VoIPCallBarButtonTapped, while
                // the video path checks inside MakeVideoCall.
                VoIPCallBarButtonTapped();
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_video_call)
            {
                VideoCallBarButtonTapped();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        protected override void Dispose(bool disposing)
        {
            Logger.Log("=================================== Dispose ChatViewController ===================================");
            base.Dispose(disposing);
        }
        /// <summary>
        /// Records the tap in analytics, then refuses to start a second call while one is active;
        /// the check runs before any progress dialog is shown.
        /// </summary>
        public virtual void VoIPCallBarButtonTapped()
        {
            Analytics.Track("VoIP Call Button Clicked");
            if (VideoCallManager.IsUserInCall)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("TwoActiveCallsError"), null);
                return;
            }
            MakeVoiceCall(true, true, false);
        }

        /// <summary>
        /// Shows a progress dialog, asks the backend for a call session and, on success, opens the
        /// call activity with the returned keys and both participants. The caller counts as the
        /// doctor when SenderId equals the doctor's subscriber id as a string, which also decides
        /// whose thumbnail goes in the request. IsVoiceCall is passed on as isAudioOnly. No
        /// active-call check is made here; VoIPCallBarButtonTapped makes it before calling.
        /// </summary>
        public virtual void MakeVoiceCall(bool outgoingCall, bool IsVoiceCall, bool FromBackgroundORTerminatedState, string Content = null)
        {
            var dialog = ProgressHud.Show(this, null, null, true);
            var request = new VoiceCallOpenTokRequest()
            {
                ConsultationId = ViewModel.ConsultationId.ToString(),
                ConsultationType = ViewModel.ConsultationType,
                CallerDisplayName = SenderDisplayName,
                CalleeDisplayName = ReceiverDisplayName,
                CalleeUserId = ReceiverId,
                isOutgoing = outgoingCall,
                isCallerDoctor = SenderId == ViewModel.SubscriberDocId.ToString(),
            };
            IsCallerDoctor = request.isCallerDoctor;
            if (IsCallerDoctor)
            {
                request.CallerProfilePicThumbnail = ViewModel.DoctorProfilePicThumbnail;
            }
            else
            {
                request.CallerProfilePicThumbnail = ViewModel.CustomerProfilePicThumbnail;
            }
            // Both the success and error callbacks dismiss the dialog, so it does not stay up
            // after the request finishes either way.
            BLL.NewVoiceCallOpenTokRequest(request).Success((response) =>
            {
                VideoCallHelper.StartedVoiceCall(ViewModel.ConsultationId.ToString());
                dialog?.Dismiss();
                dialog = null;

                Intent intent = new Intent(this, typeof(VideoCallActivityBase));
                intent.PutExtra("isAudioOnly", IsVoiceCall);
                intent.PutExtra("OpenTokKey", response.OpenTokPublicKey);
                intent.PutExtra("OpenTokSessionId", response.OpenTokSessionId);
                intent.PutExtra("OpenTokToken", response.OpenTokKey);
                intent.PutExtra("ChannelName", ViewModel.ChannelName);
                intent.PutExtra("OutgoingCall", outgoingCall);
                intent.PutExtra("DoctorProfilePic", ViewModel.DoctorProfilePicThumbnail);
                intent.PutExtra("PatientProfilePic", ViewModel.CustomerProfilePicThumbnail);
                intent.PutExtra("DoctorName", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}");
                intent.PutExtra("PatientName", ViewModel.CustomerName);
                intent.PutExtra("DoctorUserId", ViewModel.SubscriberDocId.ToString());
                intent.PutExtra("PatientUserId", ViewModel.SubscriberCustomerId.ToString());
                intent.PutExtra("FromBackgroundORTerminatedState", FromBackgroundORTerminatedState);
                intent.PutExtra("GUID", response.GUID);
                intent.PutExtra("InAppCallId", response.CallId ?? string.Empty); // call id integration
                // The whole view model is serialized with Newtonsoft.Json under
                // "ConsultationSessionDto", alongside the individual fields above.
                intent.PutExtra("ConsultationSessionDto", JsonConvert.SerializeObject(this.ViewModel));
                intent.SetFlags(ActivityFlags.SingleTop);
                intent.SetFlags(ActivityFlags.ReceiverForeground);
                this.StartActivity(intent);
            }).Error(ex =>
            {
                dialog?.Dismiss();
                // A connectivity failure offers Try again, which calls StartVoipCall and so
                // repeats the request as an outgoing, non-background call whatever the original
                // arguments were; this path is not logged. Any other failure shows a general error
                // and is logged.
                if (ex is InternetConnectivityException)
                {
                    DialogHelper.ShowErrorAlertOkCancel(this, Globalization.LocalizedString("NoInternetConnectionTitle"), Globalization.LocalizedString("NoInternetConnectionMessage"), Globalization.LocalizedString("ButtonTryAgain"), () => { this.StartVoipCall(this); });
                }
                else
                {
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("GeneralErrorTitle"), Globalization.LocalizedString("VoiceCallFailedMessage"));

                    Logger.LogException(ex);
                }
            });
        }
        public virtual void VideoCallBarButtonTapped()
        {
            Analytics.Track("Video Call Button Clicked");
            MakeVideoCall(true, false);
        }
        /// <summary>
        /// Same flow as MakeVoiceCall, but always video (isAudioOnly false) and with the
        /// active-call check done here before the progress dialog appears, so both the menu tap and
        /// the retry path are guarded.
        /// </summary>
        public virtual void MakeVideoCall(bool outgoingCall, bool FromBackgroundORTerminatedState, string Content = null)
        {
            if (VideoCallManager.IsUserInCall)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("TwoActiveCallsError"), null);
                return;
            }
            var dialog = ProgressHud.Show(this, null, null, true);
            var request = new VideoCallRequest()
            {
                ConsultationId = ViewModel.ConsultationId.ToString(),
                ConsultationType = ViewModel.ConsultationType,
                CallerDisplayName = SenderDisplayName,
                CalleeDisplayName = ReceiverDisplayName,
                CalleeUserId = ReceiverId,
                isOutgoing = outgoingCall,
                isCallerDoctor = SenderId == ViewModel.SubscriberDocId.ToString(),
            };
            IsCallerDoctor = request.isCallerDoctor;
            if (IsCallerDoctor)
            {
                request.CallerProfilePicThumbnail = ViewModel.DoctorProfilePicThumbnail;
            }
            else
            {
                request.CallerProfilePicThumbnail = ViewModel.CustomerProfilePicThumbnail;
            }
            BLL.NewVideoCallRequest(request).Success((response) =>
            {
                VideoCallHelper.StartedVideoCall(ViewModel.ConsultationId.ToString());
                dialog?.Dismiss();
                dialog = null;
                Intent intent = new Intent(this, typeof(VideoCallActivityBase));
                intent.PutExtra("isAudioOnly", false);
                intent.PutExtra("OpenTokKey", response.OpenTokPublicKey);
                intent.PutExtra("OpenTokSessionId", response.OpenTokSessionId);
                intent.PutExtra("OpenTokToken", response.OpenTokKey);
                intent.PutExtra("ChannelName", ViewModel.ChannelName);
                intent.PutExtra("OutgoingCall", outgoingCall);
                intent.PutExtra("DoctorProfilePic", ViewModel.DoctorProfilePicThumbnail);
                intent.PutExtra("PatientProfilePic", ViewModel.CustomerProfilePicThumbnail);

                intent.PutExtra("DoctorName", $"{ViewModel.DoctorFirstName} {ViewModel.DoctorLastName}");
                intent.PutExtra("PatientName", ViewModel.CustomerName);
                intent.PutExtra("DoctorUserId", ViewModel.SubscriberDocId.ToString());
                intent.PutExtra("PatientUserId", ViewModel.SubscriberCustomerId.ToString());
                intent.PutExtra("FromBackgroundORTerminatedState", FromBackgroundORTerminatedState);
                intent.PutExtra("GUID", response.GUID);
                intent.PutExtra("InAppCallId", response.CallId ?? string.Empty); // call id integration
                intent.PutExtra("ConsultationSessionDto", JsonConvert.SerializeObject(this.ViewModel));
                intent.SetFlags(ActivityFlags.SingleTop);
                intent.SetFlags(ActivityFlags.ReceiverForeground);
                this.StartActivity(intent);
            }).Error(ex =>
            {
                dialog?.Dismiss();
                if (ex is InternetConnectivityException)
                {
                    // Retry goes through StartVideoCall, that is, an outgoing call not flagged as
                    // coming from the background.
                    DialogHelper.ShowErrorAlertOkCancel(this, Globalization.LocalizedString("NoInternetConnectionTitle"), Globalization.LocalizedString("NoInternetConnectionMessage"), Globalization.LocalizedString("ButtonTryAgain"), () => { this.StartVideoCall(this); });
                }
                else
                {
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("GeneralErrorTitle"), Globalization.LocalizedString("VoiceCallFailedMessage"));

                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// Handles three request codes: 4 for camera capture, 5 for picking a video, and the
        /// recorder's microphone code. If any result is denied, a toast is shown for each
        /// recognised permission that was denied. Only when none is denied does it go on to
        /// CaptureImageVideo or ChooseVideoFormGallery; a fully granted microphone request does
        /// nothing further here. An empty results array skips all three branches.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum]
                                                      Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                if (requestCode == 4 && grantResults.Length > 0) //Camera_Permission_Code
                {
                    // Results are compared as ints; one denial anywhere blocks the follow-up
                    // action, even if the camera itself was granted.
                    if (grantResults.Cast<int>().Any(res => res == (int)Android.Content.PM.Permission.Denied))
                    {
                        for (int i = 0; i < permissions.Length; i++)
                        {
                            string str = permissions[i];
                            if (str == Manifest.Permission.Camera)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("CameraPermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadExternalStorage)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadMediaImages)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadMediaVideo)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.WriteExternalStorage)
                            {
                                // A denied write permission is reported only on SDK 29 and below,
                                // which matches RequestPermissionForStorage asking for it only
                                // there.
                                if ((int)Build.VERSION.SdkInt <= 29 && grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        //permission has been granted
                        CaptureImageVideo();
                    }

                }
                else if (requestCode == 5 && grantResults.Length > 0) //Video_Permission_Code
                {
                    if (grantResults.Cast<int>().Any(res => res == (int)Android.Content.PM.Permission.Denied))
                    {
                        for (int i = 0; i < permissions.Length; i++)
                        {
                            string str = permissions[i];
                            if (str == Manifest.Permission.Camera)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("CameraPermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadExternalStorage)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadMediaImages)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadMediaVideo)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.WriteExternalStorage)
                            {
                                if ((int)Build.VERSION.SdkInt <= 29 && grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        ChooseVideoFormGallery();
                        //permission has been granted
                    }

                }
                else if (requestCode == VoiceRecorderManager.MIC_PERMISSION_REQUEST_CODE && grantResults.Length > 0) //Voice_Recording_Code
                {
                    if (grantResults.Cast<int>().Any(res => res == (int)Android.Content.PM.Permission.Denied))
                    {
                        for (int i = 0; i < permissions.Length; i++)
                        {
                            string str = permissions[i];
                            if (str == Manifest.Permission.RecordAudio)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("MicrophonePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadExternalStorage)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadMediaImages)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.ReadMediaVideo)
                            {
                                if (grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                            else if (str == Manifest.Permission.WriteExternalStorage)
                            {
                                if ((int)Build.VERSION.SdkInt <= 29 && grantResults[i] == Android.Content.PM.Permission.Denied)
                                {
                                    Toast.MakeText(this, Globalization.LocalizedString("StoragePermissionsNeeded"), ToastLength.Long).Show();
                                    continue;
                                }
                            }
                        }
                    }
                }

                // Every result, whether handled above or not, is also forwarded to the Permissions
                // plugin so that its own pending requests can complete.
                Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Being async void, it cannot be awaited by callers. FetchConsultationLastState must
        /// finish before the chat room null check goes on. The steps run in this order: load or
        /// create the chat room, start the timer from its stored completion, request history since
        /// the last unsubscribe token, then subscribe to the channel.
        /// </summary>
        protected virtual async void Setup()
        {
            // Forces an English locale on the running thread before the repository and time-token
            // work, and it is called again before the timer and token steps after the await.
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            chatRoom = ChatRoomRepository.GetChatRoom(ViewModel.ChannelName);
            await this.FetchConsultationLastState();
            if (chatRoom == null)
            {
                this.isFirstTimeInitiated = true;
                // A result of 0 is logged as an exception but is not fatal: the room is read again
                // and Setup continues, so chatRoom may still be null, which the later null checks
                // allow for.
                int chatResult = CreateNewChatRoom();
                Logger.Log("CreateNewCharRoom() returned {0}", chatResult);
                try
                {
                    if (chatResult == 0)
                    {
                        throw new Exception("CreateNewCharRoom() returned 0");
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
                chatRoom = ChatRoomRepository.GetChatRoom(this.ViewModel.ChannelName);
                // Sent synchronously, so receivers registered for "LoadRemoteData" run before
                // Setup moves on.
                LocalBroadcastManager.GetInstance(this).SendBroadcastSync(new Intent("LoadRemoteData"));
            }
            else
            {
                // An existing room loads its stored messages on a background worker with zero
                // delay, so Setup does not wait for them.
                BackgroundWorker.InvokeInBackgroundRunnable(() =>
                {
                    LoadStoredMessages();

                }, 0);
            }
            var channelName = ViewModel.ChannelName;

            // An empty channel name shows an error and skips the timer, history and subscription,
            // but the tutorial and analytics below still run.
            if (string.IsNullOrEmpty(channelName))
            {
                DialogHelper.ShowErrorAlert(this, "Error", "Internal Error. Please reopen the chat again");
                Logger.LogException(new Exception("ChannelName is Empty()"));
            }
            else
            {
                // Prefers the double completion value when it is above 0 and otherwise falls back
                // to CompletionPercentage; no room means 0. Example: a stored 61.3 resumes at
                // 61.3, while a stored 0 with CompletionPercentage 40 resumes at 40.
                double initialProgressPercentage = chatRoom != null ? chatRoom.CompletionPercentageInDouble > 0 ? chatRoom.CompletionPercentageInDouble : chatRoom.CompletionPercentage : 0;
                ResetTimer(initialProgressPercentage);
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // A room with no stored unsubscribe token gets the token for DateTime.MinValue, so
                // history is requested from the earliest time a token can express.
                if (chatRoom != null && string.IsNullOrEmpty(chatRoom.LastUnsubscribtionTimeToken))
                {
                    chatRoom.LastUnsubscribtionTimeToken = this.GetPubNubTimeToken(DateTime.MinValue).ToString();
                }
                if (chatRoom != null && !string.IsNullOrEmpty(chatRoom.LastUnsubscribtionTimeToken))
                {
                    Logger.Log("About to retrieve history since  TimeToken = " + chatRoom.LastUnsubscribtionTimeToken);
                    long timeToken = Convert.ToInt64(chatRoom.LastUnsubscribtionTimeToken);

                    // A room that already existed still counts as a first visit when its stored
                    // token is negative.
                    if (!this.isFirstTimeInitiated)
                    {
                        this.isFirstTimeInitiated = timeToken < 0;
                    }
                    Logger.Log("DetailedHistory ({0}, {1})", channelName, timeToken);
                    DetailedHistory(channelName, timeToken);
                }

                // Subscribing comes after the history request for the same channel.
                Subscribe(channelName);
            }
            if (this.isFirstTimeInitiated)
            {
                // Passes 500 as the tutorial's display delay.
                this.DisplayTutorial(500);
            }

            // Tracking Push Notification Status
            if (ReceiverSNSEndPointArn.IsNullOrEmpty())
            {
                Analytics.Track("Chat Push Notification to other party is disabled", new Dictionary<string, object>
                {
                    {"Consult Id", ViewModel?.ConsultationId},
                    {"Consult Type", ViewModel?.ConsultationType},
                    {"Doctor Name", $"{ViewModel?.DoctorFirstName} {ViewModel?.DoctorLastName}"},
                    {"Doctor Id", ViewModel?.SubscriberDocId},
                    {"Customer Id", ViewModel?.SubscriberCustomerId}
                });
            }
            else
            {
                Analytics.Track("Chat Push Notification to other party is enabled", new Dictionary<string, object>
                {
                    {"Consult Id", ViewModel?.ConsultationId},
                    {"Consult Type", ViewModel?.ConsultationType},
                    {"Doctor Name", $"{ViewModel?.DoctorFirstName} {ViewModel?.DoctorLastName}"},
                    {"Doctor Id", ViewModel?.SubscriberDocId},
                    {"Customer Id", ViewModel?.SubscriberCustomerId}
                });
            }
            // Scrolls only when messages are already in the list; stored messages loading on the
            // background worker may not have arrived yet.
            if (Messages.Count > 0)
            {
                scrollToBottomAnimated(false);
            }
        }
    }
}
