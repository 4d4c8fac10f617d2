/*
 * Static call coordinator that holds state shared across activities: a lazily created
 * OpenTokManager, the running OpenTok session, the publisher and subscriber, and the list of red
 * "return to call" banners. ShowActiveCallBanner adds or removes a banner in each activity
 * depending on IsUserInCall. Disconnect removes every banner, restores each status bar color and
 * fires OnCallDisconnected on the shared OpenTokManager. OpenTokManager's MakeVideoCall and
 * MakeVoiceCall pack call details into intent extras and start VideoCallActivity. The notification
 * helpers post incoming-call alerts at once and missed-call alerts after a 2 s delay, and
 * RemoveNotification hands dismissal to a WorkManager job. Most members catch and log exceptions
 * instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Com.Opentok.Android;
using static Android.Media.AudioManager;
using Android.Graphics;
using Android.Media;
using Android.Telephony;
using Xamarin.Android.ChatInputView.Lib;
using static Zaldazo.Droid.Core.OpenTokManager;
using AndroidX.Core.App;
using AndroidX.Work;
using Zaldazo.Droid.Core;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using AndroidX.Lifecycle;

namespace Zaldazo.Droid.Core
{
    public static class VideoCallManager
    {
        /// <summary>
        /// Banners added by ShowActiveCallBanner, at most one per activity. Null until the first
        /// banner is added; Disconnect empties it and ShowActiveCallBanner removes single entries.
        /// </summary>
        static IList<LinearLayout> activeCallLayouts = null;
        /// <summary>
        /// Starts at 0 and is used as the id of missed-call notifications. It advances each time a
        /// missed-call notification is posted under it.
        /// </summary>
        public static int incrementnotificaitonID;
        /// <summary>
        /// Backing field for Instance, created on first access.
        /// </summary>
        private static OpenTokManager _Instance;
        private static bool _isUserInCall;
        /// <summary>
        /// Passed straight to LayoutParams as the banner height, so it is measured in pixels, not
        /// dp.
        /// </summary>
        public static int ActiveCallBannerHeight = 70;
        public static ConsultationSessionDto ConsultationSessionDtoViewModel = null;
        /// <summary>
        /// Keyed by notification id. RemoveNotification sets Interaction to true on the entry for
        /// the id it is given, if one exists.
        /// </summary>
        public static Dictionary<int, CallDetails> NotificationInteractionDict = new Dictionary<int, CallDetails>();

        /// <summary>
        /// DiconnectCallAfterDelay acts only while this is non-null, and Disconnect sets it to
        /// null.
        /// </summary>
        public static Session RunningOpenTokSession;
        /// <summary>
        /// The consultation whose chat is open and the one the current call belongs to; their names
        /// are also the keys of the call intents' extras.
        /// </summary>
        public static string openedConsultationId, consultationId;

        /// <summary>
        /// Intent actions, extra and data keys, notification channel id and work tag names.
        /// GetNotification uses NOTIFICATION_CHANNEL_NAME as the channel id, and NotificationID is
        /// the key under which RemoveNotification passes the id to the worker.
        /// </summary>
        public static string
            ACTION_ACCEPT = "ACTION_ACCEPT",
            ACTION_REJECT = "ACTION_REJECT",
            NotificationID = "Notification_Id",
            ACTION_INCOMING_CALL = "ACTION_INCOMING_CALL",
            ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION = "ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION",
            NOTIFICATION_HIGH_IMP = "notification-channel-high-importance",
            NOTIFICATION_NAME = "Zaldazo Notifications",
            NOTIFICATION_CHANNEL_NAME = "notification_channel_1",
            NOTIFICAITON_TAPPED = "NOTIFICAITON_TAPPED",
            NOTIFICATION_TAG = "NOTIFICATIONJOB",
            MISSED_CALL_NOTIFICATION = "MISSED_CALL",
            LOCKSCREEN_CALL_NOTIFICATION = "LOCKSCREEN_CALL_NOTIFICATION",
            DISMISS_NOTIFICATION = string.Empty,
            Video_Call = "videocall",
            Voice_Call = "voicecall";
        #region Properties

        /// <summary>
        /// A single OpenTokManager is reused for every call, so handlers attached to its
        /// OnCallDisconnected are still attached when Disconnect fires the event.
        /// </summary>
        public static OpenTokManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new OpenTokManager();
                }
                return _Instance;
            }
        }

        public static bool IsUserInCall

        {
            get
            {
                return _isUserInCall;
            }
            // The setter also copies the value to ChatInputViewActivity.IsCallActive, which keeps
            // the chat input's call flag equal to this one. ShowActiveCallBanner reads this
            // property to decide whether to show or remove the banner.
            set
            {
                _isUserInCall = value;

                    Xamarin.Android.ChatInputView.Lib.ChatInputViewActivity.IsCallActive = value;
               
             }
        }

        public static CallSession CurrentSession { get; set; }

        public static Publisher Publisher { get; set; }

        public static Subscriber Subscriber { get; set; }
        
        public static string LastTaskSid { get; set; }
        public static int LastRequestId { get; set; }

        public static bool IsThirdPartyMissedCallNotificaiton = false;

        public static bool IsInteractedWithNotification = false;

        public static bool FromLockedScreen = false;

        public static bool isContactCenterAgent = false;
        #endregion

        #region Life Cycle Events

        /// <summary>
        /// True when the process lifecycle is at least Started, meaning an activity of the app is
        /// visible. Any exception is logged and reported as not visible.
        /// </summary>
        public static bool IsAppVisible()
        {
            try
            {
                return ProcessLifecycleOwner.Get().Lifecycle.CurrentState.IsAtLeast(Lifecycle.State.Started);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }
        #endregion

        #region Permissions

        /// <summary>
        /// Only checks the RECORD_AUDIO grant and never requests it.
        /// </summary>
        internal static bool CheckPermissionForMicrophone(Activity context)
        {
            if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.RecordAudio) ==
                global::Android.Content.PM.Permission.Granted)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only checks the CAMERA grant and never requests it.
        /// </summary>
        internal static bool CheckPermissionForCamera(Activity context)
        {
            if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.Camera) ==
                global::Android.Content.PM.Permission.Granted)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Helper
        /// <summary>
        /// Marks the matching CallDetails as interacted with, then schedules a WorkManager job. The
        /// job receives the notification id, caller name, consultation id (under both "ItemId" and
        /// "consultationId") and the NOTIFICAITON_TAPPED action. With the defaults, id 0 and null
        /// strings are sent.
        /// </summary>
        public static void RemoveNotification(int notificationId = 0, string consultationId = null, string callerFullName = null)
        {
            try
            {
                if (NotificationInteractionDict.ContainsKey(notificationId))
                {
                    // Because ContainsKey has already passed, this lookup always finds the entry.
                    var _notification = NotificationInteractionDict.FirstOrDefault(x => x.Key == notificationId).Value;
                    _notification.Interaction = true;
                }
                Data inputData = new Data.Builder()
                    .PutBoolean("FromBroadcastIntent", true)
                    .PutInt(NotificationID, notificationId)
                    .PutString(DISMISS_NOTIFICATION, "DISMISS_NOTIFICATION")
                    .PutString("CallerName", callerFullName)
                    .PutString("ItemId", consultationId)
                    .PutString("consultationId", consultationId)
                    .PutString("Action", NOTIFICAITON_TAPPED)
                    .Build();

                MainApplicationBase.App.ScheduleWorkManager(inputData);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Two paths. For an incoming call, a high-priority, auto-cancelling call notification with
        /// sound and vibration is posted at once under notificaitonId. For a missed call, the
        /// notification is built after a 2 s delay, with no sound and no action buttons.
        /// </summary>
        public static void GetNotification(string Content, int notificaitonId = 0, bool MissedCall = false, PendingIntent pendingIntent = null, string consultationId = null)
        {
            try
            {
                Context context = ((global::Android.App.Application)MainApplicationBase.App).ApplicationContext;

                global::Android.Net.Uri soundUri = global::Android.Net.Uri.Parse
           ("android.resource://" + ((global::Android.Content.ContextWrapper)MainApplicationBase.App).BaseContext.PackageName + "/" + Resource.Raw.incoming);

                var iconId = ManifestInfo.PushIconId;

                string title = ManifestInfo.DisplayName;
                // Posts to the main thread. It is used only to delay the missed-call path.
                Handler handler = new Handler(Looper.MainLooper);
                NotificationManager mNotificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                // On Android 8 and later, the notification is shown only if a channel with this id
                // exists.
                NotificationCompat.Builder builder = new NotificationCompat.Builder(context, NOTIFICATION_CHANNEL_NAME);

                builder.SetContentTitle(new Java.Lang.String(title));
                builder.SetSmallIcon(iconId);


                if (!MissedCall)
                {
                    builder.SetContentText(new Java.Lang.String(Content));
                    builder.SetContentIntent(pendingIntent);
                    builder.SetAutoCancel(true);
                    // -1 is DEFAULT_ALL, which turns on the default sound, vibration and lights.
                    // Priority 1 is PRIORITY_HIGH. The vibrate pattern waits 0 ms, then alternates
                    // 100 ms on and 100 ms off.
                    builder.SetDefaults(-1);
                    builder.SetVibrate(new long[] { 0, 100, 100, 100, 100, 100 });
                    builder.SetPriority(1);
                    builder.SetCategory("call");
                    builder.SetOnlyAlertOnce(true);
                    builder.SetSound(soundUri);
                    // Reposting under the same id replaces the existing notification instead of
                    // adding another one.
                    mNotificationManager.Notify(notificaitonId, builder.Build());

                }
                else
                {
                    handler.PostDelayed(new Java.Lang.Runnable(() =>
                    {
                        // Reads this app's notifications that are still showing when the delayed
                        // runnable runs.
                        var statusBarNotifications = mNotificationManager.GetActiveNotifications();
                        if (statusBarNotifications.Count() != 0)
                        {
                            // Prefers id 101 and otherwise takes the first notification. For
                            // example, if the active ids are {5, 101}, notification 101 is
                            // cancelled and the missed call is posted as 102. If the only active
                            // id is {5}, the missed call is posted under incrementnotificaitonID,
                            // which then advances.
                            var notification = statusBarNotifications.FirstOrDefault(n => n.Id == 101) ?? statusBarNotifications.First();
                            {
                                if (notification.Id == 101)
                                {
                                    mNotificationManager.Cancel(101);
                                    // MissedCallText is formatted with Content as {0} and
                                    // consultationId as {1}.
                                    builder = builder.SetContentText(new Java.Lang.String(String.Format(Globalization.LocalizedString("MissedCallText"), Content, consultationId)));
                                    builder = builder.SetContentIntent(pendingIntent);
                                    builder = builder.SetPriority(0);
                                    builder = builder.SetAutoCancel(true);
                                    builder = builder.SetSound(null);
                                    // Clears the builder's actions so the missed-call notification
                                    // carries no buttons.
                                    builder.MActions.Clear();
                                    mNotificationManager.Notify(102, builder.Build());
                                }
                                else
                                {
                                    builder = builder.SetContentText(new Java.Lang.String(String.Format(Globalization.LocalizedString("MissedCallText"), Content, consultationId)));
                                    builder = builder.SetContentIntent(pendingIntent);
                                    builder = builder.SetPriority(0);
                                    builder = builder.SetAutoCancel(true);
                                    builder = builder.SetSound(null);
                                    builder.MActions.Clear();
                                    mNotificationManager.Notify(incrementnotificaitonID++, builder.Build());
                                }
                            }
                        }
                        else
                        {
                            builder = builder.SetContentText(new Java.Lang.String(String.Format(Globalization.LocalizedString("MissedCallText"), Content, consultationId)));
                            builder = builder.SetContentIntent(pendingIntent);
                            builder = builder.SetPriority(0);
                            // Unlike the other two missed-call paths, auto-cancel is off here, so
                            // tapping the notification leaves it in the shade.
                            builder = builder.SetAutoCancel(false);
                            builder = builder.SetSound(null);
                            builder.MActions.Clear();
                            mNotificationManager.Notify(incrementnotificaitonID++, builder.Build());
                        }
                    }), 2000);
                }
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }
        /// <summary>
        /// Returns true when the keyguard restricts input. In that case it also acquires and
        /// immediately releases a full wake lock with ACQUIRE_CAUSES_WAKEUP, which turns the screen
        /// on. Any exception gives false.
        /// </summary>
        public static bool CheckIfDeviceIsLocked()
        {
            try
            {
                KeyguardManager myKM = (KeyguardManager)((ContextWrapper)MainApplicationBase.App).BaseContext.GetSystemService(Context.KeyguardService);
                if (myKM.InKeyguardRestrictedInputMode())
                {
                    Console.WriteLine("Device is locked");
                    PowerManager powerManager = (PowerManager)((ContextWrapper)MainApplicationBase.App).BaseContext.GetSystemService(Context.PowerService);
                    var wakeLock = powerManager?.NewWakeLock(WakeLockFlags.Full | WakeLockFlags.AcquireCausesWakeup | WakeLockFlags.OnAfterRelease, ":alarmWake");
                    wakeLock?.Acquire();
                    wakeLock?.Release();
                    return true;
                }
                else
                    return false;
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
                return false;
            }
        }

        /// <summary>
        /// After 2 s on the main thread, disconnects the OpenTok session and runs the local
        /// cleanup. If Disconnect has already nulled the session by then, nothing happens.
        /// </summary>
        public static void DiconnectCallAfterDelay()
        {
            Handler handler = new Handler(Looper.MainLooper);
            handler.PostDelayed(new Action(() =>
            {
                if (RunningOpenTokSession != null)
                {
                    RunningOpenTokSession?.Disconnect();
                    Disconnect();
                }
            }), 2000);
        }

        /// <summary>
        /// Nulls the session first, so any pending DiconnectCallAfterDelay does nothing. For each
        /// banner it removes the banner from its parent and resets that banner's activity status
        /// bar to the theme color, then clears the list and fires OnCallDisconnected. If a step in
        /// the loop throws, the catch logs the error and the event is not fired.
        /// </summary>
        public static void Disconnect()
        {
            try
            {
                RunningOpenTokSession = null;
                if (activeCallLayouts != null && activeCallLayouts.Count > 0)
                {
                    foreach (var item in activeCallLayouts)
                    {
                        if (item != null)
                        {
                            ((ViewGroup)item.Parent).RemoveView(item);
                            global::Android.Graphics.Color mcolor = new global::Android.Graphics.Color(ContextCompat.GetColor(item.Context, Resource.Color.theme_light_color_dark));
                            UpdateStatusBarColor(item.Context as Activity, mcolor);
                        }
                    }
                    activeCallLayouts.Clear();
                }
                Instance.FireDisconnectEvent();
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }
        #endregion

        /// <summary>
        /// Does nothing when inView is null. When not in a call, it removes this activity's banner
        /// and restores the theme status bar color. When in a call, it turns the status bar red
        /// and, if no banner exists yet, builds one on the UI thread and adds it to inView and to
        /// activeCallLayouts.
        /// </summary>
        public static void ShowActiveCallBanner(Activity context, ViewGroup inView)
        {
            try
            {
                // Fixed view id used both to create the banner and to find it again later.
                int layoutId = 456;
                if (inView != null)
                {
                    // Searches the activity's whole view hierarchy, so a banner is found even when
                    // it sits in a container other than inView.
                    var layout = context.FindViewById<LinearLayout>(layoutId);
                    if (!IsUserInCall)
                    {
                        if (activeCallLayouts != null && activeCallLayouts.Contains(layout))
                        {
                            activeCallLayouts.Remove(layout);
                        }

                        if (layout != null)
                        {
                            ((ViewGroup)layout.Parent).RemoveView(layout);
                        }

                        global::Android.Graphics.Color mcolor = new global::Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.theme_light_color_dark));
                        UpdateStatusBarColor(context, mcolor);

                        return;
                    }
                    else
                    {
                        global::Android.Graphics.Color mcolor = new global::Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.red));
                        UpdateStatusBarColor(context, mcolor);

                        // Returning here prevents a second banner when the method is called again
                        // for the same activity, for example on every resume.
                        if (layout != null)
                        {
                            return;
                        }

                        context?.RunOnUiThread(() =>
                        {
                            try
                            {
                                var banner = ActiveCallLayout(context, layoutId);
                                if (banner == null)
                                    return;
                                inView.AddView(banner);

                                if (activeCallLayouts == null)
                                {
                                    activeCallLayouts = new List<LinearLayout>();
                                }

                                activeCallLayouts.Add(banner);
                            }
                            catch (System.Exception exceptionOnCatch)
                            {
                                Logger.LogException(exceptionOnCatch);
                            }
                        });

                    }
                }
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }

        /// <summary>
        /// Builds a full-width horizontal row of ActiveCallBannerHeight pixels with a red
        /// background and centered white localized text, made clickable. It returns null on an
        /// exception, which ShowActiveCallBanner checks before adding the view.
        /// </summary>
        private static LinearLayout ActiveCallLayout(Activity context, int id)
        {
            try
            {
                var layout = new LinearLayout(context)
                {
                    Id = id,
                    LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ActiveCallBannerHeight),
                    Orientation = Orientation.Horizontal
                };
                global::Android.Graphics.Color mcolor = new global::Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.red));
                layout.SetBackgroundColor(mcolor);

                TextView text = new TextView(context)
                {
                    Text = Globalization.LocalizedString("TouchToReturnToCall"),
                    TextSize = 14,
                    TextAlignment = TextAlignment.Center,
                    LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                };
                text.SetTextColor(global::Android.Graphics.Color.White);

                layout.AddView(text);
                ((LinearLayout.LayoutParams)text.LayoutParameters).Gravity = GravityFlags.Center;

                layout.Clickable = true;
                // Removing the handler before adding it guarantees exactly one ActiveCall_Click
                // handler.
                layout.Click -= ActiveCall_Click;
                layout.Click += ActiveCall_Click;

                return layout;
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }

            return null;
        }

        /// <summary>
        /// Opens VideoCallActivity from the banner's context. For a voice call it adds
        /// isOldSession=true. Otherwise it sets ReorderToFront, which brings an existing instance
        /// forward instead of leaving it behind a new one.
        /// </summary>
        private static void ActiveCall_Click(object sender, EventArgs e)
        {
            try
            {
                View view = sender as LinearLayout; ;

                var intent = new Intent(view.Context, typeof(VideoCallActivity));
                if (CurrentSession != null && CurrentSession.IsVoiceCall)
                {
                    intent.PutExtra("isOldSession", true);
                }
                else
                {
                    intent.SetFlags(ActivityFlags.ReorderToFront);
                }
                view.Context.StartActivity(intent);
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }

        /// <summary>
        /// DrawsSystemBarBackgrounds must be set and TranslucentStatus cleared for
        /// SetStatusBarColor to take effect. A null activity, such as a banner context that is not
        /// an Activity, ends in the logged catch.
        /// </summary>
        private static void UpdateStatusBarColor(Activity activity, global::Android.Graphics.Color color)
        {
            try
            {
                var window = activity.Window;
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                window.SetStatusBarColor(color);
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }
    }

    /// <summary>
    /// Starts VideoCallActivity with call details packed as intent extras and raises
    /// OnCallDisconnected for its subscribers. It keeps the activity that started the most recent
    /// call.
    /// </summary>
    public class OpenTokManager
    {
        /// <summary>
        /// Each Make*Call sets OwnerActivity and ActivityContext to the same activity, overwriting
        /// the previous call's values.
        /// </summary>
        private Activity OwnerActivity;
        public  Context ActivityContext;
        Context ApplicationContext;

        public OpenTokManager()
        {

        }

        public string ApiKey
        {
            get
            {
               return "YOUR_OPENTOK_API_KEY";
            }
        }

        #region Make Call
        /// <summary>
        /// Sends the session, token, caller details and consultation id. IsIncomingCall is added
        /// only when FromBackgroundORTerminatedState is true, and IsVoiceCall is never added.
        /// </summary>
        public void MakeVideoCall(string sessionId, string token, bool isOutgoingCall, Activity consultationActivity, string CallerImg, string CallerName, string CallerInfo, string consultationId, bool FromBackgroundORTerminatedState = false)
        {
            try
            {

                OwnerActivity = consultationActivity;
                ActivityContext = OwnerActivity;
                var intent = new Intent(ActivityContext, typeof(VideoCallActivity));
                intent.PutExtra("SessionId", sessionId);
                intent.PutExtra("Token", token);
                intent.PutExtra("isOutgoingCall", isOutgoingCall);
                intent.PutExtra("CallerName", CallerName);
                intent.PutExtra("CallerInfo", CallerInfo);
                intent.PutExtra("CallerImg", CallerImg);
                intent.PutExtra("consultationId", consultationId);
                intent.PutExtra("FromBackgroundORTerminatedState", FromBackgroundORTerminatedState);

                if (FromBackgroundORTerminatedState)
                {
                    intent.PutExtra("IsIncomingCall", true);
                }

                OwnerActivity.StartActivity(intent);
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }

        /// <summary>
        /// Unlike MakeVideoCall, this always sets IsIncomingCall and IsVoiceCall. IsIncomingCall is
        /// forced to true when launched from the background or terminated state, and otherwise
        /// takes the IsIncomingcall argument.
        /// </summary>
        public void MakeVoiceCall(string sessionId, string token, bool isOutgoingCall, Activity consultationActivity, bool IsIncomingcall, string CallerImg, string CallerName, bool IsVoiceCall, string CallerInfo, string consultationId, bool FromBackgroundORTerminatedState)
        {
            try
            {
                OwnerActivity = consultationActivity;
                ActivityContext = OwnerActivity;
                var intent = new Intent(ActivityContext, typeof(VideoCallActivity));
                intent.PutExtra("SessionId", sessionId);
                intent.PutExtra("Token", token);
                intent.PutExtra("isOutgoingCall", isOutgoingCall);
                intent.PutExtra("CallerImg", CallerImg);
                intent.PutExtra("CallerName", CallerName);
                intent.PutExtra("IsVoiceCall", IsVoiceCall);
                intent.PutExtra("CallerInfo", CallerInfo);
                intent.PutExtra("consultationId", consultationId);
                intent.PutExtra("FromBackgroundORTerminatedState", FromBackgroundORTerminatedState);
                if (FromBackgroundORTerminatedState)
                {
                    intent.PutExtra("IsIncomingCall", true);
                }
                else
                {
                    intent.PutExtra("IsIncomingCall", IsIncomingcall);
                }

                OwnerActivity.StartActivity(intent);
            }
            catch (System.Exception exceptionOnCatch)
            {
                Logger.LogException(exceptionOnCatch);
            }
        }
        #endregion
        #region Events
        //Event for when the Call Controller has disconnected the call
        public event CallDisconnected OnCallDisconnected;

        //Simple delegate type for calls [No parameters returned]
        public delegate void CallDisconnected();

        /// <summary>
        /// The null-conditional call makes this a no-op when nothing has subscribed.
        /// </summary>
        public void FireDisconnectEvent()
        {
            OnCallDisconnected?.Invoke();
        }

        #endregion
    }
}
