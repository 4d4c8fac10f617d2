// Stand-in for Android: AndroidX.LocalBroadcastManager.Content (LocalBroadcastManager): receivers registered with
// it get the in-app broadcasts whose action their filter names; SendBroadcast delivers on the main looper's queue,
// SendBroadcastSync at once.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace AndroidX.LocalBroadcastManager.Content
{
    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        private static LocalBroadcastManager instance;
        private readonly Context appContext;
        private readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();

        private LocalBroadcastManager(Context context) { appContext = context; }

        public static LocalBroadcastManager GetInstance(Context context) => instance ??= new LocalBroadcastManager(context?.ApplicationContext ?? context);

        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { lock (receivers) receivers.Add((receiver, filter)); }
        public void UnregisterReceiver(BroadcastReceiver receiver) { lock (receivers) receivers.RemoveAll(r => r.receiver == receiver); }

        private List<BroadcastReceiver> Matching(Intent intent)
        {
            // Only the action is compared here; the real LocalBroadcastManager matches the whole
            // filter, including data type, scheme and categories.
            lock (receivers) return receivers.Where(r => r.filter.HasAction(intent.Action)).Select(r => r.receiver).ToList();
        }

        public bool SendBroadcast(Intent intent)
        {
            var targets = Matching(intent);
            if (targets.Count == 0) return false;
            new Handler(Looper.MainLooper).Post(() => { foreach (var r in targets) r.OnReceive(appContext, intent); });
            return true;
        }

        public void SendBroadcastSync(Intent intent)
        {
            foreach (var r in Matching(intent)) r.OnReceive(appContext, intent);
        }
    }
}
