/*
 * Receives attribution callbacks from the AppsFlyer SDK and, on the first usable conversion
 * result, records where the install came from. The failure callbacks only log. The success path
 * stores campaign and media source in app preferences, registers them as analytics super
 * properties and tracks one "App Install" event, using the "FirstLaunch" preference as a once-only
 * flag.
 */
using System;
using System.Collections.Generic;
using Com.Appsflyer;

namespace Zaldazo.Droid.Core
{
    public class AppsFlyerConversionDelegate : Java.Lang.Object, IAppsFlyerConversionListener
    {
        public AppsFlyerConversionDelegate()
        {
            Logger.Log("AppsFlyerConversionDelegate called");
        }

        public void OnAppOpenAttribution(IDictionary<string, string> p0)
        {
            Logger.Log("OnAppOpenAttribution = " + p0.ToString());
        }

        public void OnAttributionFailure(string p0)
        {
            try
            {
                Logger.Log("OnAttributionFailure = " + p0);
                // Thrown and caught at once so the message reaches Logger.LogException as an
                // exception, tagged with the callback name.
                throw new Exception("Attribution Failed:" + p0);
            }
            catch (Exception e)
            {
                Logger.LogException(e, null, "OnAttributionFailure");
            }
        }

        public void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> installData)
        {
            // Once "FirstLaunch" holds any value, later conversion callbacks do nothing, so the
            // install event is tracked at most once per stored preferences.
            if (!string.IsNullOrEmpty(AppPreferencesHelper.Get("FirstLaunch")))
            {
                return;
            }
            try
            {
                // Installs already marked as coming from a Branch link are skipped, and
                // FirstLaunch is left unset.
                if (installData == null || !string.IsNullOrEmpty(AppPreferencesHelper.Get("InstalledWithBranchLink")))
                {
                    return;
                }
                installData.TryGetValue("af_status", out Java.Lang.Object value);
                string status = (string)value;
                if ("Non-organic".Equals(status))
                {
                    // The indexer throws if either key is absent; the catch logs it and
                    // FirstLaunch stays unset, so a later callback can try again.
                    string mediaSource = (string)installData["media_source"];
                    string campaign = (string)installData["campaign"];
                    AppPreferencesHelper.Put("campaign", campaign);
                    AppPreferencesHelper.Put("media_source", mediaSource);
                    Dictionary<string, object> superProps = new Dictionary<string, object>();
                    superProps.Add("campaign", campaign);
                    superProps.Add("media_source", mediaSource);
                    var params1 = new Org.Json.JSONObject(superProps);
                    Analytics.RegisterSuperProperties(params1);
                    Analytics.Track("App Install");
                    AppPreferencesHelper.Put("FirstLaunch", "true");
                } 
                else
                if ("Organic".Equals(status))
                {
                    // Organic installs record the fixed value "Organic" for both campaign and
                    // media source. Any other af_status, including a missing one, falls through
                    // without setting FirstLaunch.
                    Dictionary<string, object> superProps = new Dictionary<string, object>();
                    superProps.Add("campaign", "Organic");
                    superProps.Add("media_source", "Organic");
                    AppPreferencesHelper.Put("campaign", "Organic");
                    AppPreferencesHelper.Put("media_source", "Organic");
                    var params1 = new Org.Json.JSONObject(superProps);
                    Analytics.RegisterSuperProperties(params1);
                    Analytics.Track("App Install");
                    AppPreferencesHelper.Put("FirstLaunch", "true");
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, null, "OnConversionDataSuccess");
            }
        }

        public void OnConversionDataFail(string p0)
        {
            Logger.Log("OnInstallConversionFailure = " + p0);
            try
            {
                throw new Exception("Install Conversion Failure: " + p0);
            }
            catch (Exception e)
            {
                Logger.LogException(e, null, "OnConversionDataFail");
            }
        }
    }
}
