/*
 * WorkManager worker that turns call-notification input data into a start command for
 * IncomingCallService. On versions below Oreo the constructor acquires a shared partial wake lock,
 * and DoWork's finally releases it. DoWork acts only when FromBroadcastIntent is true. It copies a
 * fixed set of keys from InputData into intent extras, chooses the service action from the
 * "Action" key and starts the service. It returns success after starting the service. It returns
 * failure when the flag is absent or an exception occurs, and after an exception it also cancels
 * all work tagged NOTIFICATION_TAG.
 */
using System;
using System.Text;
using Android.OS;
using Android.Content;
using Java.Lang;
using Android.Util;
using AndroidX.Work;
using AndroidX.Core.App;

namespace Zaldazo.Droid.Core.Modules.VideoCalls
{
    public class IncomingCallWorker : Worker
    {
        private static object LOCK = new object();
        private static string TAG = "IncomingCallWorker";
        /// <summary>
        /// Static and shared by all worker instances; created on first use below Oreo and never on
        /// later versions.
        /// </summary>
        private static PowerManager.WakeLock sWakeLock;

        /// <summary>
        /// WorkManager builds a new worker for each run, so the lock is acquired once per run and
        /// released in DoWork's finally.
        /// </summary>
        public IncomingCallWorker(Context context, WorkerParameters workerParams) : base(context, workerParams)

        {
            try
            {
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    lock (LOCK)
                    {
                        if (sWakeLock == null)
                        {
                            sWakeLock = PowerManager.FromContext(context).NewWakeLock(WakeLockFlags.Partial, "My WakeLock Tag");
                        }
                    }
                    sWakeLock.Acquire();
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        public override ListenableWorker.Result DoWork()
        {
            try
            {
                Log.Info(TAG, "DoWork() called");
                var context = ApplicationContext;
                bool fromBroadcastReceiver = false;

                // The default is false, so input without the flag skips all forwarding and ends in
                // the failure result at the bottom.
                if (InputData.GetBoolean("FromBroadcastIntent", fromBroadcastReceiver))
                {
                    string ItemId = InputData.GetString("ItemId");
                    string ItemEntity = InputData.GetString("ItemEntity");
                    string Content = InputData.GetString("Content");
                    // Both consultation IDs are read and forwarded as strings and compared as
                    // strings below, not as ints.
                    string openedConsultationId = InputData.GetString("openedConsultationId");
                    string consultationId = InputData.GetString("consultationId");
                    string CallerName = InputData.GetString("CallerName");
                    string SessionId = InputData.GetString("SessionId");
                    string Token = InputData.GetString("Token");
                    bool isOutgoingCall = InputData.GetBoolean("isOutgoingCall", false);
                    string CallerImg = InputData.GetString("CallerImg");
                    bool isVoiceCall = InputData.GetBoolean("IsVoiceCall", false);
                    string CallerInfo = InputData.GetString("CallerInfo");
                    bool fromBackgroundORTerminatedState = InputData.GetBoolean("FromBackgroundORTerminatedState", false);
                    string lockscreenConsultationId = InputData.GetString("consultationId");
                    string ReceiverId = InputData.GetString("ReceiverId");
                    // Defaults to 0 when the notification ID is missing.
                    var notificationId = InputData.GetInt(VideoCallManager.NotificationID, 0);
                    string _DismissNotification = InputData.GetString(VideoCallManager.DISMISS_NOTIFICATION);
                    // This key alone decides the service action; any extras the caller placed in
                    // Intent form are not involved.
                    var intentAction = InputData.GetString("Action");
                    var intentService = new Intent(ApplicationContext, typeof(IncomingCallService));

                    intentService.PutExtra("ItemId", ItemId);
                    intentService.PutExtra("ItemEntity", ItemEntity);
                    intentService.PutExtra("Content", Content);
                    intentService.PutExtra("openedConsultationId", openedConsultationId);
                    intentService.PutExtra("consultationId", consultationId);
                    intentService.PutExtra("CallerName", CallerName);
                    intentService.PutExtra("SessionId", SessionId);
                    intentService.PutExtra("Token", Token);
                    intentService.PutExtra("isOutgoingCall", isOutgoingCall);
                    intentService.PutExtra("CallerImg", CallerImg);
                    intentService.PutExtra("IsVoiceCall", isVoiceCall);
                    intentService.PutExtra("CallerInfo", CallerInfo);
                    intentService.PutExtra("consultationId", consultationId);
                    intentService.PutExtra("ReceiverId", ReceiverId);
                    intentService.PutExtra("FromBackgroundORTerminatedState", fromBackgroundORTerminatedState);
                    intentService.PutExtra(VideoCallManager.NotificationID, notificationId);
                    intentService.PutExtra(VideoCallManager.DISMISS_NOTIFICATION, _DismissNotification);



                    // Explicit actions are checked first. Only when none match does the
                    // consultation comparison decide between the two incoming-call actions.
                    if (intentAction == VideoCallManager.NOTIFICAITON_TAPPED)
                    {
                        intentService.SetAction(VideoCallManager.NOTIFICAITON_TAPPED);
                    }
                    else if (intentAction == VideoCallManager.MISSED_CALL_NOTIFICATION)
                    {
                        intentService.SetAction(VideoCallManager.MISSED_CALL_NOTIFICATION);
                    }
                    else if (intentAction == VideoCallManager.LOCKSCREEN_CALL_NOTIFICATION)
                    {
                        intentService.PutExtra("consultationId", lockscreenConsultationId);
                        intentService.SetAction(VideoCallManager.LOCKSCREEN_CALL_NOTIFICATION);
                    }
                    else if (intentAction == VideoCallManager.ACTION_ACCEPT)
                    {
                        intentService.SetAction(VideoCallManager.ACTION_ACCEPT);
                    }
                    else if (!string.IsNullOrEmpty(openedConsultationId) && openedConsultationId != consultationId)
                    {
                        intentService.SetAction(VideoCallManager.ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION);
                    }
                    else
                    {
                        intentService.SetAction(VideoCallManager.ACTION_INCOMING_CALL);
                    }
                    ApplicationContext.StartService(intentService);

                    // The finally still runs after this return, so the wake lock is released on
                    // success too.
                    return Result.InvokeSuccess();
                }

            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                // Cancels every job carrying the notification tag, not just this one, so queued
                // call-notification work stops after a failure.
                WorkManager.GetInstance(ApplicationContext)?.CancelAllWorkByTag(VideoCallManager.NOTIFICATION_TAG);
                return Result.InvokeFailure();
            }
            finally
            {
                // Matches the constructor's condition, so the release only runs where a lock may
                // have been taken.
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    lock (LOCK)
                    {
                        if (sWakeLock != null && sWakeLock.IsHeld)
                        {
                            sWakeLock.Release();
                        }
                    }
                }
            }

            // Reached only when FromBroadcastIntent is false or missing; WorkManager then records
            // the run as failed.
            return Result.InvokeFailure();
        }
    }
}
