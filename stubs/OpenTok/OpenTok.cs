// Stand-in for the OpenTok Android SDK binding (namespace Com.Opentok.Android): a video session, the local
// publisher and the subscribers of streams, with the listeners the app sets. The stand-in reaches no server:
// Connect reports OnConnected, Publish gives the publisher its stream (OnStreamCreated) and Disconnect ends the
// published streams (OnStreamDestroyed) and reports OnDisconnected, each later on the main looper, as the SDK calls
// its listeners on the main thread once the server has answered. The sessions
// connected in this process under one session id meet, as on the OpenTok server: each is told of the others'
// streams (OnStreamReceived on connecting and when they publish, OnStreamDropped when they unpublish or leave).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Opentok.Android
{
    public class Session : Java.Lang.Object
    {
        public interface ISessionListener : IJavaObject, IJavaPeerable
        {
            void OnConnected(Session session);
            void OnDisconnected(Session session);
            void OnStreamReceived(Session session, Stream stream);
            void OnStreamDropped(Session session, Stream stream);
            void OnError(Session session, OpentokError opentokError);
        }

        readonly Context context;
        readonly string apiKey;
        ISessionListener sessionListener;
        readonly List<PublisherKit> publishers = new List<PublisherKit>();
        readonly List<SubscriberKit> subscribers = new List<SubscriberKit>();
        bool paused;

        // The connected clients of each session id ("the server").
        static readonly Dictionary<string, List<Session>> connected = new Dictionary<string, List<Session>>();

        List<Session> Others()
        {
            lock (connected)
                return connected.TryGetValue(SessionId ?? "", out var all) ? all.FindAll(s => s != this) : new List<Session>();
        }

        /// <summary>
        /// Stand-in only: the app's process ended (the launcher's Kill): its connections end with it, without
        /// callbacks to it; the clients left in the session see its streams dropped.
        /// </summary>
        // A listener call as the SDK makes it: on the main thread, after the call that caused it has returned.
        internal static void Later(Action callback) => new Handler(Looper.MainLooper).Post(callback);

        public static void ProcessEnded()
        {
            List<Session> all;
            lock (connected)
            {
                all = new List<Session>();
                foreach (var list in connected.Values) all.AddRange(list);
            }
            foreach (var session in all)
                session.sessionListener = null;
            foreach (var session in all)
                session.Disconnect();
        }

        public Session(Context context, string apiKey, string sessionId)
        {
            this.context = context;
            this.apiKey = apiKey;
            SessionId = sessionId;
        }

        public string SessionId { get; }

        /// <summary>This client's connection while connected, else null.</summary>
        public Connection Connection { get; private set; }

        public void SetSessionListener(ISessionListener listener)
        {
            sessionListener = listener;
        }

        public void Connect(string token)
        {
            if (Connection != null)
                return;
            if (string.IsNullOrEmpty(token))
            {
                Later(() => sessionListener?.OnError(this, new OpentokError(OpentokError.Domain.SessionErrorDomain, "Invalid token")));
                return;
            }
            Connection = new Connection(Guid.NewGuid().ToString());
            var others = Others();
            lock (connected)
            {
                if (!connected.TryGetValue(SessionId ?? "", out var all))
                    connected[SessionId ?? ""] = all = new List<Session>();
                all.Add(this);
            }
            Later(() => sessionListener?.OnConnected(this));
            foreach (var other in others)
                foreach (var publisher in other.publishers.ToArray())
                    if (publisher.Stream is Stream stream)
                        Later(() => sessionListener?.OnStreamReceived(this, stream));
        }

        public void Disconnect()
        {
            if (Connection == null)
                return;
            Connection = null;
            foreach (var subscriber in subscribers.ToArray())
                subscriber.Session = null;
            subscribers.Clear();
            foreach (var publisher in publishers.ToArray())
            {
                var stream = publisher.Stream;
                publisher.Stream = null;
                Later(() => publisher.Listener?.OnStreamDestroyed(publisher, stream));
                foreach (var other in Others())
                    Later(() => other.sessionListener?.OnStreamDropped(other, stream));
            }
            publishers.Clear();
            lock (connected)
                if (connected.TryGetValue(SessionId ?? "", out var all))
                    all.Remove(this);
            Later(() => sessionListener?.OnDisconnected(this));
        }

        public void Publish(PublisherKit publisher)
        {
            if (Connection == null)
            {
                Later(() => sessionListener?.OnError(this, new OpentokError(OpentokError.Domain.SessionErrorDomain, "Unable to publish: not connected")));
                return;
            }
            if (publishers.Contains(publisher))
                return;
            publishers.Add(publisher);
            var stream = publisher.Stream = new Stream(Guid.NewGuid().ToString(), Connection);
            Later(() => publisher.Listener?.OnStreamCreated(publisher, stream));
            foreach (var other in Others())
                Later(() => other.sessionListener?.OnStreamReceived(other, stream));
        }

        public void Subscribe(SubscriberKit subscriber)
        {
            if (Connection == null)
            {
                Later(() => sessionListener?.OnError(this, new OpentokError(OpentokError.Domain.SessionErrorDomain, "Unable to subscribe: not connected")));
                return;
            }
            if (subscribers.Contains(subscriber))
                return;
            subscribers.Add(subscriber);
            subscriber.Session = this;
        }

        /// <summary>Stops publishing: the publisher's stream ends (OnStreamDestroyed).</summary>
        public void Unpublish(PublisherKit publisher)
        {
            if (publisher == null || !publishers.Remove(publisher))
                return;
            var stream = publisher.Stream;
            publisher.Stream = null;
            Later(() => publisher.Listener?.OnStreamDestroyed(publisher, stream));
            foreach (var other in Others())
                Later(() => other.sessionListener?.OnStreamDropped(other, stream));
        }

        public void Unsubscribe(SubscriberKit subscriber)
        {
            if (subscriber == null || !subscribers.Remove(subscriber))
                return;
            subscriber.Session = null;
        }

        internal void Forget(SubscriberKit subscriber)
        {
            subscribers.Remove(subscriber);
        }

        public void OnPause()
        {
            paused = true;
        }

        public void OnResume()
        {
            paused = false;
        }
    }

    public class Connection : Java.Lang.Object
    {
        internal Connection(string connectionId)
        {
            ConnectionId = connectionId;
        }

        public string ConnectionId { get; }
    }

    public class Stream : Java.Lang.Object
    {
        internal Stream(string streamId, Connection connection)
        {
            StreamId = streamId;
            Connection = connection;
        }

        public string StreamId { get; }

        public Connection Connection { get; }
    }

    public class OpentokError : Java.Lang.Object
    {
        public enum Domain
        {
            SessionErrorDomain,
            PublisherErrorDomain,
            SubscriberErrorDomain
        }

        public OpentokError(Domain errorDomain, string message)
        {
            ErrorDomain = errorDomain;
            Message = message;
        }

        public Domain ErrorDomain { get; }

        public string Message { get; }
    }

    public abstract class BaseVideoRenderer : Java.Lang.Object
    {
        public const string StyleVideoScale = "STYLE_VIDEO_SCALE";
        public const string StyleVideoFill = "STYLE_VIDEO_FILL";
        public const string StyleVideoFit = "STYLE_VIDEO_FIT";
    }

    public class PublisherKit : Java.Lang.Object
    {
        public interface IPublisherListener : IJavaObject, IJavaPeerable
        {
            void OnStreamCreated(PublisherKit publisher, Stream stream);
            void OnStreamDestroyed(PublisherKit publisher, Stream stream);
            void OnError(PublisherKit publisher, OpentokError opentokError);
        }

        readonly Context context;
        readonly string name;
        readonly Dictionary<string, string> styles = new Dictionary<string, string>();
        View view;

        public PublisherKit(Context context, string name)
        {
            this.context = context;
            this.name = name;
        }

        public bool PublishAudio { get; set; } = true;

        public bool PublishVideo { get; set; } = true;

        public bool AudioFallbackEnabled { get; set; } = true;

        /// <summary>The stream this publisher sends while published, else null.</summary>
        public Stream Stream { get; internal set; }

        internal IPublisherListener Listener { get; private set; }

        /// <summary>The view that renders the camera preview.</summary>
        public View View
        {
            get { return view ?? (view = new FrameLayout(context)); }
        }

        public void SetPublisherListener(IPublisherListener listener)
        {
            Listener = listener;
        }

        /// <summary>Sets a renderer style, for example StyleVideoScale to StyleVideoFill.</summary>
        public void SetStyle(string key, string value)
        {
            styles[key] = value;
        }

        /// <summary>Frees the camera and the renderer; the publisher is not used again.</summary>
        public void Destroy()
        {
            Listener = null;
            view = null;
        }
    }

    public class Publisher : PublisherKit
    {
        int cameraIndex;

        public Publisher(Context context, string name) : base(context, name)
        {
        }

        /// <summary>Switches between the front and back camera.</summary>
        public void CycleCamera()
        {
            cameraIndex = (cameraIndex + 1) % 2;
        }
    }

    public class SubscriberKit : Java.Lang.Object
    {
        public interface IVideoListener : IJavaObject, IJavaPeerable
        {
            void OnVideoDataReceived(SubscriberKit subscriber);
            void OnVideoDisabled(SubscriberKit subscriber, string reason);
            void OnVideoEnabled(SubscriberKit subscriber, string reason);
            void OnVideoDisableWarning(SubscriberKit subscriber);
            void OnVideoDisableWarningLifted(SubscriberKit subscriber);
        }

        readonly Context context;
        readonly Dictionary<string, string> styles = new Dictionary<string, string>();
        IVideoListener videoListener;
        View view;

        public SubscriberKit(Context context, Stream stream)
        {
            this.context = context;
            Stream = stream;
        }

        public Stream Stream { get; }

        public bool SubscribeToVideo { get; set; } = true;

        internal Session Session { get; set; }

        /// <summary>The view that renders the subscribed video.</summary>
        public View View
        {
            get { return view ?? (view = new FrameLayout(context)); }
        }

        public void SetVideoListener(IVideoListener listener)
        {
            videoListener = listener;
        }

        public void SetStyle(string key, string value)
        {
            styles[key] = value;
        }

        /// <summary>Stops the subscription and frees the renderer.</summary>
        public void Destroy()
        {
            Session?.Forget(this);
            Session = null;
            videoListener = null;
            view = null;
        }
    }

    public class Subscriber : SubscriberKit
    {
        public Subscriber(Context context, Stream stream) : base(context, stream)
        {
        }
    }
}
