/*
 * Takes legacy cloud messaging broadcasts for registration and for received messages, and queues
 * them as JobIntentService work. Below API level O it also holds a static partial wake lock from
 * the moment work is queued until it has been handled. RunIntentInService queues the intent.
 * OnHandleWork then picks a handler by the intent action: HandleRegistration stores the token and
 * registers it with SNS, and HandleMessage pulls out the text and an optional JSON payload and
 * raises a push event on MainApplicationBase. LOCK guards sWakeLock across both paths, and each
 * method catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Systems;
using Android.Util;
using AndroidX.Core.App;
using ServiceStack.Text;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Not exported, and the BIND_JOB_SERVICE permission lets the job scheduler bind it on Android
    /// O and later.
    /// </summary>
    [Service(Exported = false, Permission = "android.permission.BIND_JOB_SERVICE")]
    public class GCMIntentService : JobIntentService
    {
        /// <summary>
        /// Guards the lazy creation and the release of sWakeLock, which the static enqueue path and
        /// every worker instance share.
        /// </summary>
        static object LOCK = new object();
        static string TAG = "GCMIntentService";
        /// <summary>
        /// Created once and then reused, and only touched below API level O; each enqueue acquires
        /// it once and each handled work item releases it once.
        /// </summary>
        static PowerManager.WakeLock sWakeLock;

        public static void RunIntentInService(Context context, Intent intent)
        {
            try
            {
                Log.Info(TAG, "RunIntentInService() called");

                // Below O the lock is acquired here and released in the finally block of
                // OnHandleWork, so the device stays awake between the broadcast and the work
                // running.
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    lock (LOCK)
                    {
                        if (sWakeLock == null)
                        {
                            // This is called from BroadcastReceiver, there is no init.
                            var pm = PowerManager.FromContext(context);

                            sWakeLock = pm.NewWakeLock(
                                WakeLockFlags.Partial, "My WakeLock Tag");
                        }
                    }

                    // Acquired outside the lock, and each call adds one reference.
                    sWakeLock.Acquire();
                }

                // Points the incoming broadcast intent at this service so that it becomes the work
                // item.
                intent.SetClass(context, typeof(GCMIntentService));

                // Schedule a job
                var javaClass = Java.Lang.Class.FromType(typeof(GCMIntentService));
                var componentName = new ComponentName(context, javaClass);

                // JobIntentService requires every enqueue for one service class to use the same
                // job ID.
                JobIntentService.EnqueueWork(context, componentName, 321231, intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnHandleWork(Intent intent)
        {
            try
            {
                Log.Info(TAG, "OnHandleWork() called");

                var context = ApplicationContext;

                // Holds the intent action, not its extras.
                var extras = intent.Action;


                // A null action throws here and is only logged, but the finally block still
                // releases the wake lock; any other action is ignored.
                if (extras.Equals("com.google.android.c2dm.intent.REGISTRATION"))
                {
                    HandleRegistration(intent);
                }
                else if (extras.Equals("com.google.android.c2dm.intent.RECEIVE"))
                {
                    HandleMessage(intent);
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally 
            { 
                // Uses the same SDK check as the acquire side, so Release runs only on versions
                // where Acquire ran.
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    // Release the power lock, so phone can get back to sleep.
                    // The lock is reference counted by default, so multiple 
                    // Notifications should not cause the lock to be 
                    // released prematurely.
                    try
                    {
                        lock (LOCK)
                        {
                            if (sWakeLock != null)
                                sWakeLock.Release();
                        }


                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }


                }
            }
        }

        /// <summary>
        /// Blocks until the token is registered, so the job and the wake lock outlive the work.
        /// </summary>
        void HandleRegistration(Intent intent)
        {
            try
            {
                Log.Info(TAG, "HandleRegistration() called");

                string registrationId = intent.GetStringExtra("registration_id");
                string error = intent.GetStringExtra("error");
                string unregistration = intent.GetStringExtra("unregistered");

                // Stored before the error check, so a failed registration still stores whatever
                // registration_id held, possibly null.
                AppPreferencesHelper.Put("DeviceToken", registrationId);

                if (string.IsNullOrEmpty(error))
                {
                    // Task.Run followed by GetResult blocks this worker thread, and an exception
                    // from the SNS registration surfaces here and is logged below.
                    System.Threading.Tasks.Task.Run(() => AmazonSNSHelper.RegisterTokenWithSNS(
                            registrationId, PushTokenType.DeviceToken,
                            MainApplicationBase.App.SNSPlatformApplicationArn, null,
                            MainApplicationBase.App.PushNotificationChannels)).GetAwaiter().GetResult();
                }
                else
                {
                    // Throwing sends the error text to the shared catch, which logs it.
                    throw new Exception(error);
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void HandleMessage(Intent intent)
        {
            try
            {
                Log.Info(TAG, "HandleMessage() called");

                #region Extract Message
                // The text is chosen by priority: message, then mp_message, then default; for
                // example, an empty message and an mp_message of "Hi" gives "Hi".
                string msg = string.Empty;
                Bundle extras = intent.Extras;
                if (!string.IsNullOrEmpty(extras.GetString("message")))
                {
                    msg = extras.GetString("message");
                }
                else if (!string.IsNullOrEmpty(extras.GetString("mp_message")))
                {
                    msg = extras.GetString("mp_message");
                }
                else
                {
                    msg = extras.GetString("default");
                }
                #endregion

                #region Extract Custom Payload
                // Stays null when the extras have no customPayLoad key.
                Dictionary<string, object> pushData = null;
                if (extras.ContainsKey("customPayLoad"))
                {
                    pushData = JsonSerializer.DeserializeFromString<Dictionary<string, object>>(extras.GetString("customPayLoad"));
                }
                #endregion

                Log.Info("Messages", "message received = " + msg);

                // Subscribers receive the text and the payload dictionary, which may be null.
                MainApplicationBase.RaisePushNotificationReceivedEvent(new PushNotificationEventArgs(msg, pushData));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
