/*
 * Broadcast receiver that cancels the system notification whose id arrives in the intent's
 * "NotificationId" extra.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;


namespace Zaldazo.Droid.Core
{
    [BroadcastReceiver]
    public class NotificationDismissedReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // -1 is returned for a missing extra, so intents without an id cancel nothing.
            var notificationId = intent.GetIntExtra("NotificationId", -1);
            if (notificationId != -1)
            {
                var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;

                //cancel the notification
                notificationManager.Cancel(notificationId);
            }
        }
    }
}
