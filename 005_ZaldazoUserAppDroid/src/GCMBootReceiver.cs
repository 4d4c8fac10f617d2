/*
 * Listens for the device boot broadcast and passes that intent to
 * GCMIntentService.RunIntentInService, so push-message handling can start again after a restart
 * without the user opening the app.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;


namespace Zaldazo.UserApp.Droid
{
    [BroadcastReceiver(Enabled = true, Exported = true,
                       DirectBootAware = true,
                       Permission = "android.permission.RECEIVE_BOOT_COMPLETED",
                       Name = "com.cyrovo.zaldazo.userapp.droid.GCMBootReceiver")]
    [IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" }, Categories = new[] { Intent.CategoryDefault })]
    public class GCMBootReceiver : BroadcastReceiver
    {
        static string TAG = "GCMBootReceiver";

        public override void OnReceive(Context context, Intent intent)
        {
            Log.Info(TAG, "OnReceive() called");
            GCMIntentService.RunIntentInService(context, intent);
            // SdkInt 26 is Android 8.0, so a result is set only on older releases.
            if ((int)Build.VERSION.SdkInt < 26)
            {
                SetResult(Result.Ok, null, null);
            }
        }
    }
}
