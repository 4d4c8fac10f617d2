/*
 * Receives the broadcast the share chooser sends once a target app is picked. It reads the chosen
 * component and raises the static MyCallbackEvent with that app's package name. A missing
 * component throws, and the exception is logged, so no event is raised.
 */
using System;
using Android.App;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [IntentFilter(new[] { Intent.ActionSend })]

    public class SharePostIntentReciever : BroadcastReceiver
    {
        public delegate void MyCallbackDelegate(string data);
        public static event MyCallbackDelegate MyCallbackEvent;

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                var TargetApp = intent?.GetParcelableExtra(Intent.ExtraChosenComponent) as ComponentName;

                string appName = TargetApp.PackageName;

                MyCallbackEvent?.Invoke(appName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
