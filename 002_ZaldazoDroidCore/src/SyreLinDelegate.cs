/*
 * Wraps the SyreLin SDK for the app. The static IntializeSdk builds the SDK default instance from
 * the application, MainApplicationBase.SyreLinAppId, the notification icons, and the FCM and
 * data-center settings. It then creates and registers the push, in-app lifecycle and in-app click
 * listeners and sets up notification channels. Instance methods use the Context given to the
 * constructor to identify, log out and track the user. The static methods pass push tokens and
 * payloads and control in-app display without an instance.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Com.Syrelin.Core;
using Com.Syrelin.Core.Analytics;
using Com.Syrelin.Core.Config;
using Com.Syrelin.Firebase;
using Com.Syrelin.Inapp;
using Com.Syrelin.Pushbase;
using Object = Java.Lang.Object;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Wrapper around the SyreLin SDK. Every call swallows and logs its exceptions, so analytics
    /// failures never reach the caller.
    /// </summary>
    public class SyreLinDelegate
    {
        Context context;
        /// <summary>
        /// Hold the listener instances created in IntializeSdk; they stay null before it runs or if
        /// it throws before assigning them.
        /// </summary>
        public static SyreLinPushMessageListener SyreLinPushListener;
        public static SyreLinInAppListener SyreLinInAppCycleListener;
        public static SyreLinInAppClickListener SyreLinInAppOnClickListener;

        public SyreLinDelegate(Context getContext)
        {
            context = getContext;
        }

        public static void IntializeSdk(Application application, Context context, int smallPushIcon, int largePushIcon)
        {
            try
            {
                
                // The listeners are created and registered only after Build succeeds; a builder
                // failure skips registration and channel setup, and the catch only logs it.
                SyreLin.InitialiseDefaultInstance(new SyreLin.Builder(application, MainApplicationBase.SyreLinAppId)
                .ConfigureNotificationMetaData(new NotificationConfig(smallPushIcon, largePushIcon))
                .ConfigureFcm(new FcmConfig(false))
                .SetDataCenter(DataCenter.DataCenter3)
                .Build());
                SyreLinPushListener = new SyreLinPushMessageListener();
                SyreLinInAppCycleListener = new SyreLinInAppListener();
                SyreLinInAppOnClickListener = new SyreLinInAppClickListener();
                MoEPushHelper.Instance.RegisterMessageListener(SyreLinPushListener);
                MoEInAppHelper.Instance.AddInAppLifeCycleListener(SyreLinInAppCycleListener);
                MoEInAppHelper.Instance.SetClickActionListener(SyreLinInAppOnClickListener);
                // Channel setup goes through the static helper, which has its own catch, so its
                // failures never reach this method's handler.
                SetPushNotificationChannel(context);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
            
        }

        /// <summary>
        /// Makes the same SetUniqueId call as LoginUser with the given id.
        /// </summary>
        public void CreateUser(string id)
        {

            try
            {
                MoEAnalyticsHelper.Instance.SetUniqueId(context, id, MainApplicationBase.SyreLinAppId);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void LoginUser(string id)
        {
            try
            {
                MoEAnalyticsHelper.Instance.SetUniqueId(context, id, MainApplicationBase.SyreLinAppId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Logs the SDK user out for MainApplicationBase.SyreLinAppId using the constructor's
        /// Context.
        /// </summary>
        public void LogoutUser()
        {
            try
            {
                MoECoreHelper.Instance.LogoutUser(context, MainApplicationBase.SyreLinAppId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void SetPushNotificationChannel(Context context)
        {
            try
            {
                MoEPushHelper.Instance.SetUpNotificationChannels(context);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Each dictionary entry becomes an event attribute. A non-null value is converted with
        /// ValidationHelper.ToJavaObject, and a null value is sent as a single space. For example,
        /// {"Search Tag": null, "Count": 3} tracks "Search Tag" = " " and "Count" = the converted
        /// 3. A null dictionary still tracks the event, with no attributes.
        /// </summary>
        public void TrackEvents(String MainKey, Dictionary<String, object> keyValueEvents)
        {
            try
            {
                Properties moEProperties = new Properties();
                if (keyValueEvents != null)
                {
                    foreach (KeyValuePair<String, object> entry in keyValueEvents)
                    {
                        if (entry.Value != null)
                        {
                            var value =ValidationHelper.ToJavaObject(entry.Value);
                            moEProperties.AddAttribute(entry.Key, value);
                        }
                        else
                        {
                            moEProperties.AddAttribute(entry.Key, " ");
                        }
                    }

                    MoEAnalyticsHelper.Instance.TrackEvent(context, MainKey, moEProperties);
                }
                else
                {
                    MoEAnalyticsHelper.Instance.TrackEvent(context, MainKey, moEProperties);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hands an FCM registration token to the SDK's Firebase helper; any failure is logged
        /// only.
        /// </summary>
        public static void PassPushToken(Context context, String token)
        {
            try
            {
                MoEFireBaseHelper.Instance.PassPushToken(context, token);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        
        /// <summary>
        /// Passes an incoming push payload to the SyreLin SDK.
        /// </summary>
        public static void PassPushPayload(Context context, IDictionary<String, String> pushPayload)
        {
            try
            {
                MoEFireBaseHelper.Instance.PassPushPayload(context, pushPayload);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Returns false when the check throws, so the payload is then treated as not from
        /// SyreLin.
        /// </summary>
        public static bool IsPushFromSyreLin(IDictionary<String, String> pushPayload)
        {
            try
            {
                return MoEPushHelper.Instance.IsFromSyreLinPlatform(pushPayload);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }

        //to display in-app instantly
        public static void ShowInAppMessage(Context context)
        {
            try
            {
                MoEInAppHelper.Instance.ShowInApp(context, MainApplicationBase.SyreLinAppId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        //to set particular context
        public static void SetInAppContext(String inAppContext)
        {
            // The single context string is sent to the SDK as a one-element list.
            try
            {
                List<String> contextlist = new List<string>();
                contextlist.Add(inAppContext);
                MoEInAppHelper.Instance.SetInAppContext(contextlist);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }


    /// <summary>
    /// A Java.Lang.Object subclass that carries any managed object in its read-only Instance field,
    /// so the object can travel where a Java object is expected.
    /// </summary>
    public class JavaHolder : Object
    {
        public readonly object Instance;

        public JavaHolder(object instance)
        {
            Instance = instance;
        }
    }
}
