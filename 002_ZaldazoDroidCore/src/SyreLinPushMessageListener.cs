/*
 * Registered by SyreLinDelegate.IntializeSdk as the SDK's push message listener. Each override
 * forwards its arguments unchanged to the base implementation and returns its result. Notification
 * display decisions, receipt, clicks, clearing and custom actions therefore all behave as in the
 * base PushMessageListener, and changes to push handling belong in these overrides.
 */
using Android.Content;
using Android.OS;
using Com.Syrelin.Pushbase.Push;
using Android.App;

namespace Zaldazo.Droid.Core
{
    public class SyreLinPushMessageListener : PushMessageListener
    {
        public SyreLinPushMessageListener()
        {
        }

        public override bool IsNotificationRequired(Context context, Bundle payload)
        {
            return base.IsNotificationRequired(context, payload);
        }

        public override void OnNotificationReceived(Context context, Bundle payload)
        {
            base.OnNotificationReceived(context, payload);
        }

        public override void OnNotificationClick(Activity activity, Bundle payload)
        {
            base.OnNotificationClick(activity, payload);
        }

        public override void OnNotificationCleared(Context context, Bundle payload)
        {
            base.OnNotificationCleared(context, payload);
        }

        public override void HandleCustomAction(Context context, string payload)
        {
            base.HandleCustomAction(context, payload);
        }
    }
}
