/*
 * Hands device push registration to a background job: a static entry point queues work on this
 * JobIntentService, and the handler fetches an instance ID token for the sender ID, saves it to
 * app preferences, then registers any non-empty token with SNS. Both methods log and swallow
 * exceptions.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Android.Gms.Iid;
using Android.Util;

namespace Zaldazo.Droid.Core {
/// <summary>
/// The BIND_JOB_SERVICE permission lets the system job scheduler bind this service; Exported =
/// false keeps other apps from starting it.
/// </summary>
[Service(Exported = false, Permission = "android.permission.BIND_JOB_SERVICE")]
    public class AndroidPieGCMRegistrationIntentService : JobIntentService {
        static string TAG = "RegistrationIntentService";
        public static string GCMSenderId = "YOUR_GCM_SENDER_ID";

        public static void RunIntentInService(Context context) {
            try {
                Log.Info(TAG, "AndroidPieGCMRegistrationIntentService() called");
                Intent intent = new Intent();
                intent.SetClass(context, typeof(AndroidPieGCMRegistrationIntentService));
                Java.Lang.Class clz = Java.Lang.Class.FromType(typeof(AndroidPieGCMRegistrationIntentService));
                ComponentName cn = new ComponentName(context, clz);
                // Work enqueued for this service must always reuse this same job ID.
                JobIntentService.EnqueueWork(context, cn, 121441231, intent);
            } catch(Exception ex) {
                Logger.LogException(ex, null);
            }
        }

        /// <summary>
        /// Runs on a background thread and blocks until the registration call completes, so the
        /// job is not marked finished early.
        /// </summary>
        protected override void OnHandleWork(Intent p0) {
            try
            {
                var token = InstanceID.GetInstance(this).GetToken(AndroidPieGCMRegistrationIntentService.GCMSenderId, "GCM", null);
                // The token is saved before the emptiness check, so a null or empty result
                // overwrites any stored value.
                AppPreferencesHelper.Put("DeviceToken", token);

                if (!string.IsNullOrEmpty(token)) {
                    // GetResult rethrows the task's original exception, so the catch below
                    // receives it unwrapped.
                    AmazonSNSHelper.RegisterTokenWithSNS(token, PushTokenType.DeviceToken, MainApplicationBase.App.SNSPlatformApplicationArn, null, MainApplicationBase.App.PushNotificationChannels).GetAwaiter().GetResult();
                }
            } catch(Exception ex) {
                // A failed lookup or registration is only logged; nothing re-enqueues the work.
                Logger.LogException(ex, null);
            }
        }
}
}
