/*
 * Runs the full-screen call screen for Twilio voice calls and acts as the IPhoneDelegate for
 * VoIPManager.SharedPhone. An outgoing call is set up in OnCreate from intent extras, and the
 * activity makes itself the phone's delegate at once. For an incoming call, OnResume takes the
 * Device and Connection extras and hands them to SharedPhone.ReceivedIncomingConnection with this
 * activity as delegate. When CallStartedWithParams is called, it loads caller details from the
 * backend along one of three paths (contact-center agent, other Task Router user, or peer-to-peer)
 * and then shows the call. The accept and reject buttons answer the call and, for agents, report
 * the reservation status. The activity shares the VoIPManager.IsUserInVoiceCall flag and the
 * phone's Delegate, and a resumed call copies its state from the previous delegate instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.OS;
using ServiceStack;
using TwilioClient.Android;
using Android.Views;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Java.Interop;
using Java.Util;
using Zaldazo.Mobile.Foundation;
using Android.Content;
namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// SingleTop means that relaunching while this activity is on top calls OnNewIntent on the same
    /// instance instead of creating a new one.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class VoiceCallActivity : AppCompatActivity, IPhoneDelegate
    {
        /// <summary>
        /// Optional second delegate; CallStartedWithParams, CallConnected and CallEndedWithRecord
        /// forward to it when it is not null.
        /// </summary>
        public IPhoneDelegate PhoneDelegate;
        /// <summary>
        /// Set in CallStartedWithParams. It picks the "Task Router" or "Peer2Peer" analytics label
        /// and enables the reservation and activity status updates for agents.
        /// </summary>
        public bool isTaskRouterTask { get; set; }
        public string WorkerSid { get; set; }
        /// <summary>
        /// TaskSid is filled from the pending reservation lookup and sent with every reservation
        /// status update.
        /// </summary>
        public string TaskSid { get; set; }
        /// <summary>
        /// Filled from the pending reservation lookup and sent to UpdateWorkerReservationStatus on
        /// accept or reject.
        /// </summary>
        public string ReservationSid { get; set; }
        /// <summary>
        /// Decides whether BtnReject hangs up an active call or rejects a ringing one. It is true
        /// from the start for outgoing calls.
        /// </summary>
        public bool CallWasAccepted;

        string _callerFullName;
        /// <summary>
        /// The setter stores the value and posts the label update to the UI thread, so it can be
        /// called from backend callbacks. tvUserName must already be bound by OnCreate.
        /// </summary>
        public string CallerFullName { 
            get => _callerFullName;
            set {
                _callerFullName = value;
                RunOnUiThread(()=> {
                    tvUserName.Text = _callerFullName;
                        });
            } 
        }

        string _callerInfo;
        /// <summary>
        /// Same pattern as CallerFullName, but it updates tvInfo.
        /// </summary>
        public string CallerInfo { 
            get => _callerInfo;
            set {
                _callerInfo = value;
                RunOnUiThread(() => {
                    tvInfo.Text = value;
                        });
            } 
        }

        string _callerProfilePic;
        /// <summary>
        /// Loads the picture from cache only, with no fade. The placeholder drawable is used while
        /// nothing is loaded.
        /// </summary>
        public string CallerProfilePic { 
            get => _callerProfilePic;
            set {
                _callerProfilePic = value;
                RunOnUiThread(() => {
                    RemoteImageHelper.Display(@this: this, urlString: _callerProfilePic, target: imgUserProfile, placeholder: Resource.Drawable.profileempty, error: null, loadFromCacheOnly: true, enableFade: false);
                });

            }
        }

        protected Button btnAccept, btnReject, btnSpeaker, btnMicrophone, btnMinimize;
        protected TextView tvUserName, tvInfo,tvCallStatus;
        protected ImageView imgUserProfile;
        protected LinearLayout CallOptionsViewHolder, CallActionsViewHolder;
        Typeface icomoonFont,fontAwesomeFont;
        /// <summary>
        /// Read from the "isOutgoingCall" intent extra and defaults to false when the extra is
        /// absent.
        /// </summary>
        bool isOutgoingCall;
        /// <summary>
        /// Deserialized from the "CallInfoViewModel" JSON extra. Only outgoing calls use it, for
        /// the callee's name, info and picture.
        /// </summary>
        Peer2PeerVoIPCallDto CallInfoViewModel;
        /// <summary>
        /// Set only by BtnReject when the local user hangs up. CallEndedWithRecord then skips its
        /// own delayed Dismiss, and this still counts the call for the agent availability reset.
        /// </summary>
        bool currentUserHangUp;

        public VoiceCallActivity()
        {
        }

        public VoiceCallActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The whole setup runs inside one try block. If any step throws, the error is logged and
        /// the remaining steps are skipped, which can leave views unbound or unstyled.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // Window features must be requested before SetContentView, or Android throws.
                RequestWindowFeature(WindowFeatures.NoTitle);
                Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

                SetContentView(Resource.Layout.voice_call_activity);
                 
                SupportActionBar.Hide();

                // Both fonts are icon fonts. Each button below shows one glyph from one of them
                // instead of a text label.
                icomoonFont = Typeface.CreateFromAsset(ApplicationContext.Assets, "icomoon.ttf");
                fontAwesomeFont = Typeface.CreateFromAsset(ApplicationContext.Assets, "FontAwesome.ttf");

                btnAccept = FindViewById<Button>(Resource.Id.btnAccept);
                btnReject = FindViewById<Button>(Resource.Id.btnReject);
                btnSpeaker = FindViewById<Button>(Resource.Id.btnSpeaker);
                btnMicrophone = FindViewById<Button>(Resource.Id.btnMicrophone);
                btnMinimize = FindViewById<Button>(Resource.Id.btnMinimize);

                tvUserName = FindViewById<TextView>(Resource.Id.tvUserName);
                tvInfo = FindViewById<TextView>(Resource.Id.tvInfo);
                tvCallStatus = FindViewById<TextView>(Resource.Id.tvCallStatus);
                imgUserProfile = FindViewById<ImageView>(Resource.Id.imgUserProfile);
                CallOptionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallOptionsViewHolder);
                CallActionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallActionsViewHolder);


                // Accept uses a green background with a glyph from the FontAwesome font at 35sp.
                btnAccept.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnAccept.SetTextSize(Android.Util.ComplexUnitType.Sp, 35);
                btnAccept.Text = "\xf095";
                btnAccept.SetBackgroundColor(Color.LimeGreen);

                // Reject uses the icomoon font with a red background.
                btnReject.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnReject.SetTextSize(Android.Util.ComplexUnitType.Sp, 29);
                btnReject.Text = "\xe902";
                btnReject.SetBackgroundColor(Color.Red);

                // The speaker and microphone glyphs start in dim gray, and white marks the "on"
                // state throughout this class.
                btnSpeaker.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnSpeaker.SetTextSize(Android.Util.ComplexUnitType.Sp, 35);
                btnSpeaker.Text = "\xf028";
                btnSpeaker.SetBackgroundColor(Color.Transparent);
                btnSpeaker.SetTextColor(Color.DimGray);

                btnMicrophone.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnMicrophone.SetTextSize(Android.Util.ComplexUnitType.Sp, 35);
                btnMicrophone.Text = "\xf131";
                btnMicrophone.SetBackgroundColor(Color.Transparent);
                btnMicrophone.SetTextColor(Color.DimGray);

                btnMinimize.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnMinimize.SetTextSize(Android.Util.ComplexUnitType.Sp, 30);
                btnMinimize.Text = "\xe900";
                btnMinimize.SetBackgroundColor(Color.Transparent);
                btnMinimize.SetTextColor(Color.DimGray);

                // Clears any text left in the layout so that nothing shows until caller details
                // arrive.
                tvCallStatus.Text = string.Empty;
                tvCallStatus.SetTextColor(Color.White);
                tvUserName.Text = string.Empty;
                tvUserName.SetTextColor(Color.White);
                tvInfo.Text = string.Empty;
                tvInfo.SetTextColor(Color.White);

                // Invisible keeps the options row's space in the layout. UpdateCallAcceptedPhoneUI
                // makes it visible once the call is accepted or outgoing.
                CallOptionsViewHolder.Visibility = ViewStates.Invisible;

                // These go through the property setters, so the labels and image are also reset on
                // the UI thread.
                CallerFullName = "";
                CallerInfo = "";
                CallerProfilePic = "";

                // Removing before adding keeps this instance subscribed at most once.
                // CallEndedWithRecord removes the handler again.
                VoIPManager.SharedPhone.PropertyChanged -= UpdateCallDurationLabel;
                VoIPManager.SharedPhone.PropertyChanged += UpdateCallDurationLabel;
                CallInfoViewModel=this.Intent.GetStringExtra("CallInfoViewModel").FromJson<Peer2PeerVoIPCallDto>();
                isOutgoingCall = this.Intent.GetBooleanExtra("isOutgoingCall", false);

                // An outgoing call needs no accept step. The activity becomes the delegate, marks
                // the call accepted and in progress, and ShowCall(false) shows "Connecting" and
                // the in-call options.
                if (isOutgoingCall)
                {
                    VoIPManager.SharedPhone.Delegate = this;
                    CallWasAccepted = true;
                    VoIPManager.IsUserInVoiceCall = true;

                    ShowCall(false);

                    if (CallInfoViewModel != null)
                    {
                        CallerFullName = CallInfoViewModel.CalleeName;
                        CallerInfo = CallInfoViewModel.CalleeInfo;
                        CallerProfilePic = CallInfoViewModel.CalleeProfilePic;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }


        /// <summary>
        /// The back press is passed on only when the shared phone exists, has an active call and
        /// has a delegate. Otherwise it is ignored, so this screen stays on top.
        /// </summary>
        public override void OnBackPressed()
        {
            if (VoIPManager.SharedPhone != null && VoIPManager.SharedPhone.HasActiveCall && VoIPManager.SharedPhone.Delegate != null)
                base.OnBackPressed();
        }

        /// <summary>
        /// Replacing Intent makes the OnResume that follows read the new call's extras instead of
        /// the ones from the first launch.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            this.Intent = intent;

        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Undoes what OnResume set up: it re-enables in-app notifications for both call types and
        /// clears the voice call flag.
        /// </summary>
        protected override void OnDestroy()
        {
            ApplicationHelper.ClearDisabledInAppNotifications("VideoCall");
            ApplicationHelper.ClearDisabledInAppNotifications("VoiceCall");

            VoIPManager.IsUserInVoiceCall = false;

            base.OnDestroy();
        }

        /// <summary>
        /// Each time the screen comes forward, in-app call notifications are suppressed, a pending
        /// incoming connection is handled, and the toggle buttons are synced with the phone.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            ApplicationHelper.DisableInAppNotificationFor("VideoCall");
            ApplicationHelper.DisableInAppNotificationFor("VoiceCall");

            // The Device and Connection extras are removed once handled, so a later resume does
            // not pass the same connection to the phone a second time.
            Intent intent = Intent;
            Device device = intent.GetParcelableExtra("com.twilio.client.Device") as Device;
            IConnection connection = intent.GetParcelableExtra("com.twilio.client.Connection").JavaCast<IConnection>();
            bool isCallResumed = intent.GetBooleanExtra("IsCallResumed", false);

            // A resumed call skips this step even when both extras are present, because its
            // connection is already held by the shared phone.
            if (device != null && connection != null &&  !isCallResumed )
            {
                intent.RemoveExtra("com.twilio.client.Device");
                intent.RemoveExtra("com.twilio.client.Connection");
                HandleIncomingConnection(device, connection);
            }

            // Syncs the button colors with the phone's current state: white when the speaker is on
            // or the microphone is muted, dim gray otherwise.
            if (VoIPManager.SharedPhone != null)
            {
                // Set initial state of speaker and audio control buttons
                if (VoIPManager.SharedPhone.SpeakerEnabled)
                    btnSpeaker.SetTextColor(Color.White);
                else
                    btnSpeaker.SetTextColor(Color.DimGray);

                if (VoIPManager.SharedPhone.Muted)
                    btnMicrophone.SetTextColor(Color.White);
                else
                    btnMicrophone.SetTextColor(Color.DimGray);
            }

            // A resumed call requires the phone's current delegate to be another
            // VoiceCallActivity; any other type makes this cast throw. Its caller details, Sids
            // and accepted flag are copied before this instance takes over as delegate.
            if (isCallResumed)
            {
                var phoneDelegate = (VoiceCallActivity)VoIPManager.SharedPhone.Delegate;
                CallerFullName = phoneDelegate.CallerFullName;
                CallerInfo = phoneDelegate.CallerInfo;
                CallerProfilePic = phoneDelegate.CallerProfilePic;
                ReservationSid = phoneDelegate.ReservationSid;
                WorkerSid = phoneDelegate.WorkerSid;
                isTaskRouterTask = phoneDelegate.isTaskRouterTask;
                CallWasAccepted = phoneDelegate.CallWasAccepted;
                // Taking over the delegate after the copy makes the phone's later callbacks reach
                // this instance and not the one that was copied.
                VoIPManager.SharedPhone.Delegate = this;
                UpdateCallAcceptedPhoneUI();
            }
        }


        /// <summary>
        /// Passes this activity as the delegate for the new incoming connection.
        /// </summary>
        private void HandleIncomingConnection(Device device, IConnection connection)
        {
            VoIPManager.SharedPhone.ReceivedIncomingConnection(device, connection, this);
        }

        // PhoneDelegate Actions

        public void Present()
        {

        }

        /// <summary>
        /// Part of IPhoneDelegate; this activity needs no background view, so it does nothing.
        /// </summary>
        public void SetBlurredBackgroundView()
        {

        }

        /// <summary>
        /// Runs for every PropertyChanged on the shared phone but acts only on "CallDuration".
        /// Example: a duration of 125 seconds has Minutes 2 and Seconds 5 and shows "02:05".
        /// </summary>
        public void UpdateCallDurationLabel(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "CallDuration")
                {
                    // The duration is read once into a local, so the UI-thread lambda formats that
                    // snapshot.
                    var duration = VoIPManager.SharedPhone.CallDuration;
                    if (VoIPManager.SharedPhone.CallDuration.Seconds / 3600 <= 0)
                    {
                        RunOnUiThread(() =>
                        {
                            tvCallStatus.Text = string.Format("{0:D2}:{1:D2}", duration.Minutes, duration.Seconds);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// The Export name lets the layout's onClick attribute call this method by name.
        /// </summary>
        [Export("BtnMinimize_Clicked")]
        public void BtnMinimize_Clicked(View sender)
        {
            // Minimize reuses the back-press rule, so it only leaves the screen while a call is
            // active.
            OnBackPressed();
        }

        [Export("BtnMicrophone_Clicked")]
        public void BtnMicrophone_Clicked(View sender)
        {
            try
            {
                // The phone state is toggled first, and the button color then follows the new
                // value.
                VoIPManager.SharedPhone.Muted = !VoIPManager.SharedPhone.Muted;

                if (VoIPManager.SharedPhone.Muted)
                    btnMicrophone.SetTextColor(Color.White);
                else
                    btnMicrophone.SetTextColor(Color.DimGray);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        [Export("BtnSpeaker_Clicked")]
        public void BtnSpeaker_Clicked(View sender)
        {
            try
            {
                // Same toggle pattern as the microphone button, applied to the speaker.
                VoIPManager.SharedPhone.SpeakerEnabled = !VoIPManager.SharedPhone.SpeakerEnabled;

                if (VoIPManager.SharedPhone.SpeakerEnabled)
                    btnSpeaker.SetTextColor(Color.White);
                else
                    btnSpeaker.SetTextColor(Color.DimGray);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Hangs up if the call was accepted; otherwise it rejects the ringing call. Both branches
        /// clear IsUserInVoiceCall.
        /// </summary>
        [Export("BtnReject_Clicked")]
        public void BtnReject_Clicked(View sender)
        {
            try
            {
                if (CallWasAccepted)
                {

                    Analytics.Track("Hanged Up VoIP Call", new Dictionary<string, object>()
                    {
                        {"CallType",isTaskRouterTask? "Task Router" : "Peer2Peer"},
                        {"CallDurationSeconds",VoIPManager.SharedPhone.CallDuration.TotalSeconds}
                    });

                    // currentUserHangUp is set so that CallEndedWithRecord does not schedule a
                    // second Dismiss. This branch schedules its own after 500.
                    VoIPManager.SharedPhone.HangUp();
                    currentUserHangUp = true;
                    if(tvCallStatus != null)
                        RunOnUiThread(() => {
                            tvCallStatus.Text = Globalization.LocalizedString("CallEnded");
                        });
                    // The delay leaves the "CallEnded" status on screen briefly before Finish runs
                    // on the UI thread.
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);

                    CallWasAccepted = false;
                    VoIPManager.IsUserInVoiceCall = false;

                    // Extra cleanup when a connection object is still held. It disconnects it and
                    // every device connection, and if the state still reads Connected it
                    // terminates it and reinitializes the Twilio instance.
                    if (VoIPManager.SharedPhone != null && VoIPManager.SharedPhone.ActiveConnection != null)
                    {
                        VoIPManager.SharedPhone.ActiveConnection.Disconnect();
                        VoIPManager.SharedPhone.PhoneDevice.DisconnectAll();
                        if (VoIPManager.SharedPhone.ActiveConnection.State == ConnectionState.Connected)
                        {
                            VoIPManager.SharedPhone.TerminateActiveConnection();
                            VoIPManager.ReInitializeTwilioInstance(this, (isReInitialized) =>
                            {
                                if (isReInitialized)
                                    Logger.Log("Connection Twillio ReInitialized");
                            });
                        }
                            
                    }
                }
                else
                {
                    // The ringing call was never accepted, so it is tracked and handled as a
                    // rejection instead of a hang-up.
                    Analytics.Track("Rejected VoIP Call", new Dictionary<string, object>()
                    {
                        {"CallType", isTaskRouterTask ? "Task Router" : "Peer2Peer"}
                    });
                    // Only contact-center agents on Task Router calls report the rejected
                    // reservation. The report runs in the background, and a failure is only
                    // logged.
                    if (isTaskRouterTask && VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                    {
                        BackgroundWorker.InvokeInBackgroundRunnable(() => {
                        var response = BLL.UpdateWorkerReservationStatus(ReservationSid, TaskSid, CurrentUser.UserId, ReservationStatus.rejected)
                           .Success(q => {
                           })
                           .Error(ex => {
                               ex.LogException();
                           });
                        }, 0);
                    }
                    VoIPManager.SharedPhone.RespondToIncomingCall(IncomingCallUserResponse.Reject);
                    VoIPManager.IsUserInVoiceCall = false;
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        [Export("BtnAccept_Clicked")]
        public void BtnAccept_Clicked(View sender)
        {
            try
            {

                // Refuses a second call when a video or voice call is already flagged. An outgoing
                // call sets IsUserInVoiceCall in OnCreate, so it also blocks accepting here.
                if (VideoCallManager.IsUserInCall || VoIPManager.IsUserInVoiceCall)
                {
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("TwoActiveCallsError"));
                    return;
                }

                Analytics.Track("Accepted VoIP Call", new Dictionary<string, object>()
                    {
                        {"CallType", isTaskRouterTask ? "Task Router" : "Peer2Peer"}
                    });
                // The phone is told to accept before the local flags and UI change. The agent's
                // reservation update follows in the background, and a failure is only logged.
                VoIPManager.SharedPhone.RespondToIncomingCall(IncomingCallUserResponse.Accept);
                CallWasAccepted = true;
                VoIPManager.IsUserInVoiceCall = true;
                UpdateCallAcceptedPhoneUI();
                if (isTaskRouterTask && VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                {
                    BackgroundWorker.InvokeInBackgroundRunnable(() => {
                        var response = BLL.UpdateWorkerReservationStatus(ReservationSid, TaskSid, CurrentUser.UserId, ReservationStatus.accepted)
                           .Success(q => {
                           })
                           .Error(ex => {
                               ex.LogException();
                           });
                    }, 0);
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Switches from the ringing layout to the in-call layout by removing the accept button and
        /// revealing the speaker and microphone options.
        /// </summary>
        public void UpdateCallAcceptedPhoneUI()
        {
            btnAccept.Visibility = ViewStates.Gone;
            CallOptionsViewHolder.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Loads caller details along one of three paths. Every path calls ShowCall, both on
        /// success and on error, so the screen appears even when the lookup fails.
        /// </summary>
        public void CallStartedWithParams(IDictionary<string, string> info, bool incoming, bool isTaskRouterTask)
        {
            try
            {

                Analytics.Track("Received VoIP Call Signal", new Dictionary<string, object>()
                {
                    {"CallType",isTaskRouterTask? "Task Router" : "Peer2Peer"}
                });

                this.isTaskRouterTask = isTaskRouterTask;

                // An agent's caller comes from the worker's pending reservation, which also
                // supplies the Sids used for later status updates.
                if (this.isTaskRouterTask)
                {
                    if (VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                    {
                        BackgroundWorker.InvokeInBackgroundRunnable(() =>
                        {
                            var response = BLL.GetWorkerPendingReservation(null, 0).Success(q =>
                            {
                                ReservationSid = q.ReservationSid;
                                WorkerSid = q.WorkerSid;
                                TaskSid = q.TaskSid;

                                ShowCall(incoming);

                                // Key choice: Arabic reads "FullName_ar" and "Info_ar", Turkish
                                // reads "FullName" and "Info_tr", and any other language reads
                                // "FullName" and "Info_en". Missing attributes or keys give an
                                // empty string.
                                var fullNameKey = Globalization.isArabic ? "FullName_ar" : "FullName";
                                var infoName = Globalization.isArabic ? "Info_ar" : (Globalization.isTurkish ? "Info_tr" : "Info_en");
                                CallerFullName = q.TaskAttributes != null ? (q.TaskAttributes.ContainsKey(fullNameKey) ? q.TaskAttributes[fullNameKey] : "") : "";
                                CallerInfo = q.TaskAttributes != null ? (q.TaskAttributes.ContainsKey(infoName) ? q.TaskAttributes[infoName] : "") : "";
                                CallerProfilePic = q.TaskAttributes != null ? (q.TaskAttributes.ContainsKey("ProfilePic") ? q.TaskAttributes["ProfilePic"] : "") : "";
                            }).Error((ex) =>
                            {
                                ex.LogException();
                                ShowCall(incoming);
                            }); 
                        });
                    }
                    else
                    {
                        // A non-agent on a Task Router call gets the assigned worker's profile for
                        // the phone's LastTaskSid, which is captured before the background work
                        // starts.
                        var taskSid = VoIPManager.SharedPhone.LastTaskSid;
                        BackgroundWorker.InvokeInBackgroundRunnable(() => {
                            var response = BLL.GetTaskAssignedWorkerInfo(taskSid)
                                .Success(q => {
                                    ShowCall(incoming);

                                    CallerFullName = Globalization.isArabic ? q.FullName_ar : q.FullName;
                                    CallerInfo = Globalization.isArabic ? q.Info_ar : (Globalization.isTurkish ? q.Info_tr : q.Info);
                                    CallerProfilePic = q.ProfilePic;
                                })
                                .Error((ex) => {
                                    ex.LogException();
                                    ShowCall(incoming);
                                });
                        });
                    }
                }
                else
                {

                    // The peer-to-peer path parses the "From" value. Example:
                    // "client:CONSULTID12CALLSID34" gives consultId "12" and callSid "34", and the
                    // markers are matched case-insensitively. A missing "From" key throws into the
                    // outer catch.
                    string from = info["From"];
                    string consultId = "";
                    string callSid = "";
                    // If a marker is absent, IndexOf returns -1 and Substring may throw. The error
                    // is logged, callSid stays empty if the first Substring fails, and the lookup
                    // still runs.
                    try
                    {
                        string toFindConsultId = "CONSULTID";
                        string toFindCallSid = "CALLSID";
                        int consultIdStartIndex = from.IndexOf(toFindConsultId, StringComparison.OrdinalIgnoreCase);
                        int callSidStartIndex = from.IndexOf(toFindCallSid, StringComparison.OrdinalIgnoreCase);
                        consultId = from.Substring(consultIdStartIndex + toFindConsultId.Length, callSidStartIndex - (consultIdStartIndex + toFindConsultId.Length));
                        callSid = from.Substring(callSidStartIndex + toFindCallSid.Length);
                    }
                    catch (Exception ex)
                    {
                        ex.LogException();
                    }

                    // Caller fields are filled only when the lookup returns a Result. The call is
                    // shown either way.
                    BLL.GetVoIPCallInfo(callSid).Success(q => { 
                        var _callInfoViewModel = q.Result;
                        if(_callInfoViewModel != null)
                        {
                            CallerFullName = Globalization.isArabic ? _callInfoViewModel.CallerName : _callInfoViewModel.CallerName;
                            CallerInfo = Globalization.isArabic ? _callInfoViewModel.CallerInfo : _callInfoViewModel.CallerInfo;
                            CallerProfilePic = _callInfoViewModel.CallerProfilePic;
                        }
                       
                        ShowCall(incoming);
                    })
                        .Error((ex) => {
                            ex.LogException();
                            ShowCall(incoming);
                        });
                    
                }
                // Forwarding happens right after the lookups are started, so the forwarded
                // delegate may be called before the caller details arrive.
                PhoneDelegate?.CallStartedWithParams(info, incoming, isTaskRouterTask);
            }

            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// incoming controls both the status text and whether the in-call layout is shown at once.
        /// </summary>
        public void ShowCall(bool incoming)
        {
            try
            {
                Present();
                Analytics.Track("Presented VoIP Call UI", new Dictionary<string, object>()
                    {
                        {"CallType", isTaskRouterTask ? "Task Router" : "Peer2Peer"}
                    });

                // Incoming calls show "IncomingCall" and keep the accept button. Outgoing calls
                // show "Connecting" and switch to the in-call layout straight away.
                tvCallStatus.Text = incoming ? Globalization.LocalizedString("IncomingCall") : Globalization.LocalizedString("Connecting");
                if (!incoming)
                    UpdateCallAcceptedPhoneUI();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Connection needs no local UI change here; the event is only forwarded.
        /// </summary>
        public void CallConnected()
        {
            PhoneDelegate?.CallConnected();

        }

        /// <summary>
        /// Shows the ended status, resets agent availability, unsubscribes from duration updates,
        /// and closes the screen unless BtnReject has already scheduled that.
        /// </summary>
        public void CallEndedWithRecord(CallRecordViewModel record, int errorCode, string errorMessage)
        {
            try
            {
                if (tvCallStatus != null)
                    RunOnUiThread(() => {
                        tvCallStatus.Text = Globalization.LocalizedString("CallEnded");
                    });
                // Agents on Task Router calls that were accepted or hung up locally are set back
                // to Available in the background. A failure is only logged.
                if ((CallWasAccepted || currentUserHangUp) && isTaskRouterTask && VoIPManager.SharedPhone.isCurrentUserContactCenterAgent)
                {
                    BackgroundWorker.InvokeInBackgroundRunnable(() => {
                        var response = BLL.UpdateWorkerActivityStatus(ActivityStatus.Available, false, null, 0)
                           .Success(q => {
                           })
                           .Error(ex => {
                               ex.LogException();
                           });
                    }, 0);
                }
                // Stops duration updates for this instance once the call has ended.
                VoIPManager.SharedPhone.PropertyChanged -= UpdateCallDurationLabel;

                // The dismiss is scheduled only when the call ended from outside, since a local
                // hang-up has already scheduled one.
                if (!currentUserHangUp)
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);

                PhoneDelegate?.CallEndedWithRecord(record, errorCode, errorMessage);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }


        /// <summary>
        /// Callers run on background workers, so Finish is posted to the UI thread.
        /// </summary>
        public void Dismiss()
        {
            RunOnUiThread(() => {
                Finish();
            });
        }

        /// <summary>
        /// Part of IPhoneDelegate; minimizing needs no work here.
        /// </summary>
        public void Minimize()
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// On API levels 21 through 25 the app's active locale is forced onto the override
        /// configuration before the base call applies it.
        /// </summary>
        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
            if ((int)Build.VERSION.SdkInt >= 21 && (int)Build.VERSION.SdkInt <= 25)
            {
                Locale currentLanguage = new Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(currentLanguage);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        /// <summary>
        /// Wraps the base context in a configuration for the app's active language, so resources
        /// load in that language from the start.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            var lang = Globalization.ActiveLocaleId;
            var configurationContext = Globalization.ChangeLang(this, @base, lang);
            base.AttachBaseContext(configurationContext);
        }
    }
}
