/*
 * Runs as a started Android service that turns call intents into ringing, lock-screen and
 * missed-call notifications for voice and video consultations. OnStartCommand copies the intent
 * extras into instance fields and branches once on the intent action. Accept and reject clear the
 * ringing state. Incoming-call actions either hand the call directly to the app, or register it in
 * VideoCallManager.NotificationInteractionDict and start a foreground notification.
 * CreateNotification manages the looping ringtone, and buildNotification adds the accept and
 * reject actions and schedules a one-minute check that turns a call still marked as not interacted
 * into a missed-call notification. The static pContentIntent, the dictionary entries and
 * MainApplicationBase.App.oDeepLinkItem are shared across these steps, and the deep link item is
 * set before each build and cleared once that build completes.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using static Android.OS.PowerManager;
using static Android.Graphics.PorterDuff;
using static Android.Media.RingtoneManager;
using Android.Provider;
using ServiceStack;
using Android.Content.Res;
using Java.IO;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.AppCompat.Widget;
using System.Collections.Generic;
using Humanizer;
using Humanizer.Localisation;
using Xamarin.Vonage.Client;
using Android.Net;
using Android.Media;
using Android.Runtime;
using Android.Media.Session;
using Android.Media.Browse;
using Android.Service.Media;

namespace Zaldazo.Droid.Core.Modules.VideoCalls
{
    /// <summary>
    /// Per-start state lives in instance fields, and Android reuses the running service instance
    /// for later start commands. A later OnStartCommand therefore overwrites values such as action,
    /// dismissnotification and itemid that earlier delayed callbacks still read.
    /// </summary>
    [Service]
    public class IncomingCallService : Service
    {
        static string TAG = "IncomingCallService";
        /// <summary>
        /// Shared by every instance and rewritten by CreateNotification and
        /// InvokeMisscallNotification. When the device is unlocked, buildNotification uses
        /// whichever intent was stored here last as the content intent, and
        /// buildMissedCallNotification does so in every case.
        /// </summary>
        public static PendingIntent pContentIntent = null;

        /// <summary>
        /// Set anew on every start from the current tick count, so each incoming call gets its own
        /// notification id and PendingIntent request code.
        /// </summary>
        private int notificationId;

        /// <summary>
        /// Id of the latest missed-call notification posted under the MISSED_CALL_NOTIFICATION tag;
        /// it is 0 until the first missed call.
        /// </summary>
        private int missedcall_notificationId;

        /// <summary>
        /// Set to true only by the missed-call action and forwarded to buildMissedCallNotification.
        /// </summary>
        private bool IsMissedCall { get; set; }
        private NotificationManager notificationManager;

        private string Content;

        private string itemEntity;

        private string itemid;

        private string CallerName;
        private string consultationId;
        private string ReceiverId;

        /// <summary>
        /// Looping ringtone player. startPlaying creates it lazily, and stopPlaying releases it and
        /// resets it to null so the next start builds a fresh one.
        /// </summary>
        private MediaPlayer mPlayer;

        private bool FromBackgroundORTerminatedState;

        private readonly int notificationTimeout = 3000;
        private bool IsVoiceCall;

        private bool isOutgoingCall;
        /// <summary>
        /// These three are read again by the delayed checks in buildNotification at the moment
        /// those checks run, so they reflect the most recent start rather than the start that
        /// scheduled the check.
        /// </summary>
        private string dismissnotification = string.Empty;
        private string openedConsultationId = string.Empty;
        private string action = string.Empty;
        /// <summary>
        /// An android.resource URI pointing at the raw incoming sound. It serves as the
        /// notification and channel sound, while the looping ringtone plays a different raw
        /// resource.
        /// </summary>
        private Android.Net.Uri notificationsoundUri;

        /// <summary>
        /// Returning null means the service cannot be bound and is used only through start
        /// commands.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public IncomingCallService()
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }

        /// <summary>
        /// Every start re-reads all extras into fields and dispatches once on the action. It always
        /// returns NotSticky, including after an exception, so the system does not recreate the
        /// service with this intent after killing it.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            try
            {
                notificationsoundUri = Android.Net.Uri.Parse("android.resource://" + PackageName + "/" + Zaldazo.Droid.Core.Resource.Raw.incoming);
                

                itemid                                  = intent.GetStringExtra("ItemId");
                itemEntity                              = intent.GetStringExtra("ItemEntity");
                Content                                 = intent.GetStringExtra("Content");
                // nameof yields the member name, so the extra keys here are literally
                // openedConsultationId and consultationId, the same key the lock-screen branch
                // reads as a plain string.
                openedConsultationId                    = intent.GetStringExtra(nameof(VideoCallManager.openedConsultationId));
                consultationId                          = intent.GetStringExtra(nameof(VideoCallManager.consultationId));
                // A missing boolean extra reads as false, so a call is treated as incoming, video
                // and foreground unless the sender sets these flags.
                isOutgoingCall                          = intent.GetBooleanExtra("isOutgoingCall",false);
                CallerName                              = intent.GetStringExtra("CallerName");
                IsVoiceCall                             = intent.GetBooleanExtra("IsVoiceCall",false);
                FromBackgroundORTerminatedState         = intent.GetBooleanExtra("FromBackgroundORTerminatedState", false);
                dismissnotification                     = intent.GetStringExtra(VideoCallManager.DISMISS_NOTIFICATION);
                action                                  = intent.Action;

                // Casting the long tick count to int keeps only its low 32 bits in an unchecked
                // context, so the id can be negative. For example, 4294967301 ticks becomes 5.
                notificationId                          = (int)DateTime.UtcNow.Ticks;
                // This is the id that accept and reject intents carry, falling back to 1 when the
                // extra is absent. It is distinct from the freshly generated notificationId above.
                var NotificationNumber                  = intent.GetIntExtra(VideoCallManager.NotificationID, 1);
                ReceiverId                              = intent.GetStringExtra("ReceiverId");

                // A null action also passes this check, because null differs from the empty
                // string, and it then matches none of the branches below.
                if (action != string.Empty)
                {
                    if (action == VideoCallManager.ACTION_ACCEPT)
                    {
                        // Uses the id carried in the intent, so the notification that raised the
                        // accept is the one cancelled.
                        Accept(itemid, itemEntity, NotificationNumber);
                    }
                    else if (action == VideoCallManager.ACTION_REJECT)
                    {
                        // true marks the call as interacted, so the one-minute check will not turn
                        // it into a missed call.
                        Reject(NotificationNumber, true);
                    }
                    else if (action == VideoCallManager.ACTION_INCOMING_CALL)
                    {
                        // When the app is on screen, the call goes straight to the current
                        // activity and no notification or foreground state is started.
                        if (VideoCallManager.IsAppVisible())
                        {
                            // The entity is lowercased before the comparison. A null entity
                            // matches neither constant, and nothing happens.
                            if (itemEntity?.ToLowerSafe() == VideoCallManager.Voice_Call)
                            {
                                MainApplicationBase.App.ProcessConsultationChatNotificationItem(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, itemid,
                                false, true, null, false, null, null);
                            }
                            else if (itemEntity?.ToLowerSafe() == VideoCallManager.Video_Call)
                            {
                                MainApplicationBase.App.ProcessConsultationChatNotificationItem(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, itemid,
                                true, false, null, false, null, null);
                            }
                        }
                        else if(VideoCallManager.CheckIfDeviceIsLocked())
                        {
                            // On a locked device the deep link item is stored first. The call is
                            // then handed to the application context together with Content and
                            // CallerName, with a different flag set from the visible-app path.
                            MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem()
                            {
                                ItemEntity = itemEntity,
                                ItemId = itemid,
                                frombackgroundORterminatedState = false

                            };
                            if (itemEntity?.ToLowerSafe() == VideoCallManager.Voice_Call)
                            {
                                MainApplicationBase.App.ProcessConsultationChatNotificationItem(((Android.Content.Context)MainApplicationBase.App).ApplicationContext, itemid,
                                false, true, null, true, Content, CallerName);
                            }
                            else if (itemEntity?.ToLowerSafe() == VideoCallManager.Video_Call)
                            {
                                MainApplicationBase.App.ProcessConsultationChatNotificationItem(((Android.Content.Context)MainApplicationBase.App).ApplicationContext, itemid,
                                true, false, null, true, Content, CallerName);
                            }
                        }
                        else
                        {
                            // Registers the call as not yet interacted before the notification is
                            // built, because the delayed check in buildNotification looks up this
                            // entry by notificationId.
                            VideoCallManager.NotificationInteractionDict?.Add(notificationId, new CallDetails()
                            {
                                ItemEntity = itemEntity,
                                Itemid = itemid,
                                CallerName = CallerName,
                                ConsultationID = consultationId,
                                Interaction = false
                            });
                            // Promotes the service to the foreground with the ringing
                            // notification. CreateNotification also starts the ringtone unless the
                            // device is locked on Android 8 or later.
                            StartForeground(notificationId, CreateNotification(notificationId, NotificationImportance.High));
                        }
                    }
                    else if (action == VideoCallManager.NOTIFICAITON_TAPPED)
                    {
                        // Passes this start's newly generated notificationId rather than an id
                        // from the extras, and marks interaction if that id is present in the
                        // dictionary.
                        Reject(notificationId, true);
                    }
                    else if (action == VideoCallManager.ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION)
                    {
                        // A call for another consultation always gets a ringing foreground
                        // notification, without the visibility and lock checks used for
                        // ACTION_INCOMING_CALL.
                        VideoCallManager.NotificationInteractionDict?.Add(notificationId, new CallDetails()
                        {
                            ItemEntity = itemEntity,
                            Itemid = itemid,
                            CallerName = CallerName,
                            ConsultationID = consultationId,
                            Interaction = false
                        });
                        StartForeground(notificationId, CreateNotification(notificationId, NotificationImportance.High));
                    }
                    else if (action == VideoCallManager.MISSED_CALL_NOTIFICATION)
                    {
                        // The missed-call notification is built from the fields just read from
                        // this intent.
                        IsMissedCall = true;
                        InvokeMisscallNotification(CallerName);
                    }
                    else if (action == VideoCallManager.LOCKSCREEN_CALL_NOTIFICATION)
                    {
                        try
                        {
                            // ToUniversalTime leaves a UTC value unchanged, so this uses the same
                            // low-32-bit tick scheme as notificationId, taken a moment later.
                            int LockScreenNotificationId = (int)DateTime.UtcNow.ToUniversalTime().Ticks;
                            string ConsultationID = intent.GetStringExtra("consultationId");
                            // The returned intent opens VideoCallActivity directly with every call
                            // detail and its own id, for use as the lock-screen notification's
                            // intent.
                            Intent returnIntent = new Intent(this, typeof(VideoCallActivity));
                            // SingleTop and ClearTop reuse an existing instance of the activity at
                            // the top of the task instead of stacking a new one.
                            // ExcludeFromRecents keeps that task out of the recent-apps list.
                            returnIntent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop
                            | ActivityFlags.ExcludeFromRecents);
                            returnIntent.PutExtra("ItemId", itemid);
                            returnIntent.PutExtra("ItemEntity", itemEntity);
                            returnIntent.PutExtra("isOutgoingCall", isOutgoingCall);
                            returnIntent.PutExtra("CallerName", CallerName);
                            returnIntent.PutExtra("Content", Content);
                            returnIntent.PutExtra("IsVoiceCall", IsVoiceCall);
                            returnIntent.PutExtra("consultationId", ConsultationID);
                            returnIntent.PutExtra("FromBackgroundORTerminatedState",
                            FromBackgroundORTerminatedState);
                            returnIntent.PutExtra("ReceiverId", ReceiverId);
                            returnIntent.PutExtra(VideoCallManager.NotificationID, LockScreenNotificationId);

                            PendingIntent LockScreenPendingIntent = null;

                            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.S)
                            {
                                // The request code is the notification id, so each lock-screen
                                // call keeps its own PendingIntent carrying its own call's extras.
                                LockScreenPendingIntent = PendingIntent.GetActivity(this, LockScreenNotificationId, returnIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);
                            }
                            else
                            {
                                LockScreenPendingIntent = PendingIntent.GetActivity(this, LockScreenNotificationId, returnIntent, PendingIntentFlags.UpdateCurrent);
                            }


                            // Registered under the lock-screen id. As long as action is still
                            // LOCKSCREEN_CALL_NOTIFICATION, the delayed check raises no missed
                            // call for it.
                            VideoCallManager.NotificationInteractionDict?.Add(LockScreenNotificationId, new CallDetails()
                            {
                                ItemEntity = itemEntity,
                                Itemid = itemid,
                                CallerName = CallerName,
                                ConsultationID = consultationId,
                                Interaction = false
                            });
                            // Max importance plus the lock-screen PendingIntent.
                            // CreateNotification uses that intent only on a locked device running
                            // Android 8 or later, and uses the tap intent otherwise.
                            StartForeground(LockScreenNotificationId, CreateNotification(LockScreenNotificationId, NotificationImportance.Max,
                            false, LockScreenPendingIntent));
                            // Clears the shared deep link item once the notification is up, so it
                            // does not outlive this start.
                            MainApplicationBase.App.oDeepLinkItem = null;
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }
                }

                return StartCommandResult.NotSticky;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return StartCommandResult.NotSticky;
            }
        }

        /// <summary>
        /// Builds a tap intent that opens the launcher for itemid, then hands off to
        /// buildMissedCallNotification. On Android 8 and later it first registers the
        /// high-importance channel.
        /// </summary>
        private void InvokeMisscallNotification(string callername = null)
        {
            try
            {
                Intent resultIntent = null;
                resultIntent = ManifestInfo.LauncherIntent;
                resultIntent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                resultIntent.PutExtra("fromBackground", true);
                resultIntent.PutExtra("ItemId", itemid);
                // ItemEntity is fixed to "chat" here, whatever the entity of the missed call was.
                resultIntent.PutExtra("ItemEntity", "chat");
                resultIntent.SetAction(VideoCallManager.MISSED_CALL_NOTIFICATION);
                Android.OS.Bundle extras = new Android.OS.Bundle();


                if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.S)
                {
                    // Keyed by the current start's notificationId. With UpdateCurrent, a later
                    // intent under the same key replaces the extras of the existing PendingIntent.
                    pContentIntent = PendingIntent.GetActivity(this, notificationId, resultIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);
                }
                else
                {
                    pContentIntent = PendingIntent.GetActivity(this, notificationId, resultIntent, PendingIntentFlags.UpdateCurrent);
                }


                MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem()
                {
                    ItemEntity = itemEntity,
                    ItemId = itemid,
                    frombackgroundORterminatedState = true
                };
                if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
                {


                    // missedcall_notificationId is read here before buildMissedCallNotification
                    // replaces it. The id passed is therefore the previous missed-call id, or 0
                    // for the first one.
                    buildMissedCallNotification(Content, callername, pContentIntent, extras, missedcall_notificationId, CreateChannel(NotificationImportance.High)
                    , IsMissedCall);
                }
                else
                {

                    buildMissedCallNotification(Content, callername, pContentIntent, extras, missedcall_notificationId, null
                    , IsMissedCall);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // Runs after the try block even on failure. The deep link item therefore exists only
            // while this method builds, and it is already cleared when the one-second post in
            // buildMissedCallNotification runs.
            MainApplicationBase.App.oDeepLinkItem = null;
        }

        /// <summary>
        /// Release frees the native player. A released MediaPlayer cannot be started again, which
        /// is why the field is reset to null.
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
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// MediaPlayer.Create returns an already prepared player, or null if creation fails. In the
        /// null case the Looping assignment throws, and the exception is only logged, so no
        /// ringtone plays.
        /// </summary>
        private void startPlaying()
        {
            try
            {
                if (mPlayer == null)
                {
                    mPlayer = MediaPlayer.Create(this, Zaldazo.Droid.Core.Resource.Raw.incoming_long);
                }
                mPlayer.Looping = true;
                mPlayer.Start();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Builds the tap intent, stores it in pContentIntent and sets the deep link item.
        /// Depending on OS version and lock state it then restarts the ringtone before delegating
        /// to buildNotification. Returns null if anything throws.
        /// </summary>
        private Notification CreateNotification(int notificationId, NotificationImportance channelImportance, bool IsMissedCall = false, Android.App.PendingIntent LockScreenPendingIntent = null)
        {
            try
            {
                Intent resultIntent = null;
                resultIntent = ManifestInfo.LauncherIntent;
                resultIntent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                resultIntent.PutExtra("fromBackground", false);
                resultIntent.PutExtra("CallerName", CallerName);
                resultIntent.PutExtra("ItemId", itemid);
                resultIntent.PutExtra("ItemEntity", itemEntity);
                resultIntent.PutExtra(VideoCallManager.NotificationID, notificationId);
                // The tap intent carries this notification's id and caller details under the
                // NOTIFICAITON_TAPPED action.
                resultIntent.SetAction(VideoCallManager.NOTIFICAITON_TAPPED);
                Android.OS.Bundle extras = new Android.OS.Bundle();


                if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.S)
                {
                    pContentIntent = PendingIntent.GetActivity(this, notificationId, resultIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);
                }
                else
                {
                    pContentIntent = PendingIntent.GetActivity(this, notificationId, resultIntent, PendingIntentFlags.UpdateCurrent);
                }




                MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem()
                {
                    ItemEntity = itemEntity,
                    ItemId = itemid,
                    frombackgroundORterminatedState = true
                };
                if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
                {
                    // On a locked device no ringtone is started here. The notification uses the
                    // lock-screen intent if one was given, and the tap intent otherwise.
                    if (VideoCallManager.CheckIfDeviceIsLocked())
                    {
                        return buildNotification(Content, CallerName, LockScreenPendingIntent ?? pContentIntent, extras, notificationId, CreateChannel(channelImportance));
                    }
                    else
                    {
                        // If the ringtone is already playing, it is released and recreated so it
                        // starts again from the beginning for the new call.
                        if (mPlayer != null && mPlayer.IsPlaying)
                        {
                            stopPlaying();
                            startPlaying();
                        }
                        else
                        {
                            startPlaying();
                        }
                        return buildNotification(Content, CallerName, pContentIntent, extras, notificationId, CreateChannel(channelImportance));
                    }
                }
                else
                {
                    // Android versions before 8 have no channels, so null is passed as the
                    // channel, and the ringtone handling matches the unlocked path.
                    if (mPlayer != null && mPlayer.IsPlaying)
                    {
                        stopPlaying();
                        startPlaying();
                    }
                    else
                    {
                        startPlaying();
                    }
                    return buildNotification(Content, CallerName, pContentIntent, extras, notificationId, null);
                }

            }

            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Assembles the ringing notification with accept and reject actions and picks its content
        /// and full-screen intents by lock state. It also schedules a check 60 seconds later that
        /// converts an unanswered call into a missed-call notification.
        /// </summary>
        private Notification buildNotification(string text, string CallerDisplayName
        , PendingIntent pendingIntent, Android.OS.Bundle extras, int notificationId, string channelId)
        {
            try
            {
                // Reject is delivered back to this service, so the ACTION_REJECT branch of
                // OnStartCommand receives the notification id to cancel.
                var reject = new Intent(ApplicationContext, typeof(IncomingCallService));
                reject.SetAction(VideoCallManager.ACTION_REJECT);
                reject.PutExtra(VideoCallManager.NotificationID, notificationId);
                reject.PutExtra("ItemId", itemid);
                reject.PutExtra("CallerName", CallerDisplayName);
                PendingIntent rejectPendingIntent = null;


                if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.S)
                {
                    // The request code is the notification id, so each ringing notification keeps
                    // its own reject PendingIntent carrying its own call's id.
                    rejectPendingIntent = PendingIntent.GetService(ApplicationContext, notificationId, reject, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);
                }
                else
                {
                    rejectPendingIntent = PendingIntent.GetService(ApplicationContext, notificationId, reject, PendingIntentFlags.UpdateCurrent);
                }

                // Accept opens the launcher activity with every call detail and with
                // fromBackground set to true.
                var accept = ManifestInfo.LauncherIntent;

                accept.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                accept.SetAction(VideoCallManager.ACTION_ACCEPT);
                accept.PutExtra("ItemId", itemid);
                accept.PutExtra("ItemEntity", itemEntity);
                accept.PutExtra("isOutgoingCall", isOutgoingCall);
                accept.PutExtra("CallerName", CallerName);
                accept.PutExtra("Content", Content);
                accept.PutExtra("IsVoiceCall", IsVoiceCall);
                accept.PutExtra("consultationId", consultationId);
                accept.PutExtra("fromBackground", true);
                accept.PutExtra("ReceiverId", ReceiverId);
                accept.PutExtra(VideoCallManager.NotificationID, notificationId);

                PendingIntent acceptPendingIntent = null;


                if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.S)
                {
                    // The accept intent is keyed by the notification id the same way. Its action
                    // keeps it apart from the tap intent with the same request code.
                    acceptPendingIntent = PendingIntent.GetActivity(ApplicationContext, notificationId, accept, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);
                }
                else
                {
                    acceptPendingIntent = PendingIntent.GetActivity(ApplicationContext, notificationId, accept, PendingIntentFlags.UpdateCurrent);
                }

                string contentTitle = null;
                // The channel id comes from VideoCallManager.NOTIFICATION_CHANNEL_NAME.
                // SetDefaults(-1) requests every default alert, and priority 2 is the maximum
                // priority used before Android 8. The vibrate pattern {0,100,100,100,100,100}
                // starts at once and gives three 100 ms pulses separated by 100 ms gaps.
                NotificationCompat.Builder builder = new NotificationCompat.Builder(this, VideoCallManager.NOTIFICATION_CHANNEL_NAME).
                    SetContentTitle(contentTitle == null ? null : new Java.Lang.String(contentTitle)).
                    SetContentText(new Java.Lang.String(Content))
                .SetSmallIcon(ManifestInfo.PushIconId).SetAutoCancel(true).SetDefaults(-1).SetVibrate(
                        new long[] { 0l, 100, 100, 100, 100, 100 }).SetPriority(2).SetCategory("call")
                .AddAction(new NotificationCompat.Action.Builder(
                        IconCompat.CreateWithResource(this, 17301558),
                        HtmlCompat.FromHtml("<font color=\"" + ContextCompat.GetColor(this, Zaldazo.Droid.Core.Resource.Color.green) + "\">" + Globalization.LocalizedString("AcceptTitle") + "</font>", HtmlCompat.FromHtmlModeCompact), acceptPendingIntent).Build())
                .AddAction(new NotificationCompat.Action.Builder(
                        IconCompat.CreateWithResource(this, 17301564),
                        HtmlCompat.FromHtml("<font color=\"" + ContextCompat.GetColor(this, Zaldazo.Droid.Core.Resource.Color.red) + "\">" + Globalization.LocalizedString("RejectTitle") + "</font>", HtmlCompat.FromHtmlModeCompact), rejectPendingIntent).Build()).SetSound(notificationsoundUri);
                // When the device is locked, the supplied intent becomes the content intent. On
                // Android 8 and later it also becomes a high-priority full-screen intent, and the
                // accept and reject buttons are removed.
                if (VideoCallManager.CheckIfDeviceIsLocked())
                {
                    builder.SetContentIntent(pendingIntent);
                    if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.O)
                    {
                        builder.SetFullScreenIntent(pendingIntent, true);
                        builder.ClearActions();
                    }
                }
                else
                {

                    // When unlocked, the static pContentIntent is used rather than the
                    // pendingIntent argument. It holds the tap intent stored by the most recent
                    // CreateNotification or InvokeMisscallNotification.
                    builder.SetContentIntent(pContentIntent);
                }

                // A handler on the main looper, so the delayed checks run on the UI thread.
                var handler = new Handler(Looper.MainLooper);
                if (notificationManager == null)
                {
                    notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                }
                var notifications = notificationManager.GetActiveNotifications();
                // One delayed check is posted for each active notification, or a single one when
                // none are active. Once a check raises the missed call and removes the dictionary
                // entry, the remaining checks for that id find nothing.
                if (notifications.Length > 0)
                    foreach (var notification in notifications)
                    {
                        // An active notification that already uses this id is torn down first. The
                        // foreground state is dropped, and unless the notification carries the
                        // missed-call tag it is cancelled and its dictionary entry removed.
                        if (notification.Id == notificationId)
                        {
                            StopForeground(true);

                            if (notificationManager == null)
                            {
                                notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                            }
                            if (notification.Tag != VideoCallManager.MISSED_CALL_NOTIFICATION)
                            {
                                notificationManager.Cancel(notificationId);
                                VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                            }
                            handler.PostDelayed(new Java.Lang.Runnable(() => 
                            {
                                try
                                {
                                    // Reloads itemid from this call's dictionary entry so the
                                    // missed-call intent and text describe this call. If the entry
                                    // is gone, the current field value is kept.
                                    itemid = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId).Value?.Itemid ?? itemid;
                                    // Lock-screen starts never raise a missed call here, and a
                                    // tapped start does so only when a dismiss extra was supplied.
                                    // Any other action raises it whenever the entry still exists
                                    // with Interaction false. The action and dismissnotification
                                    // fields are read when the check runs, 60000 ms later.
                                    if (action == VideoCallManager.LOCKSCREEN_CALL_NOTIFICATION ||
                                        action == VideoCallManager.NOTIFICAITON_TAPPED)
                                    {
                                        if (action == VideoCallManager.NOTIFICAITON_TAPPED)
                                        {
                                            if (!string.IsNullOrEmpty(dismissnotification))
                                            {
                                                if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                                                {
                                                    var call = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId);
                                                    if (call?.Value?.Interaction == false)
                                                    {
                                                        InvokeMisscallNotification(call?.Value?.CallerName);
                                                        VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }
                                    else
                                    if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                                    {
                                        var call = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId);
                                        if (call?.Value?.Interaction == false)
                                        {
                                            InvokeMisscallNotification(call?.Value?.CallerName);
                                            VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            }), 60000);

                        }
                        else
                        {
                            // The same one-minute check as above, posted for each active
                            // notification whose id differs from this one.
                            handler.PostDelayed(new Java.Lang.Runnable(() => 
                            {
                                try
                                {
                                    itemid = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId).Value?.Itemid ?? itemid;
                                    if (action == VideoCallManager.LOCKSCREEN_CALL_NOTIFICATION ||
                                action == VideoCallManager.NOTIFICAITON_TAPPED)
                                    {
                                        if (action == VideoCallManager.NOTIFICAITON_TAPPED)
                                        {
                                            if (!string.IsNullOrEmpty(dismissnotification))
                                            {
                                                if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                                                {
                                                    var call = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId);
                                                    if (call?.Value?.Interaction == false)
                                                    {
                                                        InvokeMisscallNotification(call?.Value?.CallerName);
                                                        VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                                    {
                                        var call = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId);
                                        if (call?.Value?.Interaction == false)
                                        {
                                            InvokeMisscallNotification(call?.Value?.CallerName);
                                            VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            }), 60000);
                        }
                    }
                else
                {
                    // The same one-minute check, posted once when there are no active
                    // notifications.
                    handler.PostDelayed(new Java.Lang.Runnable(() => 
                    {
                        try
                        {
                            itemid = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId).Value?.Itemid ?? itemid;
                            if (action == VideoCallManager.LOCKSCREEN_CALL_NOTIFICATION ||
                                action == VideoCallManager.NOTIFICAITON_TAPPED)
                            {
                                if (action == VideoCallManager.NOTIFICAITON_TAPPED)
                                {
                                    if (!string.IsNullOrEmpty(dismissnotification))
                                    {
                                        if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                                        {
                                            var call = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId);
                                            if (call?.Value?.Interaction == false)
                                            {
                                                InvokeMisscallNotification(call?.Value?.CallerName);
                                                VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                            {
                                var call = VideoCallManager.NotificationInteractionDict?.FirstOrDefault(x => x.Key == notificationId);
                                if (call?.Value?.Interaction == false)
                                {
                                 InvokeMisscallNotification(call?.Value?.CallerName);
                                 VideoCallManager.NotificationInteractionDict?.Remove(notificationId);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }), 60000);
                }
                // Clears the deep link item that CreateNotification set before this build. It is
                // not cleared if building throws.
                MainApplicationBase.App.oDeepLinkItem = null;
                return builder.Build();
            }

            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Stops the ringtone and the foreground state at once. One second later it cancels a
        /// matching ringing notification and posts the missed-call notification with a new id under
        /// the MISSED_CALL_NOTIFICATION tag.
        /// </summary>
        private void buildMissedCallNotification(string text, string CallerDisplayName, PendingIntent pendingIntent, Android.OS.Bundle extras, int notificationId, string channelId, bool IsMissedCall = false)
        {
            NotificationCompat.Builder builder = null;
            try
            {
                {

                    // The localized MissedCallText format receives the caller name as {0} and the
                    // item id as {1}.
                    var text2 = new Java.Lang.String(string.Format(Globalization.LocalizedString("MissedCallText"), CallerDisplayName, itemid));

                    string contentTitle = null;
                    

                    // The content intent comes from the static pContentIntent, which
                    // InvokeMisscallNotification has just set. The sound is the system default
                    // notification sound rather than the incoming-call sound.
                    builder = new NotificationCompat.Builder(this, VideoCallManager.NOTIFICATION_CHANNEL_NAME).
                          SetContentTitle(contentTitle == null ? null : new Java.Lang.String(contentTitle)).
                          SetContentText(text2).SetSmallIcon(ManifestInfo.PushIconId).
                          SetContentIntent(pContentIntent).
                          SetAutoCancel(true).SetDefaults(-1).SetVibrate(new long[] { 0l, 100, 100, 100, 100, 100 })
                        .SetPriority(2).SetCategory("call").SetSound(RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification));

                    // The delayed post below reads this field when it runs, so each missed call is
                    // posted under a new tag-and-id pair.
                    missedcall_notificationId = (int)DateTime.UtcNow.Ticks;


                    if (mPlayer != null && mPlayer.IsPlaying)
                    {
                        stopPlaying();
                    }

                    StopForeground(true);

                    if (notificationManager == null)
                    {
                        notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                    }

                    var handler = new Handler(Looper.MainLooper);

                    handler.PostDelayed(new Java.Lang.Runnable(() =>
                    {
                        try
                        {
                            var notifications = notificationManager.GetActiveNotifications();
                            foreach (var notification in notifications)
                            {
                                // The tag check skips notifications posted under the missed-call
                                // tag. Reject is called without the interaction flag, so it stops
                                // any ringtone and cancels the id without marking the call as
                                // interacted.
                                if (notification.Id == notificationId && notification.Tag != VideoCallManager.MISSED_CALL_NOTIFICATION)
                                {
                                    Reject(notificationId);
                                    global::System.Console.WriteLine("ZaldazoApplication notification.Id == notificationId " + notificationId);
                                    notificationManager.Cancel(notificationId);
                                }
                            }

                            builder = builder.SetPriority(2);
                            // Clearing the actions leaves the missed-call notification without
                            // buttons.
                            builder.MActions.Clear();
                            // Posting with a tag makes the notification identified by tag and id
                            // together, which is what the tag checks elsewhere in this service
                            // rely on.
                            notificationManager.Notify(VideoCallManager.MISSED_CALL_NOTIFICATION, missedcall_notificationId, builder.Build());
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }), 1000);




                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Registers the call channel with the incoming sound and public lock-screen visibility,
        /// and returns its id, or null on failure. Creating a channel that already exists does not
        /// change its sound or importance, so the settings from the first creation stay in effect.
        /// </summary>
        private string CreateChannel(NotificationImportance channelImportance)

        {
            try
            {
                var audioAttributes = new Android.Media.AudioAttributes.Builder()
                .SetContentType(AudioContentType.Sonification)
                .SetUsage(AudioUsageKind.NotificationRingtone).Build();
                var channel = new NotificationChannel(VideoCallManager.NOTIFICATION_HIGH_IMP, new Java.Lang.String(VideoCallManager.NOTIFICATION_NAME), NotificationImportance.High);
                string channelId = VideoCallManager.NOTIFICATION_HIGH_IMP;
                channel.LightColor = (int)Android.Graphics.Color.Red;
                // Public visibility shows the full notification content on the lock screen.
                channel.LockscreenVisibility = NotificationVisibility.Public;
                channel.SetSound(notificationsoundUri, audioAttributes);

                if (notificationManager == null)
                {
                    notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                }

                notificationManager.CreateNotificationChannel(channel);
                return channelId;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Marks the call as interacted so the one-minute check skips it, then silences the
        /// ringtone, drops foreground state and cancels the notification. Unless the id or entity
        /// is the empty string, it then reopens the launcher activity for the item; a null value
        /// still passes that check.
        /// </summary>
        private void Accept(string itemid, string itementity,int notificationId)
        {
            try
            {
                if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                {
                    // FirstOrDefault scans the entries for the key. The ContainsKey check above
                    // ensures a match, so Value is not the default.
                    VideoCallManager.NotificationInteractionDict.FirstOrDefault(x => x.Key == notificationId).Value.Interaction = true;
                }

                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }
                StopForeground(true);

               

                if (notificationManager == null)
                {
                    notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                }
                notificationManager.Cancel(notificationId);
                if (itemid != string.Empty && itementity != string.Empty)
                {
                    FromBackgroundORTerminatedState = true;

                    // If ManifestInfo.LauncherIntent is null, no activity is started, but the
                    // notification has already been cancelled.
                    var startofCurrent = ManifestInfo.LauncherIntent;

                    if (startofCurrent != null)
                    {
                        startofCurrent.PutExtra("ItemId", itemid);
                        startofCurrent.PutExtra("ItemEntity", itementity);
                        startofCurrent.PutExtra("fromBackground", FromBackgroundORTerminatedState);
                        startofCurrent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                        this.StartActivity(startofCurrent);

                    }
                }
            }

            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Optionally marks the call as interacted, then silences the ringtone, leaves the
        /// foreground and cancels the given id. The deep link item is cleared for every action
        /// except NOTIFICAITON_TAPPED, where it is left as it is.
        /// </summary>
        private void Reject(int notificationId, bool IsInteracted = false)
        {
            try
            {
                if (IsInteracted)
                {
                    if (VideoCallManager.NotificationInteractionDict?.ContainsKey(notificationId) == true)
                    {
                        VideoCallManager.NotificationInteractionDict.FirstOrDefault(x => x.Key == notificationId).Value.Interaction = true;
                    }
                }
                if (mPlayer != null && mPlayer.IsPlaying)
                {
                    stopPlaying();
                }
                StopForeground(true);

                

                if (notificationManager == null)
                {
                    notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
                }
                notificationManager.Cancel(notificationId);

                if (action != VideoCallManager.NOTIFICAITON_TAPPED)
                {
                    MainApplicationBase.App.oDeepLinkItem = null;
                }
            }

            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Posts a plain ringing notification without actions under a local-time tick id, with the
        /// given intent as its content intent. It does not touch the ringtone, the foreground state
        /// or the dictionary.
        /// </summary>
        public void InvokeCallNotificationOnLockScreen(PendingIntent pendingIntent = null)
        {
            try
            {
                int id = (int)DateTime.Now.Ticks;

                NotificationManager manager = (NotificationManager)GetSystemService(Context.NotificationService);
                string contentTitle = null;


                NotificationCompat.Builder builder = new NotificationCompat.Builder(this, VideoCallManager.NOTIFICATION_CHANNEL_NAME);
                builder.SetContentTitle(contentTitle == null ? null : new Java.Lang.String(contentTitle));
                builder.SetSmallIcon(ManifestInfo.PushIconId);
                builder.SetContentText(new Java.Lang.String(Content));
                builder.SetContentIntent(pendingIntent);
                builder.SetAutoCancel(true);
                builder.SetDefaults(-1);
                builder.SetVibrate(new long[] { 0l, 100, 100, 100, 100, 100 });
                builder.SetPriority(2);
                builder.SetCategory("call");
                // SetOnlyAlertOnce stops later updates under the same id from sounding or
                // vibrating again.
                builder.SetOnlyAlertOnce(true);
                builder.SetSound(notificationsoundUri);

                manager.Notify(id, builder.Build());
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
