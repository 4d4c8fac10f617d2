/*
 * Queues an incoming-call intent as JobIntentService work. When the work runs, it re-issues the
 * intent to IncomingCallService with an action chosen from the intent. RunIntentInService acquires
 * a shared partial wake lock on versions below Oreo, retargets the intent at this service and
 * enqueues it. OnHandleWork copies the extras to a new intent and picks NOTIFICAITON_TAPPED,
 * ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION or ACTION_INCOMING_CALL. It then starts the service
 * and releases the wake lock in its finally block. The static LOCK guards the wake lock's creation
 * and release.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using AndroidX.Core.App;
using Java.Lang;

namespace Zaldazo.Droid.Core.Modules.VideoCalls
{
    public class IncomingCallJobIntentService : JobIntentService
    {
        private static object LOCK = new object();
        private static string TAG = "IncomingCallJobIntentService";
        /// <summary>
        /// Created once and shared by every enqueue; it stays null on Oreo and later.
        /// </summary>
        private static PowerManager.WakeLock sWakeLock;
        private static string ItemId = string.Empty;
        private static string ItemEntity;
        private static string Content;
        private static string CallerName = string.Empty;
        private static string notificationTapped;
        private static int openedConsultationId = 0;
        private static int consultationId;

        /// <summary>
        /// Stores the extras in static fields before enqueueing; OnHandleWork reads the values
        /// from the intent it is handed.
        /// </summary>
        public static void RunIntentInService(Context context, Intent intent)
        {
            try
            {
                Log.Info(TAG, "RunIntentInService() called");
                ItemId = intent.GetStringExtra("ItemId");
                ItemEntity = intent.GetStringExtra("ItemEntity");
                Content = intent.GetStringExtra("Content");
                // Missing int extras default to 0, so an intent carrying neither ID compares as
                // equal later on.
                openedConsultationId = intent.GetIntExtra("openedConsultationId", 0);
                consultationId = intent.GetIntExtra("consultationId", 0);
                CallerName = intent.GetStringExtra("CallerName");
                notificationTapped = intent.GetStringExtra(VideoCallManager.NOTIFICAITON_TAPPED);
                var intentAction = intent.Action;

                System.Console.WriteLine("RunIntentInService - ItemID" + ItemId);

                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    lock (LOCK)
                    {
                        if (sWakeLock == null)
                        {
                            sWakeLock = PowerManager.FromContext(context).NewWakeLock(WakeLockFlags.Partial, "My WakeLock Tag");
                        }
                    }
                    // Wake locks are reference-counted by default, so each Acquire here pairs with
                    // one Release in OnHandleWork's finally.
                    sWakeLock.Acquire();
                }
                // SetClass retargets the same intent object, so its action and extras reach
                // OnHandleWork unchanged.
                intent.SetClass(context, typeof(IncomingCallJobIntentService));
                ComponentName comp = new ComponentName(context, Class.FromType(typeof(IncomingCallJobIntentService)));
                // JobIntentService requires the same job ID for all work enqueued to one service
                // class, hence the fixed number.
                EnqueueWork(context, comp, 321231, intent);
            }
            catch (System.Exception ex)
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
                var intentAction = intent.Action;
                // Intents with a null action are dropped without starting the service, though the
                // wake lock is still released.
                if (intentAction != null)
                {

                    var intentService = new Intent(ApplicationContext, typeof(IncomingCallService));
                    intentService.PutExtra("ItemId", intent.GetStringExtra("ItemId"));
                    intentService.PutExtra("ItemEntity", intent.GetStringExtra("ItemEntity"));
                    intentService.PutExtra("Content", intent.GetStringExtra("Content"));
                    intentService.PutExtra("openedConsultationId", intent.GetIntExtra("openedConsultationId", 0));
                    intentService.PutExtra("consultationId", intent.GetIntExtra("consultationId", 0));
                    intentService.PutExtra("CallerName", intent.GetStringExtra("CallerName"));

                    // A tapped notification takes priority over the consultation comparison.
                    if (intentAction == VideoCallManager.NOTIFICAITON_TAPPED)
                    {
                        intentService.SetAction(VideoCallManager.NOTIFICAITON_TAPPED);

                    }
                    else if (intent.GetIntExtra("openedConsultationId", 0) != intent.GetIntExtra("consultationId", 0))
                    {
                        intentService.SetAction(VideoCallManager.ACTION_INCOMING_CALL_DIFFERENT_CONSULTATION);
                    }
                    else
                    {
                        intentService.SetAction(VideoCallManager.ACTION_INCOMING_CALL);
                    }
                    ApplicationContext.StartService(intentService);
                }


            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
            finally
            {
                lock (LOCK)
                {
                    // The IsHeld check avoids releasing a lock that is not held, which would
                    // throw. On Oreo and later sWakeLock is null, so nothing happens.
                    if (sWakeLock != null && sWakeLock.IsHeld)
                    {
                        sWakeLock.Release();
                    }
                }
            }

        }
    }
}
