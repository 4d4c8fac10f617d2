/*
 * Wraps Firebase Remote Config as one shared instance. The constructor loads defaults from an XML
 * resource and sets a zero minimum fetch interval. FetchAndActivateAsync starts a background fetch
 * without waiting for it. GetAsync reads a key's string value and deserializes it as JSON into the
 * requested type. Reads see whatever values were last activated, or the defaults, so a read made
 * before a fetch completes gets the older values.
 */
using Firebase.RemoteConfig;
using System;
using System.Threading.Tasks;
using ServiceStack.Text;

namespace Zaldazo.Droid.Core
{
    public class FeaturesRemoteConfigurationService
    {
        /// <summary>
        /// Read by IntercomDelegate.ShowIntercomLauncher as a boolean that gates every launcher
        /// visibility change.
        /// </summary>
        public const string INTERCOM_LAUNCHER_VISIBILE = "ShowIntercomLauncher";
        public const string DEV_USERAPP_CLIENTVERSION_KEY_DROID = "DevUserAppDroidVersion";
        public const string DEV_DOCTORAPP_CLIENTVERSION_KEY_DROID = "DevDoctorAppDroidVersion";
        public const string PROD_USERAPP_CLIENTVERSION_KEY_DROID = "ProdUserAppDroidVersion";
        public const string PROD_DOCTORAPP_CLIENTVERSION_KEY_DROID = "ProdDoctorAppDroidVersion";
       
        
        /// <summary>
        /// Created when the type loads, so Instance normally hands back this object and its null
        /// check does not build another.
        /// </summary>
        private static FeaturesRemoteConfigurationService instance = new FeaturesRemoteConfigurationService();

        private FeaturesRemoteConfigurationService()
        {
            try
            {
                // The returned tasks here and below are not awaited, so the constructor can return
                // before the defaults and settings are applied.
                FirebaseRemoteConfig.Instance.SetDefaultsAsync(Resource.Xml.remote_config_defaults);

                // A zero interval lets every fetch go to the server instead of reusing a cached
                // result.
                var configSettings = new FirebaseRemoteConfigSettings.Builder().SetMinimumFetchIntervalInSeconds(0)
                                                                               .Build();
                FirebaseRemoteConfig.Instance.SetConfigSettingsAsync(configSettings);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static FeaturesRemoteConfigurationService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FeaturesRemoteConfigurationService();
                }
                return instance;
            }
        }

        public void FetchAndActivateAsync()
        {
            try
            {
                // The work runs on the thread pool and this method returns at once. Errors inside
                // the task are logged there, while the outer catch only sees failures to schedule
                // it.
                Task.Run(() =>
                {
                    try
                    {
                        FirebaseRemoteConfig.Instance?.FetchAndActivate();
                    }
                    catch(Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        
        public async Task<TInput> GetAsync<TInput>(string key)
        {
            try
            {
                // Example: a stored value of true deserializes to the bool true for
                // GetAsync<bool>.
                string jsonValue = FirebaseRemoteConfig.Instance.GetString(key);
                var response = Task.FromResult(JsonSerializer.DeserializeFromString<TInput>(jsonValue));

                return await response;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // The exception is logged and then rethrown, so callers still have to handle the
                // failure.
                throw ex;
            }
        }       
    }
}
