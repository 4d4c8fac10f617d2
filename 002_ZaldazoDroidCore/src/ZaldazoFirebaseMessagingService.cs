/*
 * Handles Firebase Cloud Messaging token refreshes and incoming messages. A new token is saved in
 * preferences, passed to SyreLin, registered with Amazon SNS, and then given to AppsFlyer and
 * Intercom. Incoming messages are filtered first: AppsFlyer uninstall tracking is dropped, and
 * SyreLin and Intercom pushes go to their delegates. Anything else with data has its custom
 * payload parsed and is raised as an app-wide push notification event.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Firebase.Messaging;
using System;
using System.Collections.Generic;
using ServiceStack.Text;
using System.Threading.Tasks;
using Com.Appsflyer;
using Intercom.Droid.Push;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Registered for the Firebase messaging event intent so that FCM delivers tokens and messages
    /// to this service.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class ZaldazoFirebaseMessagingService : FirebaseMessagingService
    {
        static string TAG = "ZaldazoFirebaseMessagingService";
        public override async void OnNewToken(string token)
        {
            try
            {
                Log.Info(TAG, "OnNewToken() called");

                // Awaited first, so AppsFlyer and Intercom receive the token only after SNS
                // registration finishes. Errors inside HandleRegistration are caught there, so
                // those two calls still run.
                await HandleRegistration(token);
                //Claim and update Appsflyer token
                AppsFlyerLib.Instance.UpdateServerUninstallToken(ApplicationContext, token);
                IntercomDelegate.SetupPushToken(Application, token);


            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                Log.Info(TAG, "OnMessageReceived() called - " + message);

                //filter out appsflyer uninstall tracking data
                if (message.Data.ContainsKey("af-uinstall-tracking"))
                    return;

                // Messages carrying the AppsFlyer uninstall tracking key never get this far.
                HandleMessage(message);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override void OnDeletedMessages()
        {
            Log.Info(TAG, "OnDeletedMessages() called");
            base.OnDeletedMessages();
        }

        // Only logs the error and then defers to the base implementation.
        public override void OnSendError(string p0, Java.Lang.Exception p1)
        {
            Log.Info(TAG, "OnSendError() called | " + p0 +" | " +p1);
            base.OnSendError(p0, p1);
        }

        async Task HandleRegistration(string token)
        {
            try
            {
                Log.Info(TAG, "HandleRegistration() called");
                // The same token is stored under both keys.
                AppPreferencesHelper.Put("DeviceToken", token);
                AppPreferencesHelper.Put("SyreLinDeviceToken", token);
                SyreLinDelegate.PassPushToken(ApplicationContext, token);
                //register with Zaldazo specific Amazon SNS  platform if in active login session otherwise it will occur post login,
                //as there is a possibility platform arn has changed with platform change (lang) post login
                //also this can happen if previously - push was never enabled since there was never a token generated
                //Also , token entry for older language must also be removed.
                if (!string.IsNullOrEmpty(token))
                {
                    // Registration is skipped for a null or empty token. It uses the app's SNS
                    // platform ARN and its push notification channels.
                    await AmazonSNSHelper.RegisterTokenWithSNS(token, PushTokenType.DeviceToken, MainApplicationBase.App.SNSPlatformApplicationArn, null, MainApplicationBase.App.PushNotificationChannels);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void HandleMessage(RemoteMessage remoteMessage)
        {
            try
            {

                Log.Info(TAG, "HandleMessage() called");
                Dictionary<string, object> customPayLoad = null;
                // The body is null for data-only messages that have no notification part.
                var message = remoteMessage?.GetNotification()?.Body;
                IDictionary<string, string> data = remoteMessage?.Data;
                Log.Info(TAG, "message received = " + message);
                //Warm state Syrelin push handling
                if (data is not null && SyreLinDelegate.IsPushFromSyreLin(data))
                {
                    // SyreLin is checked before Intercom. The first delegate that claims the push
                    // consumes it.
                    SyreLinDelegate.PassPushPayload(ApplicationContext, data);
                    return;
                }
                //Intercom delegate
                if (data is not null && IntercomDelegate.HandleIfIntercomPush(Application, data))
                {
                    return;
                }
                // A message with no data raises no event.
                if (data is not null && data.Count > 0)
                {
                    foreach (var key in data?.Keys)
                    {
                        if (key == "customPayLoad")
                        {
                            // The JSON under customPayLoad is deserialized into a dictionary. If
                            // the key is absent the payload stays null, but the event is still
                            // raised.
                            var customPayload = data[key];
                            if (customPayload != null)
                                customPayLoad = JsonSerializer.DeserializeFromString<Dictionary<string, object>>(customPayload);
                            Log.Info(TAG, "customPayLoad = " + customPayload);
                        }

                    }

                    // Raised once per message, carrying the notification body and the parsed
                    // payload, either of which may be null.
                    MainApplicationBase.RaisePushNotificationReceivedEvent(new PushNotificationEventArgs(message, customPayLoad));


                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }




    }

}
