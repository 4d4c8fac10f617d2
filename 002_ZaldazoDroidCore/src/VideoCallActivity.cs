using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Timer = System.Timers.Timer;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;

using Com.Opentok.Android;
using ServiceStack;
using Android.Widget;
using Android.Graphics;
using Android.Media;
using Android.Util;
using Java.Interop;
using Android.Content.PM;
using Plugin.Permissions;
using Results = Android.Content.Res.Resources;
using Text = System.Text.RegularExpressions;
using Android.Graphics.Drawables;
using Zaldazo.Mobile.Foundation;

using Humanizer;

namespace Zaldazo.Droid.Core
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask,
        ShowOnLockScreen = true, SupportsPictureInPicture = true, ExcludeFromRecents = true,
        TaskAffinity = ".VideoCallActivity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public partial class VideoCallActivity : AppCompatActivity, Session.ISessionListener, PublisherKit.IPublisherListener, SubscriberKit.IVideoListener
    {
        private static readonly string TAG = typeof(VideoCallActivity).Name;
        private const int RC_SETTINGS_SCREEN_PERM = 123;
        private const int RC_VIDEO_APP_PERM = 124;
        private Session mSession;
        /// <summary>
        /// Reads and writes go straight to the static VideoCallManager.Publisher, so the publisher
        /// outlives this activity instance. A later instance opened with isOldSession sees the same
        /// object, and assigning null here clears it for everyone.
        /// </summary>
        private Publisher mPublisher
        {
            get => VideoCallManager.Publisher;
            set => VideoCallManager.Publisher = value;
        }
        /// <summary>
        /// Backed by VideoCallManager.Subscriber like mPublisher. OnStreamReceived checks it for
        /// null, so a subscriber left set by an earlier instance keeps a new remote stream from
        /// being subscribed.
        /// </summary>
        private Subscriber mSubscriber
        {
            get => VideoCallManager.Subscriber;
            set => VideoCallManager.Subscriber = value;
        }
        private FrameLayout mPublisherViewContainer;
        private FrameLayout mSubscriberViewContainer;
        /// <summary>
        /// Join countdown. Timer_Elapsed subtracts one second per tick while ConnectionEstablished
        /// is false and ends the call when it reaches zero, so with the 1000 ms interval the other
        /// side has about 60 ticks to join.
        /// </summary>
        private TimeSpan ConnectionTimeOutTimer = new TimeSpan(0, 0, 60);
        /// <summary>
        /// Connected time shown as mm:ss. It stays zero until the first connected tick, which
        /// either seeds it from CurrentSession.CallStartTime or records that start time.
        /// </summary>
        private TimeSpan ConnectionDurationTimer = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Set when the local user accepts, when the call is outgoing or when it is resumed.
        /// Timer_Elapsed animates the waiting text for incoming calls only when it is true, and
        /// BtnReject_Clicked uses it to tell a hang-up from a rejection.
        /// </summary>
        public bool CallWasAccepted = false;
        /// <summary>
        /// Set only when the user hangs up an accepted call. OnDisconnected and the
        /// permission-denied path then skip scheduling Dismiss, because BtnReject_Clicked has
        /// already scheduled it.
        /// </summary>
        private bool currentUserHangUp = false;
        private Timer timer;
        public string consultationId { get; set; }
        /// <summary>
        /// Static so the Success callback in GetCallActivityData can read it through the class
        /// name. That method replaces it with VideoCallManager.ConsultationSessionDtoViewModel each
        /// time it runs.
        /// </summary>
        public static ConsultationSessionDto ViewModel { get; set; }
        private string ReceiverDisplayName;
        private string ReceiverId;
        string SenderDisplayName;
        public int notificationId;
        /// <summary>
        /// True when the activity is reopened for a call that is still running. OnCreate then
        /// restores everything from VideoCallManager.CurrentSession instead of intent extras and
        /// reuses the running OpenTok session.
        /// </summary>
        private bool isOldSession;
        string _callerFullName = Globalization.LocalizedString("Unknown");
        /// <summary>
        /// The setter stores the value, then on the UI thread replaces it with the CallerName
        /// intent extra and shows that extra. It falls back to the assigned value only when the
        /// extra is null, so showing a different name means changing the extra first, as OnCreate
        /// does for resumed sessions.
        /// </summary>
        public string CallerFullName
        {
            get => this._callerFullName;
            set
            {
                this._callerFullName = value;
                RunOnUiThread(() =>
                {
                    this._callerFullName = this.Intent.GetStringExtra("CallerName");
                    this.tvUserName.Text = this._callerFullName ?? value;
                });

            }
        }
        string _callerInfo;
        /// <summary>
        /// Same pattern as CallerFullName, but reading the CallerInfo extra. The assigned text
        /// reaches tvInfo only when that extra is null.
        /// </summary>
        public string CallerInfo
        {
            get => this._callerInfo;
            set
            {
                this._callerInfo = value;
                RunOnUiThread(() =>
                {
                    this._callerInfo = this.Intent.GetStringExtra("CallerInfo");
                    this.tvInfo.Text = this._callerInfo ?? value;
                });
            }
        }
        string _callerProfilePic;
        /// <summary>
        /// Unlike the other two setters, the UI-thread step ignores the assigned value. It always
        /// displays the CallerImg extra through RemoteImageHelper with the profileempty drawable,
        /// which is why GetCallActivityData puts a new image into the intent before assigning this
        /// property.
        /// </summary>
        public string CallerProfilePic
        {
            get => this._callerProfilePic;
            set
            {
                this._callerProfilePic = value;
                RunOnUiThread(() =>
                {
                    this._callerProfilePic = this.Intent.GetStringExtra("CallerImg");
                    RemoteImageHelper.Display(this, this._callerProfilePic, this.imgUserProfile, Resource.Drawable.profileempty);
                });
            }
        }

        protected Button btnAccept;
        protected Button btnReject;
        protected Button btnSpeaker;
        protected Button btnMicrophone;
        protected Button btnMinimize;
        protected Button btnCamera;
        protected TextView tvUserName;
        protected TextView tvInfo;
        protected TextView tvCallStatus;
        protected ImageView imgUserProfile;
        protected LinearLayout CallOptionsViewHolder;
        protected LinearLayout CallActionsViewHolder;


        private LinearLayout rootLayout;

        private Typeface icomoonFont;
        private Typeface fontAwesomeFont;

        /// <summary>
        /// Call direction and kind are read in OnCreate. isOutgoingCall and isIncomingCall come
        /// from separate extras that both default to false, so the code tests each one on its own
        /// rather than treating one as the negation of the other.
        /// </summary>
        private bool isOutgoingCall;
        private bool isIncomingCall;
        private bool isVoiceCall;
        /// <summary>
        /// When true for an incoming call, OnCreate treats the call as already accepted. It stops
        /// any ringtone and goes straight to ShowCall(true) instead of waiting for the accept
        /// button.
        /// </summary>
        bool FromBackgroundORTerminatedState = false;
        /// <summary>
        /// Looping ringtone player. startPlaying creates it lazily and stopPlaying releases and
        /// nulls it, so null means nothing is ringing.
        /// </summary>
        private MediaPlayer mPlayer = null;

        private bool connectionEstablished;

        /// <summary>
        /// Besides storing the flag, the setter shows btnMinimize only once connected, and only
        /// when picture-in-picture is available or the call is voice-only. Setting it true also
        /// switches Timer_Elapsed from the join countdown to the duration display.
        /// </summary>
        private bool ConnectionEstablished
        {
            get => connectionEstablished;
            set
            {
                connectionEstablished = value;
                if (IsPIPFeatureAvailable() || isVoiceCall)
                {
                    btnMinimize.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                }
                else //hide the minimize button when PiP feature isn't available
                {
                    btnMinimize.Visibility = ViewStates.Gone;
                }


            }
        }

        bool showFrontCamera = true;
        /// <summary>
        /// Starts true, matching the white speaker color OnCreate sets for new calls. Resumed calls
        /// restore it from CurrentSession.RouteToSpeaker.
        /// </summary>
        bool routeToSpeaker = true;
        public string SessionId { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Only ever false here, so OnStreamReceived subscribes to remote streams and
        /// OnStreamCreated ignores the local one. Setting it true would switch both to a loopback
        /// of the publisher's own stream.
        /// </summary>
        bool SubscribeToSelf = false;

        /// <summary>
        /// Request code shared by RequestPermissions and OnRequestPermissionsResult. Results with
        /// any other code are only forwarded to the permissions plugin.
        /// </summary>
        public const int REQUEST_ID_MULTIPLE_PERMISSIONS = 2;
        /// <summary>
        /// Records whether HideExtraElements last hid the overlay controls, so each tap on the
        /// remote view flips them.
        /// </summary>
        bool isExtraHidden = false;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                // RequestWindowFeature must run before SetContentView. Android rejects feature
                // requests once content has been added.
                RequestWindowFeature(WindowFeatures.NoTitle);
                // API 27 added SetShowWhenLocked and SetTurnScreenOn. The window flags below are
                // still added, so earlier versions also wake the screen and show over the
                // keyguard.
                if ((int)Build.VERSION.SdkInt >= 27)
                {
                    SetShowWhenLocked(true);
                    SetTurnScreenOn(true);
                }
                Window.AddFlags(WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard | WindowManagerFlags.TurnScreenOn);
                Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
                SetContentView(Resource.Layout.video_call_activity);
                SupportActionBar.Hide();
                isOldSession = this.Intent.GetBooleanExtra("isOldSession", false);

                // A resumed call copies its state from the saved CallSession. It writes the caller
                // name, info and image back into the intent because the Caller* setters read those
                // extras, not the assigned value.
                if (isOldSession)
                {
                    SessionId = VideoCallManager.CurrentSession.SessionId;
                    Token = VideoCallManager.CurrentSession.Token;
                    isOutgoingCall = VideoCallManager.CurrentSession.IsOutgoingCall;
                    isVoiceCall = VideoCallManager.CurrentSession.IsVoiceCall;
                    isIncomingCall = VideoCallManager.CurrentSession.IsIncomingCall;
                    this._callerProfilePic = VideoCallManager.CurrentSession.CallerImage;
                    consultationId = VideoCallManager.CurrentSession.ConsultationId;
                    FromBackgroundORTerminatedState = false;
                    ReceiverId = VideoCallManager.CurrentSession.ReceiverId;
                    notificationId = VideoCallManager.CurrentSession.NotificationId;
                    this.Intent.PutExtra("CallerName", VideoCallManager.CurrentSession.CallerName);
                    this.Intent.PutExtra("CallerInfo", VideoCallManager.CurrentSession.CallerInfo);
                    this.Intent.PutExtra("CallerImg", VideoCallManager.CurrentSession.CallerImage);




                }
                else
                {
                    // For a new call the intent extras are the source, and a fresh CallSession
                    // snapshot is saved for a later isOldSession start. RouteToSpeaker,
                    // PublishAudio and CallStartTime are filled in later by the speaker and
                    // microphone buttons and by the timer.
                    SessionId = this.Intent.GetStringExtra("SessionId");
                    Token = this.Intent.GetStringExtra("Token");
                    isOutgoingCall = this.Intent.GetBooleanExtra("isOutgoingCall", false);
                    isVoiceCall = this.Intent.GetBooleanExtra("IsVoiceCall", false);
                    isIncomingCall = this.Intent.GetBooleanExtra("IsIncomingCall", false);
                    this._callerProfilePic = this.Intent.GetStringExtra("CallerImg");
                    consultationId = this.Intent.GetStringExtra("consultationId");
                    FromBackgroundORTerminatedState = this.Intent.GetBooleanExtra("FromBackgroundORTerminatedState", false);
                    ReceiverId = this.Intent.GetStringExtra("ReceiverId");
                    // A missing notification id becomes 0. That value is then used as the key in
                    // NotificationInteractionDict and RemoveNotification.
                    notificationId = this.Intent.GetIntExtra(VideoCallManager.NotificationID, 0);

                    VideoCallManager.CurrentSession = new CallSession
                    {
                        SessionId = SessionId,
                        Token = Token,
                        IsOutgoingCall = isOutgoingCall,
                        IsVoiceCall = isVoiceCall,
                        IsIncomingCall = isIncomingCall,
                        CallerImage = this.Intent.GetStringExtra("CallerImg"),
                        CallerName = this.Intent.GetStringExtra("CallerName"),
                        CallerInfo = this.Intent.GetStringExtra("CallerInfo"),
                        ConsultationId = consultationId,
                        ReceiverId = ReceiverId,
                        NotificationId = notificationId
                    };
                }
                mPublisherViewContainer = FindViewById<FrameLayout>(Resource.Id.publisherview);
                mSubscriberViewContainer = FindViewById<FrameLayout>(Resource.Id.subscriberview);
                // Only video calls make the remote view tappable. MSubscriberViewContainer_Click
                // then toggles the overlay controls, but only once connected.
                if (!isVoiceCall)
                {
                    mSubscriberViewContainer.Clickable = true;
                    mSubscriberViewContainer.Click += MSubscriberViewContainer_Click;
                }

                // The buttons below draw their icons as text glyphs from these two asset fonts.
                // Each Text value only makes sense with the typeface set just before it.
                icomoonFont = Typeface.CreateFromAsset(ApplicationContext.Assets, "icomoon.ttf");
                fontAwesomeFont = Typeface.CreateFromAsset(ApplicationContext.Assets, "FontAwesome.ttf");

                btnAccept = FindViewById<Button>(Resource.Id.btnAccept);
                btnReject = FindViewById<Button>(Resource.Id.btnReject);
                btnSpeaker = FindViewById<Button>(Resource.Id.btnSpeaker);
                btnMicrophone = FindViewById<Button>(Resource.Id.btnMicrophone);
                btnMinimize = FindViewById<Button>(Resource.Id.btnMinimize);
                btnCamera = FindViewById<Button>(Resource.Id.btnCamera);
                tvUserName = FindViewById<TextView>(Resource.Id.tvUserName);
                tvInfo = FindViewById<TextView>(Resource.Id.tvInfo);
                tvCallStatus = FindViewById<TextView>(Resource.Id.tvCallStatus);
                imgUserProfile = FindViewById<ImageView>(Resource.Id.imgUserProfile);
                imgUserProfile.Visibility = ViewStates.Gone;
                CallOptionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallOptionsViewHolder);
                CallActionsViewHolder = FindViewById<LinearLayout>(Resource.Id.CallActionsViewHolder);
                rootLayout = FindViewById<LinearLayout>(Resource.Id.rootLayout);
                //accept button
                btnAccept.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnAccept.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnAccept.Text = "\uF095";
                btnAccept.SetBackgroundColor(Color.LimeGreen);
                //reject button
                btnReject.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnReject.SetTextSize(Android.Util.ComplexUnitType.Dip, 29);
                btnReject.Text = "\uE902";
                btnReject.SetBackgroundColor(Color.Red);
                //speaker
                btnSpeaker.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnSpeaker.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnSpeaker.Text = "\uF028";
                btnSpeaker.SetBackgroundColor(Color.Transparent);
                //microphone
                btnMicrophone.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnMicrophone.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnMicrophone.Text = "\uF131";
                btnMicrophone.SetBackgroundColor(Color.Transparent);
                //minimize
                btnMinimize.SetTypeface(icomoonFont, TypefaceStyle.Normal);
                btnMinimize.SetTextSize(Android.Util.ComplexUnitType.Dip, 30);
                btnMinimize.Text = "\uE900";
                btnMinimize.SetBackgroundColor(Color.Transparent);
                btnMinimize.SetTextColor(Color.White);
                //camera
                btnCamera.SetTypeface(fontAwesomeFont, TypefaceStyle.Normal);
                btnCamera.SetTextSize(Android.Util.ComplexUnitType.Dip, 35);
                btnCamera.Text = "\uF03D";
                btnCamera.SetBackgroundColor(Color.Transparent);
                btnCamera.SetTextColor(Color.White);

                tvCallStatus.Text = string.Empty;
                tvCallStatus.SetTextColor(Color.White);
                tvUserName.Text = string.Empty;
                tvUserName.SetTextColor(Color.White);
                tvInfo.Text = string.Empty;
                tvInfo.SetTextColor(Color.White);
                CallOptionsViewHolder.Visibility = ViewStates.Invisible;
                // Assigning empty strings runs the setters. These display the CallerName and
                // CallerInfo extras when present and always load the CallerImg extra, so an empty
                // label appears only when a name or info extra is missing.
                this.CallerFullName = "";
                this.CallerInfo = "";
                this.CallerProfilePic = "";
                // A resumed call is already connected. This shows the minimize button at once and
                // lets the timer continue the duration display instead of restarting the join
                // countdown.
                this.ConnectionEstablished = isOldSession;
                if (isOldSession)
                {
                    // Restores the toggles. The microphone color is inverted relative to the
                    // speaker: dim gray means audio is being published and white means muted.
                    this.routeToSpeaker = VideoCallManager.CurrentSession.RouteToSpeaker;
                    this.btnSpeaker.SetTextColor(VideoCallManager.CurrentSession.RouteToSpeaker ? Color.White : Color.DimGray);
                    this.btnMicrophone.SetTextColor(VideoCallManager.CurrentSession.PublishAudio ? Color.DimGray : Color.White);
                    CallWasAccepted = true;

                    // Reuses the live session and points its callbacks at this new activity
                    // instance, replacing the listener the previous instance had set.
                    mSession = VideoCallManager.RunningOpenTokSession;
                    mSession.SetSessionListener(this);
                }
                else
                {
                    // A running session from an earlier call is disconnected. This call creates
                    // its own later in RequestPermissions or OnRequestPermissionsResult.
                    if (VideoCallManager.RunningOpenTokSession != null)
                    {
                        VideoCallManager.RunningOpenTokSession?.Disconnect();
                    }


                    btnSpeaker.SetTextColor(Color.White);
                    btnMicrophone.SetTextColor(Color.DimGray);
                }
                // On a locked device, accept and reject stay unclickable until the request in
                // GetCallActivityData returns Allowed; GetConsultationSessions starts that chain.
                // Convert.ToInt32 returns 0 for a null id and throws for non-numeric text, which
                // the inner try only logs.
                if (VideoCallManager.CheckIfDeviceIsLocked())
                {

                    btnAccept.Clickable = false;
                    btnReject.Clickable = false;
                    if (!isVoiceCall)
                    {
                        try 
                        { 
                        tvCallStatus.Text = Globalization.LocalizedString("IncomingVideoCall");
                        GetConsultationSessions(System.Convert.ToInt32(consultationId));
                        imgUserProfile.Visibility = ViewStates.Visible;
                        tvUserName.Visibility = ViewStates.Visible;
                        btnCamera.Visibility = ViewStates.Visible;
                        tvInfo.Visibility = ViewStates.Visible;
                        // Creates a local camera preview while ringing. OnConnected later removes
                        // and destroys it and builds the publisher that is actually published.
                        mPublisher = new Publisher(this, "publisher");
                        mPublisher.PublishVideo = true;
                        mPublisher.PublishAudio = true;
                        mPublisher.AudioFallbackEnabled = true;
                        mPublisher.SetPublisherListener(this);
                        mPublisher.SetStyle(BaseVideoRenderer.StyleVideoScale, BaseVideoRenderer.StyleVideoFill);
                        mPublisherViewContainer.AddView(mPublisher.View);

                        }catch(System.Exception ex)
                        {
                        Logger.LogException(ex);
                        }
                    }
                    else
                    {
                        try
                        {
                            tvCallStatus.Text = Globalization.LocalizedString("IncomingVoiceCall");
                            GetConsultationSessions(System.Convert.ToInt32(consultationId));
                            imgUserProfile.Visibility = ViewStates.Visible;
                            btnCamera.Visibility = ViewStates.Gone;
                        }
                        catch (System.Exception ex) { Logger.LogException(ex); }

                    }

                }
                else
                { //lock screen disabled
                    // Unlocked voice call. Outgoing calls play the ringback unless resumed and
                    // count as accepted at once. Incoming calls ring and wait for Accept, unless
                    // FromBackgroundORTerminatedState marks them accepted.
                    if (isVoiceCall)
                    {
                        try
                        {
                            imgUserProfile.Visibility = ViewStates.Visible; btnCamera.Visibility = ViewStates.Gone;
                            if (isOutgoingCall)
                            {
                                if (!isOldSession)
                                {
                                    startPlaying();
                                }

                                // Because the call counts as accepted, ShowCall takes its accepted
                                // branch and UpdateCallAcceptedPhoneUI sets IsUserInCall.
                                // OnConnected needs that flag, otherwise it drops the connection.
                                CallWasAccepted = true;
                                ShowCall(false);


                            }
                            else
                            {
                                if (FromBackgroundORTerminatedState)
                                {
                                    CallWasAccepted = true;

                                    stopPlaying();
                                }

                                else if (!isOldSession)
                                {
                                    startPlaying();
                                    tvCallStatus.Text = Globalization.LocalizedString("IncomingVoiceCall");
                                }

                                // For an incoming voice call that is not yet accepted, ShowCall
                                // only records analytics. The screen stays in ringing state until
                                // BtnAccept_Clicked.
                                ShowCall(true);
                            }
                        }
                        catch (System.Exception ex) { Logger.LogException(ex); }

                    }
                    else
                    {
                        try
                        {
                            tvUserName.Visibility = ViewStates.Visible;
                            imgUserProfile.Visibility = ViewStates.Visible;
                            btnCamera.Visibility = ViewStates.Visible;
                            if (isOutgoingCall)
                            {
                                try
                                {
                                    if (!isOldSession)
                                    {
                                        startPlaying();

                                    }
                                    // IsUserInCall is set before any session exists because
                                    // OnConnected and SubscribeToStream disconnect when it is
                                    // false. RequestPermissions at the end of OnCreate then
                                    // connects this outgoing call.
                                    VideoCallManager.IsUserInCall = true;
                                    ShowCall(false);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex);
                                }


                            }
                            else
                            {
                                try
                                {
                                    if (FromBackgroundORTerminatedState)
                                    {

                                        CallWasAccepted = true;
                                        stopPlaying();
                                        VideoCallManager.IsUserInCall = true;
                                        // For an incoming call, ShowCall(true) calls
                                        // RequestPermissions. That connects the session with no
                                        // further tap when permissions are already granted.
                                        ShowCall(true);
                                    }
                                    else
                                    {
                                        tvCallStatus.Text = Globalization.LocalizedString("IncomingVideoCall");
                                        if (!isOldSession)
                                        {
                                            startPlaying();
                                        }

                                        // Ringing incoming video call: a preview publisher is
                                        // shown in the local container. It is not published;
                                        // OnConnected replaces it after the user accepts.
                                        mPublisher = new Publisher(this, "publisher");
                                        mPublisher.PublishVideo = true;
                                        mPublisher.PublishAudio = true;
                                        mPublisher.AudioFallbackEnabled = true;
                                        mPublisher.SetPublisherListener(this);
                                        mPublisher.SetStyle(BaseVideoRenderer.StyleVideoScale, BaseVideoRenderer.StyleVideoFill);
                                        mPublisherViewContainer.AddView(mPublisher.View);
                                    }

                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex);
                                }


                            }
                        }
                        catch (System.Exception ex) { Logger.LogException(ex); }

                    }
                }
                // Elapsed fires on a thread-pool thread every 1000 ms, and Timer_Elapsed moves all
                // view and state changes onto the UI thread. The timer is stopped by Dismiss,
                // DisconnectSession, the timeout branch and OnDestroy for connected voice calls.
                timer = new Timer();
                timer.Interval = 1000;
                timer.Elapsed += Timer_Elapsed;
                timer.Start();
                // Outgoing calls connect at once. Incoming ones wait for BtnAccept_Clicked,
                // ShowCall or the already-accepted path to call RequestPermissions.
                if (this.isOutgoingCall)
                {
                    this.RequestPermissions();
                }
            }
            catch(System.Exception ex) { Logger.LogException(ex); }

        }

        /// <summary>
        /// Get call activity data for the mentioned notification ID, if this activity is triggered from
        /// a notification.
        /// </summary>
        public void GetCallActivityData()
        {
            // Posted to the main looper with a 1000 ms delay, so the Success callback can touch
            // views directly. It reads the consultation that TryLoginFromStoredCredentials stored
            // in VideoCallManager just before calling this method.
            new Handler(Looper.MainLooper).PostDelayed(async () =>
            {
                try
                {
                    var initiateCallRequest = new VoiceCallOpenTokRequest();

                    ViewModel = VideoCallManager.ConsultationSessionDtoViewModel;
                    // Which side the caller is on is inferred from ReceiverId: if it equals the
                    // consultation's doctor id, the caller is not the doctor.
                    if (ReceiverId == ViewModel.SubscriberDocId.ToString())
                    {
                        initiateCallRequest.isCallerDoctor = false;
                    }
                    else
                    {
                        initiateCallRequest.isCallerDoctor = true;
                    }

                    initiateCallRequest.ConsultationId = ViewModel.ConsultationId.ToString();
                    initiateCallRequest.ConsultationType = ViewModel.ConsultationType;
                    initiateCallRequest.isOutgoing = isOutgoingCall;


                    // Example: SubscriberDocId 42 and ReceiverId "42" give isCallerDoctor false.
                    // ReceiverId stays "42", the doctor's localized name becomes SenderDisplayName
                    // and the request's CallerDisplayName, and the customer's name becomes
                    // ReceiverDisplayName and CalleeDisplayName. With isCallerDoctor true,
                    // CalleeUserId becomes the customer id and the two names swap.
                    var IsCallerDoctor = initiateCallRequest.isCallerDoctor;
                    if (IsCallerDoctor)
                    {
                        ReceiverId = ViewModel.SubscriberCustomerId.ToString();
                        SenderDisplayName = $"{ViewModel.CustomerFirstName} {ViewModel.CustomerLastName}";
                        ReceiverDisplayName = Globalization.GetLocalizedDoctorName(ViewModel.DoctorFirstName, ViewModel.DoctorFirstName_ar, ViewModel.DoctorLastName, ViewModel.DoctorLastName_ar,
                                                                    ViewModel.SubscriberDocId, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor);

                        initiateCallRequest.CallerProfilePicThumbnail = ViewModel.CustomerProfilePicThumbnail;
                    }
                    else
                    {
                        ReceiverId = ViewModel.SubscriberDocId.ToString();
                        SenderDisplayName = Globalization.GetLocalizedDoctorName(ViewModel.DoctorFirstName, ViewModel.DoctorFirstName_ar, ViewModel.DoctorLastName, ViewModel.DoctorLastName_ar,
                                                                    ViewModel.SubscriberDocId, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor)
                                                                    ;
                        ReceiverDisplayName = $"{ViewModel.CustomerFirstName} {ViewModel.CustomerLastName}";
                        initiateCallRequest.CallerProfilePicThumbnail = ViewModel.DoctorProfilePicThumbnail;
                    }
                    initiateCallRequest.CallerDisplayName = SenderDisplayName;
                    initiateCallRequest.CalleeDisplayName = ReceiverDisplayName;
                    initiateCallRequest.CalleeUserId = ReceiverId;


                    // The response's Allowed flag gates everything. When true, the buttons are
                    // enabled, the ringtone starts, the caller labels are filled and SessionId and
                    // Token are replaced; when false, only q.ErrorMessage is shown and the buttons
                    // keep their clickability.
                    await BLL.NewVoiceCallOpenTokRequest(initiateCallRequest)
                    .Success(q =>
                    {
                        try
                        {
                            if (q.Allowed)
                            {

                                this.btnAccept.Clickable = true;
                                this.btnReject.Clickable = true;
                                this.startPlaying();

                                if (IsCallerDoctor)
                                {
                                    // Picks the specialty title by active language (Arabic, then
                                    // Turkish, else English), then adds a line break, the
                                    // localized consultation label and the id. Since the setter
                                    // prefers the CallerInfo extra, this text shows only when that
                                    // extra is missing.
                                    CallerInfo = $"{(Globalization.isArabic ? VideoCallActivity.ViewModel?.SpecialtyTitle_ar : Globalization.isTurkish ? VideoCallActivity.ViewModel?.SpecialtyTitle_tr : VideoCallActivity.ViewModel?.SpecialtyTitle_en)} \n {Globalization.LocalizedString("ConsultationTitle")}{VideoCallActivity.ViewModel?.ConsultationId}";
                                    // The image goes into the intent before assigning
                                    // CallerProfilePic because that setter displays the CallerImg
                                    // extra, not the value it receives.
                                    Intent.PutExtra("CallerImg", VideoCallActivity.ViewModel.DoctorProfilePicThumbnail);
                                    CallerProfilePic = VideoCallActivity.ViewModel.DoctorProfilePicThumbnail;
                                    CallerFullName = ReceiverDisplayName;
                                }
                                else
                                {
                                    // Customer variant: localized country, localized gender and
                                    // the age from CustomerBirthdate, separated by " | ", then a
                                    // new line with the consultation label and id.
                                    CallerInfo = $"{(Globalization.isArabic ? VideoCallActivity.ViewModel?.CustomerCountryName_ar : Globalization.isTurkish ? VideoCallActivity.ViewModel?.CustomerCountryName_tr : VideoCallActivity.ViewModel?.CustomerCountryName_en)} | {Globalization.GetLocalizedGender(VideoCallActivity.ViewModel?.CustomerGender)} | {DateTimeHelper.GetAge(VideoCallActivity.ViewModel.CustomerBirthdate)} \n {Globalization.LocalizedString("ConsultationTitle")}{VideoCallActivity.ViewModel?.ConsultationId}";
                                    Intent.PutExtra("CallerImg", VideoCallActivity.ViewModel.CustomerProfilePicThumbnail);
                                    CallerProfilePic = VideoCallActivity.ViewModel.CustomerProfilePicThumbnail;
                                    CallerFullName = ReceiverDisplayName;
                                }

                                // These replace the values read in OnCreate. The next session
                                // creation therefore uses the consultation's session id and the
                                // token from this response.
                                this.SessionId = VideoCallActivity.ViewModel.OpenTokSessionId;
                                this.Token = q.OpenTokSessionIdToken;
                                consultationId = VideoCallActivity.ViewModel?.ConsultationId.ToString();
                                FromBackgroundORTerminatedState = this.Intent.GetBooleanExtra("FromBackgroundORTerminatedState", false);






                                string eve = "Voice Call Requested";
                                Dictionary<string, object> prop1 = new Dictionary<string, object>() {
    {"Consult Id", VideoCallActivity.ViewModel.ConsultationId},{"Doctor Name",  $"{VideoCallActivity.ViewModel.DoctorFirstName} {VideoCallActivity.ViewModel.DoctorLastName}"},{"Customer Name", $"{VideoCallActivity.ViewModel.CustomerFirstName} {VideoCallActivity.ViewModel.CustomerLastName}"},{"Customer Id",  VideoCallActivity.ViewModel.SubscriberCustomerId},{"Doctor Id",  VideoCallActivity.ViewModel.SubscriberDocId}
};
                                Analytics.Track(eve, prop1);
                            }
                            else
                            {
                                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), q.ErrorMessage);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            VideoCallManager.IsUserInCall = false;
                            DialogHelper.ShowErrorAlert(this, Logger.HandleExceptionAndGetErrorMsg(ex));
                        }
                    })
                    .Error(ex =>
                    {
                        // Failures clear IsUserInCall. A later OnConnected or SubscribeToStream
                        // then disconnects instead of joining.
                        VideoCallManager.IsUserInCall = false;
                        DialogHelper.ShowErrorAlert(this, Logger.HandleExceptionAndGetErrorMsg(ex));
                    });

                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                }
            }, 1000);
        }

        /// <summary>
        /// Starts the locked-screen loading chain. Only exceptions thrown while scheduling it are
        /// caught here, and in that case Dismiss is queued to end the activity.
        /// </summary>
        public void GetConsultationSessions(int consultationId)
        {
            try
            {
                TryLoginFromStoredCredentials(consultationId);
            }
            catch (System.Exception ex)
            {
                BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);//call dismiss to end the activity 
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Runs once a second off the UI thread and hands all work to RunOnUiThread. When connected
        /// it advances the duration; otherwise it animates the waiting text and enforces the join
        /// timeout.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    try
                    {

                        // Stops any ringtone still playing once a stream is subscribed, so the
                        // tone cannot outlive the connection.
                        if (this.ConnectionEstablished)
                        {
                            if (mPlayer != null && mPlayer.IsPlaying)
                            {
                                stopPlaying();
                            }
                            // Seeds the duration once. Example: a resumed call 125 seconds after
                            // CallStartTime adds 125 here and 1 below and shows 02:06, while a
                            // fresh call records CallStartTime now and shows 00:01. After the
                            // first tick the value is nonzero, so this branch is skipped.
                            if (ConnectionDurationTimer.TotalSeconds == 0 && VideoCallManager.CurrentSession != null)
                            {
                                if (VideoCallManager.CurrentSession.CallStartTime.HasValue)
                                {
                                    var diff = (DateTime.Now - VideoCallManager.CurrentSession.CallStartTime.Value).TotalSeconds;
                                    ConnectionDurationTimer = ConnectionDurationTimer.Add(TimeSpan.FromSeconds(diff));
                                }
                                else
                                {
                                    VideoCallManager.CurrentSession.CallStartTime = DateTime.Now;
                                }
                            }
                            ConnectionDurationTimer = ConnectionDurationTimer.Add(TimeSpan.FromSeconds(1));

                            this.tvCallStatus.Text = $"{ConnectionDurationTimer.Minutes:D2}:{ConnectionDurationTimer.Seconds:D2}";
                        }
                        else
                        {
                            // After 60 unconnected ticks the call is treated as unanswered. The
                            // timer stops, DisconnectSession and Dismiss are queued through
                            // BackgroundWorker with delays of 1500 and 500, and incoming calls
                            // also queue missed-call work.
                            if (this.ConnectionTimeOutTimer.TotalSeconds <= 0)
                            {
                                this.timer?.Stop();
                                this.tvCallStatus.Text = Globalization.LocalizedString("CallEnded");

                                BackgroundWorker.InvokeInBackgroundRunnable(DisconnectSession, 1500);

                                try
                                {
                                    // Only incoming calls produce missed-call work. The worker
                                    // data carries the consultation id, the call-type entity, the
                                    // formatted text, the caller name, a FromBroadcastIntent flag
                                    // and the MISSED_CALL_NOTIFICATION action.
                                    if (!isOutgoingCall)
                                    {
                                        // The localized MissedCallText receives the caller name
                                        // and the consultation id as format arguments 0 and 1.
                                        string content = string.Format(Globalization.LocalizedString("MissedCallText"), this.CallerFullName, this.consultationId);
                                        Intent intent = new Intent();
                                        intent.PutExtra("ItemId", this.consultationId);
                                        string entity = string.Empty;
                                        if (this.isVoiceCall)
                                        {
                                            entity = VideoCallManager.Voice_Call;
                                            intent.PutExtra("ItemEntity", entity);
                                        }
                                        else
                                        {
                                            entity = VideoCallManager.Video_Call;
                                            intent.PutExtra("ItemEntity", entity);
                                        }
                                        intent.PutExtra("Content", content);
                                        intent.PutExtra("CallerName", this.CallerFullName);
                                        intent.SetAction(VideoCallManager.MISSED_CALL_NOTIFICATION);
                                        System.Console.WriteLine("Broadcast started");

                                        var workerData = new AndroidX.Work.Data.Builder()
                                        .PutString("ItemId", consultationId)
                                          .PutString("ItemEntity", entity)
                                          .PutString("Content", content)
                                          .PutString("CallerName", CallerFullName)
                                          .PutBoolean("FromBroadcastIntent", true)
                                        .PutString("Action", VideoCallManager.MISSED_CALL_NOTIFICATION)
                                        .Build();

                                        MainApplicationBase.App.ScheduleWorkManager(workerData);
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                                BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                            }
                            else
                            {
                                // Every fourth second of the countdown resets the text to the
                                // waiting message, and the seconds in between append " .". With 60
                                // remaining it reads the message, 59 to 57 add one to three dots,
                                // and 56 resets. Incoming calls not yet accepted keep their
                                // ringing text.
                                if ((this.ConnectionTimeOutTimer.TotalSeconds % 4) == 0)
                                {
                                    if (isOutgoingCall)
                                    {
                                        this.tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin");
                                    }
                                    else if (this.CallWasAccepted)
                                    {
                                        this.tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin");
                                    }
                                }
                                else
                                {
                                    if (isOutgoingCall)
                                    {
                                        this.tvCallStatus.Text += " .";
                                    }
                                    else if (this.CallWasAccepted)
                                    {
                                        this.tvCallStatus.Text += " .";
                                    }
                                }

                                // Decremented after the text update, so the zero check fires on
                                // the tick after the counter reaches zero.
                                this.ConnectionTimeOutTimer = ConnectionTimeOutTimer.Subtract(TimeSpan.FromSeconds(1));
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Export exposes the method to Java by name so the layout can bind the click to it.
        /// Minimizing shares the decision logic in OnBackPressed.
        /// </summary>
        [Export("BtnMinimize_Clicked")]
        public void BtnMinimize_Clicked(View sender)
        {
            OnBackPressed();
        }
        /// <summary>
        /// A video call with the user in call and picture-in-picture support shrinks instead of
        /// leaving. Otherwise the call is torn down unless it is a connected voice call.
        /// </summary>
        public override void OnBackPressed()
        {
            var isPipAvailable = IsPIPFeatureAvailable();
            //minimize to PiP only when we are connected
            if (VideoCallManager.IsUserInCall && isPipAvailable && !isVoiceCall)
            {
                MinimizeToPIP();
                return;
            }

            // A connected voice call is not disconnected here. Its session, publisher and
            // CurrentSession stay in VideoCallManager after the activity finishes.
            if (!connectionEstablished || !isVoiceCall)
            {
                DisconnectSession();
            }

            base.OnBackPressed();
        }
        [Export("btnPublisherView_Clicked")]
        public void btnPublisherView_Clicked(View sender)
        {
            try
            {
                // Does nothing without a publisher or while video is off. Otherwise CycleCamera
                // moves to the next device camera and showFrontCamera flips.
                if (this.mPublisher == null) return;

                if (!this.mPublisher.PublishVideo) return;

                this.showFrontCamera = !this.showFrontCamera;
                mPublisher.CycleCamera();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Toggles PublishAudio on the live publisher and saves the new state in CurrentSession, so
        /// a resumed activity restores the button color. Dim gray marks audio on, white marks
        /// muted.
        /// </summary>
        [Export("BtnMicrophone_Clicked")]
        public void BtnMicrophone_Clicked(View sender)
        {
            try
            {
                if (this.mPublisher == null) return;

                if (!this.mPublisher.PublishAudio)
                {
                    this.btnMicrophone.SetTextColor(Color.DimGray);
                    mPublisher.PublishAudio = true;
                }
                else
                {
                    this.btnMicrophone.SetTextColor(Color.White);
                    mPublisher.PublishAudio = false;
                }

                
                VideoCallManager.CurrentSession.PublishAudio = mPublisher.PublishAudio;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Toggles PublishVideo and colors the button white while video is sent. Unlike the
        /// microphone, this state is not saved in CurrentSession.
        /// </summary>
        [Export("BtnCamera_Clicked")]
        public void BtnCamera_Clicked(View sender)
        {
            try
            {
                if (this.mPublisher == null) return;

                if (this.mPublisher.PublishVideo)
                {
                    this.btnCamera.SetTextColor(Color.DimGray);
                    this.mPublisher.PublishVideo = false;
                }
                else
                {
                    this.btnCamera.SetTextColor(Color.White);
                    this.mPublisher.PublishVideo = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Flips the routing, saves it in CurrentSession for resumed activities, applies it through
        /// AudioManager, then colors the button white for speaker and dim gray for speaker off.
        /// </summary>
        [Export("BtnSpeaker_Clicked")]
        public void BtnSpeaker_Clicked(View sender)
        {
            try
            {
                this.routeToSpeaker = !this.routeToSpeaker;
                VideoCallManager.CurrentSession.RouteToSpeaker = this.routeToSpeaker;
                ChangeRouteToSpeaker(this.routeToSpeaker);

                if (this.routeToSpeaker)
                {
                    this.btnSpeaker.SetTextColor(Color.White);
                }
                else
                {
                    this.btnSpeaker.SetTextColor(Color.DimGray);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Uses the ApplicationContext's AudioManager. It puts audio into in-call mode first, then
        /// switches the speakerphone.
        /// </summary>
        private void ChangeRouteToSpeaker(bool speaker)
        {
            try
            {
                AudioManager audioManager = (AudioManager)ApplicationContext.GetSystemService(Context.AudioService);

                audioManager.Mode = Mode.InCall;

                audioManager.SpeakerphoneOn = speaker;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// One button both rejects a ringing call and hangs up an accepted one. CallWasAccepted
        /// decides which analytics event fires and whether currentUserHangUp is set.
        /// </summary>
        [Export("BtnReject_Clicked")]
        public void BtnReject_Clicked(View sender)
        {
            try
            {


                // Marks the notification as handled. The lookup repeats the key test that just
                // passed, so the entry exists when Value is read.
                if (VideoCallManager.NotificationInteractionDict?.ContainsKey(this.notificationId) == true)
                {
                    VideoCallManager.NotificationInteractionDict.FirstOrDefault(x => x.Key == this.notificationId).Value.Interaction = true;
                }

                // DisconnectSession runs before the branch, so CallWasAccepted still holds its
                // earlier value here; it is cleared only after Dismiss is queued.
                this.DisconnectSession();
                if (this.CallWasAccepted)
                {
                    this.currentUserHangUp = true;
                    Analytics.Track("Hanged Up Video Call");
                    if (this.tvCallStatus != null)
                    {
                        this.RunOnUiThread(() =>
                        {
                            this.tvCallStatus.Text = Globalization.LocalizedString("VideoCallEnded");// "Hanged Up";
                         });
                    }
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                    this.CallWasAccepted = false;
                }
                else
                {
                    Analytics.Track("Rejected Video Call");
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                }
                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }
                if (!VideoCallManager.IsThirdPartyMissedCallNotificaiton)
                {
                    VideoCallManager.RemoveNotification(this.notificationId, this.consultationId,this.CallerFullName);
                }
                MainApplicationBase.App.oDeepLinkItem = null;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Accepting stops the ringtone, switches to in-call controls and starts the connection.
        /// RequestPermissions either connects directly or asks for permissions, in which case
        /// OnRequestPermissionsResult connects.
        /// </summary>
        [Export("BtnAccept_Clicked")]
        public void BtnAccept_Clicked(View sender)
        {
            try
            {
                Analytics.Track("Accepted Video Call");
                if (VideoCallManager.NotificationInteractionDict?.ContainsKey(this.notificationId) == true)
                {
                    VideoCallManager.NotificationInteractionDict.FirstOrDefault(x => x.Key == this.notificationId).Value.Interaction = true;
                }
                this.tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin"); //"Waiting to Join";
                this.CallWasAccepted = true;
                // UpdateCallAcceptedPhoneUI sets IsUserInCall on the same UI thread before this
                // handler returns. OnConnected and SubscribeToStream check that flag.
                RequestPermissions();

                UpdateCallAcceptedPhoneUI();
                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }
                if (!VideoCallManager.IsThirdPartyMissedCallNotificaiton)
                {
                    VideoCallManager.RemoveNotification(this.notificationId, this.consultationId, this.CallerFullName);
                }
                MainApplicationBase.App.oDeepLinkItem = null;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Switches from the ringing layout to in-call controls and marks the user in call in
        /// VideoCallManager. Voice calls reveal the name label, while video calls hide the profile
        /// picture.
        /// </summary>
        public void UpdateCallAcceptedPhoneUI()
        {
            this.btnAccept.Visibility = ViewStates.Gone;
            this.CallOptionsViewHolder.Visibility = ViewStates.Visible;
            VideoCallManager.IsUserInCall = true;
            if (this.isVoiceCall)
            {
                this.tvUserName.Visibility = ViewStates.Visible;
            }
            else
            {
                this.imgUserProfile.Visibility = ViewStates.Gone;
            }
        }

        public void Present()
        {
        }

        /// <summary>
        /// Voice calls change anything only when already accepted: incoming ones show Connecting
        /// and request permissions, and outgoing ones show the waiting text. Neither overwrites the
        /// status on a resumed session, where the timer owns it. Video calls always show the
        /// waiting text, request permissions when incoming and switch to the in-call layout.
        /// </summary>
        public void ShowCall(bool incoming)
        {
            try
            {
                this.Present();
                Analytics.Track("Presented Video Call UI");

                if (isVoiceCall)
                {
                    if (this.CallWasAccepted)
                    {
                        if (isIncomingCall)
                        {
                            if (!isOldSession)
                            {
                                this.tvCallStatus.Text = Globalization.LocalizedString("Connecting"); //"Connecting...";
                            }
                            RequestPermissions();
                        }
                        else
                        {
                            if (!isOldSession)
                            {
                                this.tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin"); //"Waiting to Join";
                            }
                        }

                        UpdateCallAcceptedPhoneUI();
                    }
                }
                else
                {
                    this.tvCallStatus.Text = Globalization.LocalizedString("VideoCallWaitingJoin");  //"Waiting to Join";
                    if (isIncomingCall)
                    {
                        this.RequestPermissions();
                    }

                    this.UpdateCallAcceptedPhoneUI();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Usually queued through BackgroundWorker, so Finish is posted to the UI thread. Clearing
        /// IsUserInCall makes late session callbacks disconnect rather than join, and only a
        /// session with a connection id is disconnected.
        /// </summary>
        public void Dismiss()
        {
            this.timer?.Stop();
            VideoCallManager.IsUserInCall = false;
            if (mSession != null)
            {
                if (mSession?.Connection?.ConnectionId != null)
                {
                    mSession.Disconnect();
                }

            }
            this.RunOnUiThread(() =>
            {
                this.Finish();
            });
        }

        #region Activity lifecycle methods

        protected override void OnStart()
        {
            Log.Debug(TAG, "onStart");
            base.OnStart();
        }

        protected override void OnRestart()
        {
            Log.Debug(TAG, "onRestart");
            base.OnRestart();
        }

        /// <summary>
        /// While the call screen is in front, in-app notifications for both call types are
        /// suppressed; DisconnectSession clears the suppression. The session steps (resume, in-app
        /// message context, hiding the chat launcher) are skipped while no session exists, such as
        /// during ringing.
        /// </summary>
        protected override void OnResume()
        {
            Log.Debug(TAG, "onResume");
            base.OnResume();
            ApplicationHelper.DisableInAppNotificationFor(VideoCallManager.Video_Call);
            ApplicationHelper.DisableInAppNotificationFor(VideoCallManager.Voice_Call);
            if (mSession == null)
            {
                return;
            }
            mSession.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.VideoVoiceCall.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
            IntercomDelegate.ShowIntercomLauncher(false);
        }




        /// <summary>
        /// The session is paused only for a video call that is not in picture-in-picture. Video
        /// keeps flowing in the PiP window, and voice calls keep running in the background.
        /// </summary>
        protected override void OnPause()
        {
            Log.Debug(TAG, "onPause");
            base.OnPause();
            if (mSession == null)
            {
                return;
            }
            try
            {

                if (!this.IsInPictureInPictureMode && !isVoiceCall)
                {
                    mSession.OnPause();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

            // A voice call that never connected is disconnected when its screen finishes. A
            // connected voice call is left running.
            if (this.IsFinishing && isVoiceCall)
            {
                //finishing is true if the activity is actually finished  by user action
                if (!this.ConnectionEstablished)
                {
                    DisconnectSession();
                }
            }
        }

        protected override void OnStop()
        {
            Log.Debug(TAG, "OnStop");
            base.OnStop();
        }

        /// <summary>
        /// An unconnected call (ringing, waiting or timed out) is fully torn down when the activity
        /// is destroyed. A connected call survives, and for a voice call only this instance's timer
        /// stops, since a resumed instance starts its own.
        /// </summary>
        protected override void OnDestroy()
        {
            Log.Debug(TAG, "onDestroy");
            if (!this.ConnectionEstablished)
            {
                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }
                DisconnectSession();
                VideoCallManager.IsUserInCall = false;
            }

            if (VideoCallManager.IsUserInCall && isVoiceCall)
            {
                timer?.Stop();
            }
            base.OnDestroy();
        }

        // Android M permissions for video call
        public override void OnRequestPermissionsResult(int requestCode, string[]
                                                                                   permissions, Android.Content.PM.Permission[] grantResults)
        {
            // Results go to the permissions plugin first. For REQUEST_ID_MULTIPLE_PERMISSIONS, any
            // denial ends the call, storage permissions included; -1 is Android's denied value.
            // Example: [Internet, Camera, RecordAudio, ReadExternalStorage] with results [0, 0,
            // -1, 0] shows the microphone toast, then disconnects or dismisses.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            try
            {
                List<int> results = new List<int>();
                if (grantResults != null && grantResults.Count() > 0)
                {
                    results = ((System.Collections.IEnumerable)grantResults).Cast<int>().ToList();
                }

                PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                if (requestCode == REQUEST_ID_MULTIPLE_PERMISSIONS)
                {
                    if (permissions.Length > 0 && grantResults.Length > 0)
                    {
                        if (results.Count() > 0)
                        {
                            if (((System.Collections.IEnumerable)grantResults).Cast<int>().Any(res => res == -1))
                            {
                                for (int i = 0; i < permissions.Length; i++)
                                {
                                    if (permissions[i] == Manifest.Permission.RecordAudio && grantResults[i] == Android.Content.PM.Permission.Denied)
                                    {
                                        Toast.MakeText(this, Globalization.LocalizedString("MicrophonePermissionsNeeded"), ToastLength.Long).Show();
                                    }
                                    else if (permissions[i] == Manifest.Permission.Camera && grantResults[i] == Android.Content.PM.Permission.Denied)
                                    {
                                        Toast.MakeText(this, Globalization.LocalizedString("CameraPermissionsNeeded"), ToastLength.Long).Show();
                                    }
                                }
                                // A connected session is disconnected, and OnDisconnected then
                                // handles dismissal. Without a connection, Dismiss is queued
                                // directly unless a hang-up already queued it.
                                if (mSession?.Connection?.ConnectionId != null)
                                {
                                    mSession.Disconnect();
                                }
                                else if (!currentUserHangUp)
                                {
                                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                                }

                                return;
                            }

                        }

                        Log.Debug(TAG, "onPermissionsGranted:" + requestCode.ToString() + ":" + permissions.Count().ToString());

                        // All granted: a new session is created, bound to this activity, connected
                        // with Token and stored as the running session. Unlike RequestPermissions,
                        // this path does not check isOldSession.
                        mSession = new Session(this, VideoCallManager.Instance.ApiKey, SessionId);
                        mSession.SetSessionListener(this);
                        mSession.Connect(Token);
                        VideoCallManager.RunningOpenTokSession = mSession;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Internet, camera and microphone are always listed, and storage permissions are added
        /// only when currently denied. API 33 and up adds ReadMediaImages and ReadMediaVideo, 29
        /// and below adds WriteExternalStorage and ReadExternalStorage, and 30 to 32 adds
        /// ReadExternalStorage. Example: on API 31 with storage denied the request is [Internet,
        /// Camera, RecordAudio, ReadExternalStorage].
        /// </summary>
        private void RequestPermissions()
        {
            try
            {
                var perms = new string[] { Manifest.Permission.Internet, Manifest.Permission.Camera, Manifest.Permission.RecordAudio };

                if ((int)Build.VERSION.SdkInt >= 33)
                {
                    if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadMediaImages) == Android.Content.PM.Permission.Denied)
                    {
                        perms = perms.Append(Manifest.Permission.ReadMediaImages).ToArray();
                    }
                    if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadMediaVideo) == Android.Content.PM.Permission.Denied)
                    {
                        perms = perms.Append(Manifest.Permission.ReadMediaVideo).ToArray();
                    }
                }
                else
                {
                    if ((int)Build.VERSION.SdkInt <= 29)
                    {
                        if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteExternalStorage) == Android.Content.PM.Permission.Denied)
                        {
                            perms = perms.Append(Manifest.Permission.WriteExternalStorage).ToArray();
                        }
                        if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Denied)
                        {
                            perms = perms.Append(Manifest.Permission.ReadExternalStorage).ToArray();
                        }
                    }
                    else //30 or 32
                    {
                        if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Denied)
                        {
                            perms = perms.Append(Manifest.Permission.ReadExternalStorage).ToArray();
                        }
                    }

                }
                // The storage check tests media images and video on API 33 and up, and read
                // external storage below that. WriteExternalStorage is requested on 29 and below
                // but not part of this check.
                var storagePermissionStatus = (int)Build.VERSION.SdkInt >= 33 ? ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadMediaImages) == Android.Content.PM.Permission.Granted && ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadMediaVideo) == Android.Content.PM.Permission.Granted
                    : ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Granted;

                // Have permissions, do the thing!
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Internet) == Android.Content.PM.Permission.Granted
                  && ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) == Android.Content.PM.Permission.Granted
                  && ContextCompat.CheckSelfPermission(this, Manifest.Permission.RecordAudio) == Android.Content.PM.Permission.Granted
                  && storagePermissionStatus)
                {
                    // Connects at once when everything is granted, unless this is a resumed call
                    // whose running session OnCreate already rebound.
                    if (!this.isOldSession || VideoCallManager.RunningOpenTokSession == null)
                    {
                        mSession = new Session(this, VideoCallManager.Instance.ApiKey, SessionId);
                        mSession.SetSessionListener(this);
                        mSession.Connect(Token);
                        VideoCallManager.RunningOpenTokSession = mSession;
                    }

                }
                else
                {
                    // Otherwise the whole array is requested, already granted entries included,
                    // and the connection continues in OnRequestPermissionsResult.
                    ActivityCompat.RequestPermissions(this, perms, REQUEST_ID_MULTIPLE_PERMISSIONS);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }


        }
        #endregion

        #region Session listener callbacks
        /// <summary>
        /// If IsUserInCall is false by the time the connection completes, the session is
        /// disconnected at once instead of publishing.
        /// </summary>
        public void OnConnected(Session session)
        {
            try
            {
                Log.Debug(TAG, "onConnected: Connected to session " + session.SessionId);
                if (!VideoCallManager.IsUserInCall)
                {
                    session.Disconnect();
                    return;
                }
                // The preview publisher, or one left by an earlier instance, is removed and
                // destroyed. A fresh one is built that sends video only for video calls.
                if (mPublisher != null)
                {
                    mPublisherViewContainer.RemoveView(mPublisher.View);
                    mPublisher.Destroy();
                }
                mPublisher = new Publisher(this, "publisher");

                if (isVoiceCall)
                {
                    mPublisher.PublishVideo = false;
                }
                else
                {
                    mPublisher.PublishVideo = true;
                }
                mPublisher.PublishAudio = true;
                mPublisher.AudioFallbackEnabled = true;
                mPublisher.SetPublisherListener(this);
                mPublisher.SetStyle(BaseVideoRenderer.StyleVideoScale, BaseVideoRenderer.StyleVideoFill);



                mPublisherViewContainer.AddView(mPublisher.View);
                // On API 31 (BuildVersionCodes.S), video calls are not published here.
                // OnVideoDataReceived replaces and publishes the publisher once remote video
                // arrives, while voice calls publish here on every API level.
                if (Build.VERSION.SdkInt != BuildVersionCodes.S || isVoiceCall)
                {
                    mSession.Publish(mPublisher);
                }



            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Drops the local session reference and calls VideoCallManager.Disconnect. It then queues
        /// Dismiss unless the user's hang-up already did.
        /// </summary>
        public void OnDisconnected(Session session)
        {
            try
            {

                Log.Debug(TAG, "onDisconnected: disconnected from session " + session.SessionId);
                mSession = null;

                VideoCallManager.Disconnect();

                if (!this.currentUserHangUp)
                {
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Shows a generic toast and records analytics. Throwing inside the try passes the
        /// formatted message and domain to Logger.LogException in the catch, and Finish runs after
        /// the catch whatever happened above.
        /// </summary>
        public void OnError(Session session, OpentokError opentokError)
        {
            try
            {
                Log.Debug(TAG, "onError: Error (" + opentokError.Message + ") in session " + session.SessionId);

                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();

                string eve = "Video Call Error";
                Dictionary<string, object> prop = new Dictionary<string, object>() {
    {"Source", "Session.OnError"},{"ErrorMessage", opentokError?.Message},{"ErrorDomain", opentokError?.ErrorDomain}
};
                Analytics.Track(eve, prop);

                if (opentokError != null)
                {
                    throw new System.Exception("Video Error : Message='{0}', ErrorDomain='{1}'".Fmt(opentokError.Message, opentokError.ErrorDomain));
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            this.Finish();

        }

        /// <summary>
        /// Only the first remote stream is subscribed. Later ones are ignored while mSubscriber,
        /// shared through VideoCallManager, is set.
        /// </summary>
        public void OnStreamReceived(Session session, Com.Opentok.Android.Stream stream)
        {
            try
            {
                Log.Debug(TAG, "onStreamReceived: New stream " + stream.StreamId + " in session " + session.SessionId);
                if (this.SubscribeToSelf)
                {
                    return;
                }
                if (this.mSubscriber != null)
                {
                    return;
                }
                this.SubscribeToStream(stream);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Losing the subscribed stream ends the whole call: the view is removed, the subscriber
        /// destroyed, and DisconnectSession tears down the publisher and session. Streams other
        /// than the subscribed one are ignored.
        /// </summary>
        public void OnStreamDropped(Session session, Com.Opentok.Android.Stream stream)
        {
            try
            {
                Log.Debug(TAG, "onStreamDropped: Stream " + stream.StreamId + " dropped from session " + session.SessionId);
                if (this.SubscribeToSelf)
                {
                    return;
                }

                if (mSubscriber == null)
                {
                    return;
                }
                if (mSubscriber.Stream.Equals(stream))
                {
                    mSubscriberViewContainer.RemoveView(mSubscriber.View);
                    mSubscriber.Destroy();
                    DisconnectSession();
                    mSubscriber = null;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        #endregion

        #region Publisher listener methods

        /// <summary>
        /// Acts only in loopback mode, when SubscribeToSelf is true. Otherwise the local stream is
        /// ignored.
        /// </summary>
        public void OnStreamCreated(PublisherKit publisherKit, Com.Opentok.Android.Stream stream)
        {
            try
            {
                Log.Debug(TAG, "onStreamCreated: Own stream " + stream.StreamId + " created");
                if (!this.SubscribeToSelf)
                {
                    return;
                }
                SubscribeToStream(stream);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// When the local stream goes away, the call is ended on the UI thread and Dismiss is
        /// queued.
        /// </summary>
        public void OnStreamDestroyed(PublisherKit publisherKit, Com.Opentok.Android.Stream stream)
        {
            Log.Debug(TAG, "onStreamDestroyed: Own stream " + stream.StreamId + " destroyed");
            try
            {
                RunOnUiThread(() =>
                {
                    try
                    {
                        this.DisconnectSession();
                        BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                });
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Same handling as the session error: toast, analytics, logging through the thrown
        /// exception, then Finish.
        /// </summary>
        public void OnError(PublisherKit publisherKit, OpentokError opentokError)
        {
            try
            {
                Log.Debug(TAG, "onError: Error (" + opentokError.Message + ") in publisher");

                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();

                string eve = "Video Call Error";
                Dictionary<string, object> prop1 = new Dictionary<string, object>() {
    {"Source", "Publisher.OnError"},{"ErrorMessage", opentokError?.Message},{"ErrorDomain", opentokError?.ErrorDomain}
};
                Analytics.Track(eve, prop1);
                if (opentokError != null)
                {
                    throw new System.Exception("Video Error : Message='{0}', ErrorDomain='{1}'".Fmt(opentokError.Message, opentokError.ErrorDomain));
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            this.Finish();

        }
        #endregion



        #region Subscriber video listener methods
        /// <summary>
        /// The subscriber view is attached only when remote video data starts arriving, scaled to
        /// fill its container.
        /// </summary>
        public void OnVideoDataReceived(SubscriberKit subscriberKit)
        {
            Log.Debug(TAG, "OnVideoDataReceived");
            try
            {
                mSubscriber.SetStyle(BaseVideoRenderer.StyleVideoScale, BaseVideoRenderer.StyleVideoFill);
                this.mSubscriberViewContainer.AddView(this.mSubscriber.View);
                //bug found in opentok xamarin binding this exception happens after switching view on android v6  but I was unable to
                //figure out where is the problem and fix it so this work around resolve the issue
                //('Error Domain=OpenTok ReasonString=Resource unavailable (-1)' doing this will remove and add again the publisher view 
                //hopefully this will fix the issue for others)
                if ((int)Build.VERSION.SdkInt > 26 && this.mPublisher != null && this.mPublisher.View != null)
                {
                    try
                    {
                        RunOnUiThread(() =>
                        {
                            this.mPublisherViewContainer.RemoveView(this.mPublisher.View);
                            // On API 31 this is where video calls get published, since OnConnected
                            // skipped Publish. The preview publisher is destroyed and replaced by
                            // a new one that is published to the session before its view is
                            // re-added.
                            if (Build.VERSION.SdkInt == BuildVersionCodes.S)
                            {
                                this.mPublisher.Destroy();
                                mPublisher = new Publisher(this, "publisher");
                                if (isVoiceCall)
                                {
                                    mPublisher.PublishVideo = false;
                                }
                                else
                                {
                                    mPublisher.PublishVideo = true;
                                }
                                mPublisher.PublishAudio = true;
                                mPublisher.AudioFallbackEnabled = true;
                                mPublisher.SetPublisherListener(this);
                                mPublisher.SetStyle(BaseVideoRenderer.StyleVideoScale, BaseVideoRenderer.StyleVideoFill);
                                this.mSession.Publish(mPublisher);
                            }

                            this.mPublisherViewContainer.AddView(this.mPublisher.View);
                        });
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                }
            }
            catch
            (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        public void OnVideoDisabled(SubscriberKit subscriberKit, string s)
        {
        }

        public void OnVideoEnabled(SubscriberKit subscriberKit, string s)
        {

        }

        public void OnVideoDisableWarning(SubscriberKit subscriberKit)
        {

        }

        public void OnVideoDisableWarningLifted(SubscriberKit subscriberKit)
        {

        }
        #endregion

        /// <summary>
        /// If the user is no longer in the call, VideoCallManager is asked to disconnect after a
        /// delay instead of subscribing. Otherwise the subscriber takes video only for video calls,
        /// ConnectionEstablished turns on the minimize button and duration display, and the
        /// ringtone stops.
        /// </summary>
        private void SubscribeToStream(Com.Opentok.Android.Stream stream)
        {
            try
            {
                if (!VideoCallManager.IsUserInCall)
                {
                    VideoCallManager.DiconnectCallAfterDelay();
                    return;
                }
                mSubscriber = new Subscriber(this, stream);
                if (isVoiceCall)
                {
                    mSubscriber.SubscribeToVideo = false;
                }
                else
                {
                    mSubscriber.SubscribeToVideo = true;
                }
                mSubscriber.SetVideoListener(this);
                mSession.Subscribe(mSubscriber);
                this.ConnectionEstablished = true;
                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// The first steps run on every call: clearing notification suppression, the duration
        /// event, CurrentSession (which an isOldSession start reads), the status text, the timer
        /// and the ringtone. Media and session teardown runs only while IsUserInCall is still true.
        /// </summary>
        private void DisconnectSession()
        {
            try
            {
                ApplicationHelper.ClearDisabledInAppNotifications(VideoCallManager.Video_Call);
                ApplicationHelper.ClearDisabledInAppNotifications(VideoCallManager.Voice_Call);
                var eve = "Video Call Ended";
                Dictionary<string, object> prop = new Dictionary<string, object>() {
    {"Duration-Seconds", ConnectionDurationTimer.TotalSeconds}
};
                // Duration-Seconds carries the total connected seconds, or 0 when the call never
                // connected.
                Analytics.Track(eve, prop);
                VideoCallManager.CurrentSession = null;
                tvCallStatus.Text = Globalization.LocalizedString("VideoCallEnded");//"Ended";
                this.timer?.Stop();
                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }

                // Clearing the flag before teardown makes a second call to this method stop here.
                // OnConnected and SubscribeToStream also refuse to join once it is false.
                if (!VideoCallManager.IsUserInCall)
                {
                    return;
                }
                VideoCallManager.IsUserInCall = false;
                if (mSubscriber != null)
                {
                    mSubscriberViewContainer.RemoveView(mSubscriber.View);
                    mSession?.Unsubscribe(mSubscriber);
                    mSubscriber.Destroy();
                    mSubscriber = null;
                }

                // The publisher is muted before being unpublished and destroyed. Setting
                // mPublisher to null also clears VideoCallManager.Publisher.
                if (mPublisher != null)
                {
                    mPublisher.PublishAudio = false;
                    mPublisher.PublishVideo = false;
                    mPublisherViewContainer.RemoveView(mPublisher.View);
                    mSession?.Unpublish(mPublisher);
                    mPublisher?.Destroy();
                    mPublisher = null;
                }
                if (mSession != null)
                {
                    if (mSession?.Connection?.ConnectionId != null)
                    {
                        mSession?.Disconnect();
                    }

                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// On API 21 to 25 the active app locale is written into the override configuration. Other
        /// versions get only the context language change from AttachBaseContext.
        /// </summary>
        public override void ApplyOverrideConfiguration(Android.Content.Res.Configuration overrideConfiguration)
        {
            if ((int)Build.VERSION.SdkInt >= 21 && (int)Build.VERSION.SdkInt <= 25) //locale rules in version 5 Fix
            {
                Java.Util.Locale localeToSwitchTo = new Java.Util.Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(localeToSwitchTo);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        /// <summary>
        /// Wraps the base context with the app's active language before the activity uses it, so
        /// resources resolve in that language.
        /// </summary>
        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            String lang = Globalization.ActiveLocaleId;
            Android.Content.Context context = Globalization.ChangeLang(this, @base, lang);

            base.AttachBaseContext(context);
        }
        /// <summary>
        /// Refreshes the user's meta, keeping the current meta when the response has none, stores
        /// OrganizationId, loads sessions for the consultation and keeps the first. A found session
        /// is stored in VideoCallManager and GetCallActivityData continues; a null list or no
        /// session queues Dismiss, and a failed meta refresh is only logged.
        /// </summary>
        public void TryLoginFromStoredCredentials(int consultationId)
        {
            AppPreferencesHelper.Get("UserId");

            // Must do on main looper.
            new Handler(Looper.MainLooper).Post(() =>
            {
                try
                {
                    BLL.RefreshUserMeta().Success(async q =>
                    {
                        CurrentUser.Init(q.Meta ?? CurrentUser.Meta);

                        AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);

                        ConsultationSessionDto consultationSessionDto = null;
                        ConsultationSessionsResponse result = await BLL.GetConsultaitonSessions(new ConsultationSessionFinder { ConsultationId = consultationId });
                        if (result.Result != null)
                        {
                            consultationSessionDto = result.Result.FirstOrDefault();
                            VideoCallManager.ConsultationSessionDtoViewModel = consultationSessionDto != null ? consultationSessionDto : null;
                            if (VideoCallManager.ConsultationSessionDtoViewModel != null)
                            {
                                this.GetCallActivityData();
                            }
                            else
                            {
                                try
                                {
                                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        }
                    })
                    .Error(ex =>
                    {
                        Logger.LogException(ex);
                    });
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                    BackgroundWorker.InvokeInBackgroundRunnable(Dismiss, 500);
                }
            });
        }
        /// <summary>
        /// Release frees the native player, so the reference is nulled and startPlaying builds a
        /// new one next time.
        /// </summary>
        private void stopPlaying()
        {
            try
            {
                if (mPlayer != null)
                {
                    mPlayer.Stop();
                    mPlayer.Release();
                    mPlayer = null;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        /// <summary>
        /// Creates a looping tone only when no player exists, choosing the outgoing or incoming
        /// resource by isOutgoingCall. An existing player is simply started again.
        /// </summary>
        private void startPlaying()
        {
            try
            {
                if (mPlayer == null)
                {
                    if (isOutgoingCall)
                    {
                        mPlayer = mPlayer = MediaPlayer.Create(this, Resource.Raw.outgoing_long);
                    }
                    else
                    {
                        mPlayer = mPlayer = MediaPlayer.Create(this, Resource.Raw.incoming_long);
                    }
                }
                mPlayer.Looping = true;
                mPlayer.Start();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }


    }
}
