// Stand-in for the AppsFlyer Android SDK binding (namespace Com.Appsflyer): the SDK instance that logs in-app
// events and takes the push token for uninstall tracking, and the conversion listener the app implements. The
// stand-in reaches no AppsFlyer server: it records the events and the token.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Appsflyer
{
    public class AppsFlyerLib : Java.Lang.Object
    {
        static AppsFlyerLib instance;

        readonly List<KeyValuePair<string, IDictionary<string, Java.Lang.Object>>> loggedEvents = new List<KeyValuePair<string, IDictionary<string, Java.Lang.Object>>>();
        string uninstallToken;

        protected AppsFlyerLib()
        {
        }

        public static AppsFlyerLib Instance
        {
            get { return instance ?? (instance = new AppsFlyerLib()); }
        }

        /// <summary>Logs an in-app event with its values (null for none).</summary>
        public virtual void LogEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            if (context == null)
                throw new ArgumentException("Context must not be null");
            loggedEvents.Add(new KeyValuePair<string, IDictionary<string, Java.Lang.Object>>(
                eventName, eventValues == null ? null : new Dictionary<string, Java.Lang.Object>(eventValues)));
        }

        /// <summary>Hands over the push token used to track uninstalls.</summary>
        public virtual void UpdateServerUninstallToken(Context context, string token)
        {
            uninstallToken = token;
        }
    }

    public interface IAppsFlyerConversionListener : IJavaObject, IJavaPeerable
    {
        void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> conversionData);
        void OnConversionDataFail(string errorMessage);
        void OnAppOpenAttribution(IDictionary<string, string> attributionData);
        void OnAttributionFailure(string errorMessage);
    }
}
