// Stand-in for the Firebase Messaging binding (namespace Firebase.Messaging): the service base class that
// receives push messages and tokens, and the received message.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }

        public virtual void OnDeletedMessages()
        {
        }

        public virtual void OnMessageSent(string msgId)
        {
        }

        public virtual void OnSendError(string msgId, Java.Lang.Exception exception)
        {
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        readonly Bundle bundle;
        IDictionary<string, string> data;
        Notification notification;

        /// <summary>A message from the extras of the push intent.</summary>
        public RemoteMessage(Bundle bundle)
        {
            this.bundle = bundle ?? new Bundle();
        }

        /// <summary>The data payload: every string extra except the ones Firebase itself adds.</summary>
        public IDictionary<string, string> Data
        {
            get
            {
                if (data == null)
                {
                    data = new Dictionary<string, string>();
                    foreach (var key in bundle.KeySet())
                    {
                        if (key.StartsWith("google.", StringComparison.Ordinal) || key.StartsWith("gcm.", StringComparison.Ordinal)
                            || key == "from" || key == "message_type" || key == "collapse_key")
                            continue;
                        var value = bundle.GetString(key);
                        if (value != null)
                            data[key] = value;
                    }
                }
                return data;
            }
        }

        /// <summary>The notification part of the message, or null when it carries data only.</summary>
        public Notification GetNotification()
        {
            if (notification == null && (bundle.GetString("gcm.notification.title") != null || bundle.GetString("gcm.notification.body") != null))
                notification = new Notification(bundle.GetString("gcm.notification.title"), bundle.GetString("gcm.notification.body"));
            return notification;
        }

        public class Notification : Java.Lang.Object
        {
            internal Notification(string title, string body)
            {
                Title = title;
                Body = body;
            }

            public string Title { get; }

            public string Body { get; }
        }
    }
}
