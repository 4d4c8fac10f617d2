// Stand-in for the Firebase Remote Config binding (namespace Firebase.RemoteConfig): values come from the
// defaults the app sets and, after FetchAndActivate, from fetched values (the stand-in fetches none, so the
// defaults stay active). The Android stand-in holds no compiled XML resources, so defaults named by an XML
// resource id are recorded but hold no entries; defaults given as a map are kept.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Firebase.RemoteConfig
{
    public class FirebaseRemoteConfig : Java.Lang.Object
    {
        public const string DefaultValueForString = "";

        static FirebaseRemoteConfig instance;

        readonly Dictionary<string, string> defaults = new Dictionary<string, string>();
        readonly Dictionary<string, string> activated = new Dictionary<string, string>();
        FirebaseRemoteConfigSettings settings = new FirebaseRemoteConfigSettings.Builder().Build();
        int defaultsResourceId;

        FirebaseRemoteConfig()
        {
        }

        public static FirebaseRemoteConfig Instance
        {
            get { return instance ?? (instance = new FirebaseRemoteConfig()); }
        }

        /// <summary>The activated value of key, else its default, else "".</summary>
        public string GetString(string key)
        {
            if (key != null && activated.TryGetValue(key, out var value))
                return value;
            if (key != null && defaults.TryGetValue(key, out value))
                return value;
            return DefaultValueForString;
        }

        public System.Threading.Tasks.Task SetConfigSettingsAsync(FirebaseRemoteConfigSettings settings)
        {
            this.settings = settings;
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>Sets the defaults from an XML resource; see the note at the top of this file.</summary>
        public System.Threading.Tasks.Task SetDefaultsAsync(int resourceId)
        {
            defaults.Clear();
            defaultsResourceId = resourceId;
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public System.Threading.Tasks.Task SetDefaultsAsync(IDictionary<string, Java.Lang.Object> defaults)
        {
            this.defaults.Clear();
            defaultsResourceId = 0;
            foreach (var pair in defaults)
                this.defaults[pair.Key] = pair.Value?.ToString();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>Fetches and activates server values; the stand-in has no server, so nothing new is activated.</summary>
        public System.Threading.Tasks.Task<bool> FetchAndActivate()
        {
            return System.Threading.Tasks.Task.FromResult(false);
        }
    }

    public class FirebaseRemoteConfigSettings : Java.Lang.Object
    {
        FirebaseRemoteConfigSettings(Builder builder)
        {
            MinimumFetchIntervalInSeconds = builder.MinimumFetchInterval;
        }

        public long MinimumFetchIntervalInSeconds { get; }

        public class Builder : Java.Lang.Object
        {
            internal long MinimumFetchInterval = 12 * 60 * 60;

            public Builder SetMinimumFetchIntervalInSeconds(long duration)
            {
                if (duration < 0)
                    throw new ArgumentException("Minimum interval between fetches has to be a non-negative number. " + duration + " is an invalid argument");
                MinimumFetchInterval = duration;
                return this;
            }

            public FirebaseRemoteConfigSettings Build()
            {
                return new FirebaseRemoteConfigSettings(this);
            }
        }
    }
}
