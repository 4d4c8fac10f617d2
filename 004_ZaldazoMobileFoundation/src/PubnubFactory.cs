/*
 * Builds a PubNub client from fixed keys with SSL on, ten network-check retries at a retry
 * interval of 5, and resume on reconnect enabled. Any exception from the constructor or the
 * property settings is swallowed, so callers such as PubnubHelper get null instead of an
 * exception.
 */
using PubNubMessaging.Core;

namespace Zaldazo.Mobile.Foundation
{
    public static class PubnubFactory
    {
        static string publishKey = "<PUBNUB_PUBLISH_KEY>";
        static string subscribeKey = "<PUBNUB_SUBSCRIBE_KEY>";
        static string secretKey = "<PUBNUB_SECRET_KEY>";
        static string cipher = "<PUBNUB_CIPHER_KEY>";
        static bool ssl = true;
        static bool useCustomUuid = false;
        static string customUuid = "";
        static string channelName = "";
        static bool proxyEnabled = false;
        static string proxyPort = "";
        static string proxyUser = "";
        static string proxyServer = "";
        static string proxyPass = "";

        public static Pubnub CreatePubNubInstance()
        {
            Pubnub pubnub = null;
            try
            {
                pubnub = new Pubnub(publishKey, subscribeKey, secretKey, cipher, ssl)
                {
                    NetworkCheckMaxRetries = 10,
                    EnableResumeOnReconnect = true,
                    NetworkCheckRetryInterval = 5
                };
            }
            catch
            {
                // The caller sees only a null client and must handle that case itself.
                return null;
            }

            return pubnub;
        }
    }
}
