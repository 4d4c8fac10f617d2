/*
 * Builds a new Pubnub client on every call, in contrast to the single shared instance in
 * Messaging. It uses SSL, resume on reconnect and a bounded network-check retry policy.
 */
using System;
using PubNubMessaging.Core;
using static PubNubMessaging.Core.Pubnub;

namespace Zaldazo.Droid.Core
{
    public static class PubNubFactory
    {
        static string publishKey = "PUBNUB_PUBLISH_KEY";
        static string subscribeKey = "PUBNUB_SUBSCRIBE_KEY";
        static string secretKey = "PUBNUB_SECRET_KEY";
        static string cipher = "PUBNUB_CIPHER_KEY";
        static bool ssl = true;
        static bool useCustomUuid = false;
        static string customUuid = "";
        static string channelName = "";

        static bool proxyEnabled = false;
        static string proxyPort = "";
        static string proxyUser = "";
        static string proxyServer = "";
        static string proxyPass = "";

        public static PubNubMessaging.Core.Pubnub CreatePubNubInstance()
        {
            try
            {
                // Called before construction so that the locale it sets on the current thread is
                // already in effect when the client is built.
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // The initializer allows up to 10 network-check retries, 5 units apart, and
                // resumes subscriptions after reconnecting.
                var pubnub = new PubNubMessaging.Core.Pubnub(
               publishKey, //PublishKey
               subscribeKey, //SubscribeKey
               secretKey,      //Secret Key
               cipher,     //Cipher key
               ssl         //SSL enabled
               )
                {
                    NetworkCheckMaxRetries = 10,
                    EnableResumeOnReconnect = true,
                    NetworkCheckRetryInterval = 5
                };
                return pubnub;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // Failures are logged and return null, so every caller must check for null before
                // using the client.
                return null;
            }
        }
    }
}
