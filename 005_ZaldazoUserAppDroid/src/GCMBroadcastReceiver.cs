/*
 * Receives Google Cloud Messaging broadcasts for this app's package and forwards each intent to
 * GCMIntentService.RunIntentInService. These broadcasts are incoming messages, registration
 * results and retry signals. The boot receiver forwards its intent the same way.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using LorviRel;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// The receiver's Permission means a broadcaster must hold the GCM SEND permission before these
    /// intents reach it.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new[] { "com.cyrovo.zaldazo.userapp.droid" })]
    [IntentFilter(new[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new[] { "com.cyrovo.zaldazo.userapp.droid" })]
    [IntentFilter(new[] { "com.google.android.gcm.intent.RETRY" }, Categories = new[] { "com.cyrovo.zaldazo.userapp.droid" })]
    public class GCMBroadcastReceiver : BroadcastReceiver
    {
        private const string TAG = "GCMBroadcastReceiver";

        public override void OnReceive(Context context, Intent intent)
        {
            Log.Info (TAG, "OnReceive() called");

            GCMIntentService.RunIntentInService (context, intent);
            // As in the boot receiver, the result is set only below API 26 (Android 8.0).
            if ((int)Build.VERSION.SdkInt < 26) {
                SetResult (Result.Ok, null, null);
            }
        }
    }
}
