// Stand-in for the MixpanelAPI class of the Mixpanel Android binding (namespace Mixpanel.Android.MpMetrics; the
// binding part 010 holds the rest of that namespace but not this class): event tracking, identity, super
// properties and People profile updates. The stand-in sends nothing: it keeps the identity and super
// properties and records each tracked event and profile update until Flush.
using System;
using System.Collections.Generic;
using Android.Content;
using Org.Json;

namespace Mixpanel.Android.MpMetrics
{
    public class MixpanelAPI : Java.Lang.Object
    {
        public interface IPeople
        {
            void Set(string propertyName, Java.Lang.Object value);

            void SetOnce(string propertyName, Java.Lang.Object value);

            /// <summary>Records a payment of amount, with optional properties.</summary>
            void TrackCharge(double amount, JSONObject properties);
        }

        static readonly Dictionary<string, MixpanelAPI> instances = new Dictionary<string, MixpanelAPI>();

        readonly Context context;
        readonly string token;
        readonly Dictionary<string, string> superProperties = new Dictionary<string, string>();
        readonly Dictionary<string, DateTime> timedEvents = new Dictionary<string, DateTime>();
        readonly List<KeyValuePair<string, Dictionary<string, string>>> queuedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();
        readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        readonly PeopleImpl people;
        string distinctId;

        MixpanelAPI(Context context, string token)
        {
            this.context = context;
            this.token = token;
            distinctId = Guid.NewGuid().ToString();
            people = new PeopleImpl(this);
        }

        /// <summary>One instance per project token.</summary>
        public static MixpanelAPI GetInstance(Context context, string token)
        {
            if (token == null || context == null)
                return null;
            lock (instances)
            {
                if (!instances.TryGetValue(token, out var instance))
                {
                    instance = new MixpanelAPI(context.ApplicationContext ?? context, token);
                    instances[token] = instance;
                }
                return instance;
            }
        }

        /// <summary>The id events are recorded under: a random id until Identify.</summary>
        public string DistinctId => distinctId;

        public IPeople People => people;

        public void Identify(string distinctId)
        {
            if (distinctId == null)
                return;
            this.distinctId = distinctId;
        }

        /// <summary>Links alias to original, so both name the same person.</summary>
        public void Alias(string alias, string original)
        {
            if (original == null)
                original = distinctId;
            if (alias == null || alias == original)
                return;
            aliases[alias] = original;
            Track("$create_alias", new JSONObject(new Dictionary<string, object> { { "alias", alias }, { "original", original } }));
        }

        public void Track(string eventName)
        {
            Track(eventName, null);
        }

        /// <summary>Records the event with the super properties, the given properties and, for a timed event, $duration.</summary>
        public void Track(string eventName, JSONObject properties)
        {
            var values = new Dictionary<string, string>(superProperties);
            values["distinct_id"] = distinctId;
            if (eventName != null && timedEvents.TryGetValue(eventName, out var started))
            {
                timedEvents.Remove(eventName);
                values["$duration"] = (DateTime.UtcNow - started).TotalSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            Merge(values, properties);
            queuedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, values));
        }

        /// <summary>Starts timing eventName; the next Track of it carries the elapsed seconds.</summary>
        public void TimeEvent(string eventName)
        {
            if (eventName != null)
                timedEvents[eventName] = DateTime.UtcNow;
        }

        /// <summary>Sends the queued events and profile updates (the stand-in drops them).</summary>
        public void Flush()
        {
            queuedEvents.Clear();
            people.Updates.Clear();
        }

        public void RegisterSuperProperties(JSONObject superProperties)
        {
            Merge(this.superProperties, superProperties);
        }

        /// <summary>Adds only the properties not set already.</summary>
        public void RegisterSuperPropertiesOnce(JSONObject superProperties)
        {
            if (superProperties == null)
                return;
            var keys = superProperties.Keys();
            while (keys.MoveNext())
            {
                if (!this.superProperties.ContainsKey(keys.Current))
                    this.superProperties[keys.Current] = superProperties.OptString(keys.Current, null);
            }
        }

        public void ClearSuperProperties()
        {
            superProperties.Clear();
        }

        /// <summary>Forgets the identity, super properties and timed events, as on log-out.</summary>
        public void Reset()
        {
            distinctId = Guid.NewGuid().ToString();
            superProperties.Clear();
            timedEvents.Clear();
            aliases.Clear();
        }

        static void Merge(Dictionary<string, string> target, JSONObject source)
        {
            if (source == null)
                return;
            var keys = source.Keys();
            while (keys.MoveNext())
                target[keys.Current] = source.OptString(keys.Current, null);
        }

        sealed class PeopleImpl : IPeople
        {
            readonly MixpanelAPI api;
            readonly Dictionary<string, string> profile = new Dictionary<string, string>();
            internal readonly List<KeyValuePair<string, string>> Updates = new List<KeyValuePair<string, string>>();

            internal PeopleImpl(MixpanelAPI api)
            {
                this.api = api;
            }

            public void Set(string propertyName, Java.Lang.Object value)
            {
                if (propertyName == null)
                    return;
                profile[propertyName] = value?.ToString();
                Updates.Add(new KeyValuePair<string, string>("$set", propertyName));
            }

            public void SetOnce(string propertyName, Java.Lang.Object value)
            {
                if (propertyName == null || profile.ContainsKey(propertyName))
                    return;
                profile[propertyName] = value?.ToString();
                Updates.Add(new KeyValuePair<string, string>("$set_once", propertyName));
            }

            public void TrackCharge(double amount, JSONObject properties)
            {
                Updates.Add(new KeyValuePair<string, string>("$append", "$transactions:" + amount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }
    }
}
