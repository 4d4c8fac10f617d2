// Stand-in for the Twilio Client Android SDK binding (namespace TwilioClient.Android): SDK start-up, the device
// that places and receives calls, and the call connection, with the listeners the app sets. The stand-in reaches
// no Twilio server: a device made from a token is ready at once, an outgoing connection reports
// OnConnecting/OnConnected to its listener, and Disconnect reports OnDisconnected, each on the calling thread.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
    public class Twilio : Java.Lang.Object
    {
        public interface IInitListener : IJavaObject, IJavaPeerable
        {
            void OnInitialized();
            void OnError(Java.Lang.Exception exception);
        }

        static readonly List<Device> devices = new List<Device>();

        public static bool IsInitialized { get; private set; }

        /// <summary>Starts the SDK and reports OnInitialized (or OnError when it is already started).</summary>
        public static void Initialize(Context context, IInitListener listener)
        {
            if (context == null)
                throw new ArgumentException("Context cannot be null");
            if (IsInitialized)
            {
                listener?.OnError(new Java.Lang.Exception("Twilio.initialize() already called"));
                return;
            }
            IsInitialized = true;
            // OnInitialized runs here before Initialize returns; the Twilio SDK calls it later,
            // once its asynchronous start-up has finished.
            listener?.OnInitialized();
        }

        public static Device CreateDevice(string capabilityToken, IDeviceListener listener)
        {
            if (!IsInitialized)
                throw new InvalidOperationException("Twilio.initialize() must be called first");
            var device = new Device(capabilityToken, listener);
            devices.Add(device);
            return device;
        }

        /// <summary>Ends every call, releases every device and stops the SDK.</summary>
        public static void Shutdown()
        {
            foreach (var device in devices.ToArray())
                device.Release();
            devices.Clear();
            IsInitialized = false;
        }

        internal static void Forget(Device device)
        {
            devices.Remove(device);
        }
    }

    public class Device : Java.Lang.Object
    {
        public enum State
        {
            Ready,
            Offline,
            Busy
        }

        readonly string capabilityToken;
        IDeviceListener deviceListener;
        PendingIntent incomingIntent;
        State state;
        readonly List<Connection> connections = new List<Connection>();

        internal Device(string capabilityToken, IDeviceListener listener)
        {
            this.capabilityToken = capabilityToken;
            // Any non-empty token counts as valid and makes the device Ready at once; the Twilio
            // SDK checks the capability token and reports a rejected one through
            // OnStopListeningWithError.
            state = string.IsNullOrEmpty(capabilityToken) ? State.Offline : State.Ready;
            SetDeviceListener(listener);
        }

        public State GetState()
        {
            if (state == State.Ready && connections.Exists(c => c.State != ConnectionState.Disconnected))
                return State.Busy;
            return state;
        }

        /// <summary>Sets the listener; a ready device reports OnStartListening to it.</summary>
        public void SetDeviceListener(IDeviceListener listener)
        {
            deviceListener = listener;
            if (deviceListener != null && state == State.Ready)
                deviceListener.OnStartListening(this);
        }

        /// <summary>The intent sent when a call comes in.</summary>
        public void SetIncomingIntent(PendingIntent intent)
        {
            // The intent is only stored: this stub never receives calls, so it is never sent,
            // whereas the Twilio SDK sends it when an incoming call arrives.
            incomingIntent = intent;
        }

        /// <summary>Places an outgoing call with the given parameters; null when the device is offline.</summary>
        public IConnection Connect(IDictionary<string, string> parameters, IConnectionListener listener)
        {
            if (state == State.Offline)
                return null;
            var connection = new Connection(new Dictionary<string, string>(parameters ?? new Dictionary<string, string>()), false);
            connections.Add(connection);
            connection.StartOutgoing();
            connection.SetConnectionListener(listener);
            return connection;
        }

        public void DisconnectAll()
        {
            foreach (var connection in connections.ToArray())
                connection.Disconnect();
            connections.Clear();
        }

        internal void Release()
        {
            if (state == State.Offline)
                return;
            DisconnectAll();
            state = State.Offline;
            deviceListener?.OnStopListening(this);
            Twilio.Forget(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Release();
            base.Dispose(disposing);
        }
    }

    public interface IDeviceListener : IJavaObject, IJavaPeerable
    {
        void OnStartListening(Device device);
        void OnStopListening(Device device);
        void OnStopListeningWithError(Device device, int errorCode, string errorMessage);
        /// <summary>
        /// This stub never calls ReceivePresenceEvents or OnPresenceChanged, while the Twilio SDK
        /// uses them to report presence changes of other clients.
        /// </summary>
        bool ReceivePresenceEvents(Device device);
        void OnPresenceChanged(Device device, PresenceEvent presenceEvent);
    }

    public class PresenceEvent : Java.Lang.Object
    {
        internal PresenceEvent(string name, bool isAvailable)
        {
            Name = name;
            IsAvailable = isAvailable;
        }

        public string Name { get; }

        public bool IsAvailable { get; }
    }

    public enum ConnectionState
    {
        Pending,
        Connecting,
        Connected,
        Disconnected
    }

    public interface IConnection : IJavaObject, IJavaPeerable
    {
        ConnectionState State { get; }
        bool Muted { get; set; }
        IDictionary<string, string> Parameters { get; }
        bool IsIncoming { get; }
        void Accept();
        void Ignore();
        void Reject();
        void Disconnect();
        void SetConnectionListener(IConnectionListener listener);
    }

    public interface IConnectionListener : IJavaObject, IJavaPeerable
    {
        void OnConnecting(IConnection connection);
        void OnConnected(IConnection connection);
        void OnDisconnected(IConnection connection);
        void OnDisconnectedWithError(IConnection connection, int errorCode, string errorMessage);
    }

    sealed class Connection : Java.Lang.Object, IConnection
    {
        IConnectionListener listener;
        bool reportedConnecting;

        internal Connection(IDictionary<string, string> parameters, bool isIncoming)
        {
            Parameters = parameters;
            IsIncoming = isIncoming;
            State = ConnectionState.Pending;
        }

        public ConnectionState State { get; private set; }

        /// <summary>
        /// Muted is only a stored flag here; in the Twilio SDK, setting it silences the microphone
        /// on the call.
        /// </summary>
        public bool Muted { get; set; }

        public IDictionary<string, string> Parameters { get; }

        public bool IsIncoming { get; }

        internal void StartOutgoing()
        {
            State = ConnectionState.Connecting;
        }

        /// <summary>Sets the listener; a connection still connecting then reports OnConnecting and OnConnected.</summary>
        public void SetConnectionListener(IConnectionListener listener)
        {
            this.listener = listener;
            if (listener != null && State == ConnectionState.Connecting)
                Establish();
        }

        public void Accept()
        {
            if (!IsIncoming || State != ConnectionState.Pending)
                return;
            State = ConnectionState.Connecting;
            if (listener != null)
                Establish();
        }

        public void Ignore()
        {
            if (IsIncoming && State == ConnectionState.Pending)
                Close();
        }

        public void Reject()
        {
            if (IsIncoming && State == ConnectionState.Pending)
                Close();
        }

        public void Disconnect()
        {
            if (State != ConnectionState.Disconnected)
                Close();
        }

        void Establish()
        {
            if (!reportedConnecting)
            {
                reportedConnecting = true;
                listener.OnConnecting(this);
            }
            if (State != ConnectionState.Connecting)
                return;
            State = ConnectionState.Connected;
            listener.OnConnected(this);
        }

        void Close()
        {
            State = ConnectionState.Disconnected;
            listener?.OnDisconnected(this);
        }
    }
}
