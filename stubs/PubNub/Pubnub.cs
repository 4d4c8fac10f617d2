// Stand-in for the PubNub C# SDK 3.x (PubNubMessaging.Core.Pubnub). The PubNub network cannot be
// reached here, so channels live in this process: Publish hands the message to every subscriber of
// the channel in this process and keeps it in the channel's history, DetailedHistory reads that
// history back. Callbacks get the list shapes of the 3.x SDK:
//   subscribe message  [message, timetoken, channel]
//   publish result     [1, "Sent", timetoken, channel]
//   history page       [[messages...], first timetoken, last timetoken, channel]
//   connect            [1, "Connected", channel]
//   disconnect         [0, "Unsubscribed from <channel>", channel]
// Messages travel as JSON (Newtonsoft), as they do over the wire; the publish, secret and cipher
// keys, SSL and the proxy have nothing to act on in-process.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PubNubMessaging.Core
{
    public enum PushTypeService
    {
        None,
        MPNS,
        WNS,
        GCM,
        APNS
    }

    public class Pubnub
    {
        sealed class Subscription
        {
            public Pubnub Owner;
            public Action<object> UserCallback;
            public Action<PubnubClientError> ErrorCallback;
        }

        sealed class ChannelState
        {
            public readonly List<Subscription> Subscribers = new List<Subscription>();
            public readonly List<KeyValuePair<long, string>> History = new List<KeyValuePair<long, string>>();
            public readonly List<KeyValuePair<PushTypeService, string>> PushDevices = new List<KeyValuePair<PushTypeService, string>>();
        }

        static readonly object sync = new object();
        static readonly Dictionary<string, ChannelState> channels = new Dictionary<string, ChannelState>();
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        static long lastTimetoken;

        readonly string subscribeKey;

        public Pubnub(string publishKey, string subscribeKey, string secretKey, string cipherKey, bool sslOn)
        {
            // Channels are kept apart by subscribe key; the other keys have nothing to sign or
            // encrypt in-process. The app's two placeholder spellings of its one account's key
            // (002's PUBNUB_SUBSCRIBE_KEY, 004's <PUBNUB_SUBSCRIBE_KEY>) are the same key.
            this.subscribeKey = (subscribeKey ?? "").Trim('<', '>');
            SessionUUID = Guid.NewGuid().ToString();
        }

        public string SessionUUID { get; set; }
        public PubnubProxy Proxy { get; set; }
        public int NetworkCheckMaxRetries { get; set; }
        public int NetworkCheckRetryInterval { get; set; }
        public bool EnableResumeOnReconnect { get; set; }

        /// <summary>
        /// A timetoken counts 100-nanosecond units since the Unix epoch.
        /// </summary>
        public static DateTime TranslatePubnubUnixNanoSecondsToDateTime(long unixNanoSecondTime)
        {
            return epoch.AddTicks(unixNanoSecondTime);
        }

        public bool Publish(string channel, object message, Action<object> userCallback, Action<PubnubClientError> errorCallback)
        {
            return Publish(channel, message, true, userCallback, errorCallback);
        }

        public bool Publish(string channel, object message, bool storeInHistory, Action<object> userCallback, Action<PubnubClientError> errorCallback)
        {
            CheckChannel(channel);
            if (message == null)
            {
                throw new ArgumentException("Missing Message");
            }
            if (userCallback == null)
            {
                throw new ArgumentException("Missing userCallback");
            }
            if (errorCallback == null)
            {
                throw new ArgumentException("Missing errorCallback");
            }

            string json = JsonConvert.SerializeObject(message);
            long timetoken;
            List<Subscription> receivers;
            lock (sync)
            {
                var state = GetChannel(channel);
                timetoken = NextTimetoken();
                if (storeInHistory)
                {
                    state.History.Add(new KeyValuePair<long, string>(timetoken, json));
                }
                receivers = state.Subscribers.ToList();
            }

            foreach (var receiver in receivers)
            {
                try
                {
                    receiver.UserCallback(new List<object> { JToken.Parse(json), timetoken.ToString(), channel });
                }
                catch (Exception ex)
                {
                    // A subscriber failing on a message is its own error, not the publisher's.
                    receiver.ErrorCallback?.Invoke(new PubnubClientError(0, PubnubErrorSeverity.Warn, true, ex.Message, ex,
                        PubnubMessageSource.Client, null, null, "Subscriber callback failed", channel));
                }
            }

            userCallback(new List<object> { 1, "Sent", timetoken.ToString(), channel });
            return true;
        }

        public void Subscribe(string channel, Action<object> userCallback, Action<object> connectCallback, Action<PubnubClientError> errorCallback)
        {
            CheckChannel(channel);
            if (userCallback == null)
            {
                throw new ArgumentException("Missing userCallback");
            }
            if (connectCallback == null)
            {
                throw new ArgumentException("Missing connectCallback");
            }
            if (errorCallback == null)
            {
                throw new ArgumentException("Missing errorCallback");
            }

            lock (sync)
            {
                var state = GetChannel(channel);
                // One subscription a client and channel: subscribing again takes the new callbacks.
                state.Subscribers.RemoveAll(s => s.Owner == this);
                state.Subscribers.Add(new Subscription { Owner = this, UserCallback = userCallback, ErrorCallback = errorCallback });
            }
            connectCallback(new List<object> { 1, "Connected", channel });
        }

        public void Unsubscribe(string channel, Action<object> userCallback, Action<object> connectCallback, Action<object> disconnectCallback, Action<PubnubClientError> errorCallback)
        {
            CheckChannel(channel);
            int removed;
            lock (sync)
            {
                removed = GetChannel(channel).Subscribers.RemoveAll(s => s.Owner == this);
            }
            if (removed > 0 && disconnectCallback != null)
            {
                disconnectCallback(new List<object> { 0, "Unsubscribed from " + channel, channel });
            }
        }

        /// <summary>
        /// Both bounds given: messages from end (inclusive) to start (exclusive), the newest count
        /// of them. Only start: messages older than start, or newer with reverse. -1 means no
        /// bound. The page lists messages oldest first.
        /// </summary>
        public bool DetailedHistory(string channel, long start, long end, int count, bool reverse, Action<object> userCallback, Action<PubnubClientError> errorCallback)
        {
            CheckChannel(channel);
            if (userCallback == null)
            {
                throw new ArgumentException("Missing userCallback");
            }
            if (errorCallback == null)
            {
                throw new ArgumentException("Missing errorCallback");
            }
            if (count <= 0)
            {
                count = 100;
            }

            List<KeyValuePair<long, string>> page;
            lock (sync)
            {
                IEnumerable<KeyValuePair<long, string>> found = GetChannel(channel).History;
                bool fromOldest = reverse;
                if (start != -1 && end != -1)
                {
                    found = found.Where(m => start > end ? (m.Key >= end && m.Key < start) : (m.Key > start && m.Key <= end));
                    fromOldest = false;
                }
                else if (start != -1)
                {
                    found = found.Where(m => reverse ? m.Key > start : m.Key < start);
                }
                else if (end != -1)
                {
                    found = found.Where(m => m.Key >= end);
                }
                var all = found.ToList();
                page = fromOldest ? all.Take(count).ToList() : all.Skip(Math.Max(0, all.Count - count)).ToList();
            }

            var messages = page.Select(m => (object)JToken.Parse(m.Value)).ToList();
            long first = page.Count > 0 ? page[0].Key : 0;
            long last = page.Count > 0 ? page[page.Count - 1].Key : 0;
            userCallback(new List<object> { messages, first, last, channel });
            return true;
        }

        public bool DetailedHistory(string channel, long start, Action<object> userCallback, Action<PubnubClientError> errorCallback, bool reverse)
        {
            return DetailedHistory(channel, start, -1, -1, reverse, userCallback, errorCallback);
        }

        /// <summary>
        /// Push messages cannot leave this process; the device is recorded on the channel.
        /// </summary>
        public void RegisterDeviceForPush(string channel, PushTypeService pushType, string pushToken, Action<object> userCallback, Action<PubnubClientError> errorCallback)
        {
            CheckChannel(channel);
            if (string.IsNullOrEmpty(pushToken))
            {
                throw new ArgumentException("Missing deviceId");
            }
            lock (sync)
            {
                var devices = GetChannel(channel).PushDevices;
                var device = new KeyValuePair<PushTypeService, string>(pushType, pushToken);
                if (!devices.Contains(device))
                {
                    devices.Add(device);
                }
            }
            userCallback?.Invoke(new List<object> { 1, "Modified Channels" });
        }

        /// <summary>
        /// Ends every subscription of this client.
        /// </summary>
        public void EndPendingRequests()
        {
            lock (sync)
            {
                foreach (var state in channels.Values)
                {
                    state.Subscribers.RemoveAll(s => s.Owner == this);
                }
            }
        }

        /// <summary>
        /// The SDK aborts its open long-poll here and polls again; in-process there is no request
        /// in flight, so the subscriptions simply stay.
        /// </summary>
        public void TerminateCurrentSubscriberRequest()
        {
        }

        /// <summary>
        /// Stand-in only: the app's process ended (the launcher's Kill). Its clients' connections end with it, so
        /// their subscriptions go, with no callbacks; the channels' history stays on the "server".
        /// </summary>
        public static void ProcessEnded()
        {
            lock (sync)
            {
                foreach (var state in channels.Values)
                {
                    state.Subscribers.Clear();
                }
            }
        }

        static void CheckChannel(string channel)
        {
            if (string.IsNullOrEmpty(channel) || string.IsNullOrEmpty(channel.Trim()))
            {
                throw new ArgumentException("Missing Channel");
            }
        }

        ChannelState GetChannel(string channel)
        {
            string key = subscribeKey + "/" + channel;
            if (!channels.TryGetValue(key, out var state))
            {
                state = new ChannelState();
                channels[key] = state;
            }
            return state;
        }

        static long NextTimetoken()
        {
            long now = (DateTime.UtcNow - epoch).Ticks;
            lastTimetoken = Math.Max(now, lastTimetoken + 1);
            return lastTimetoken;
        }
    }
}
