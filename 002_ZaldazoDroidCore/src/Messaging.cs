/*
 * Holds one shared Pubnub client, built by the static constructor the first time the class is
 * touched. isValid records whether that construction succeeded, and any exception is written to
 * the console. Validate checks the configured channel name and, when the proxy is enabled, the
 * port range, and then attaches a PubnubProxy to the shared client.
 */
using System;
using PubNubMessaging.Core;
using static PubNubMessaging.Core.Pubnub;

namespace Zaldazo.Droid.Core
{
    public static class Messaging
    {
        private static PubnubProxy proxy;

        private static string publishKey = "PUBNUB_PUBLISH_KEY";
        private static string subscribeKey = "PUBNUB_SUBSCRIBE_KEY";
        private static string secretKey = "PUBNUB_SECRET_KEY";
        private static string cipher = "";
        private static bool ssl = false;
        private static bool useCustomUuid = false;
        private static string customUuid = "";
        private static string channelName = "";

        private static bool proxyEnabled = false;
        private static string proxyPort = "";
        private static string proxyUser = "";
        private static string proxyServer = "";
        private static string proxyPass = "";

        public static Pubnub pubnub = null;
        public static bool isValid = false;

        /// <summary>
        /// Runs once per process. After a failure pubnub stays null and isValid stays false.
        /// </summary>
        static Messaging()
        {
            try
            {
                pubnub = new Pubnub(
                   publishKey, //PublishKey
                   subscribeKey, //SubscribeKey
                   secretKey,      //Secret Key
                   cipher,     //Cipher key
                   ssl         //SSL enabled
                   );

                Console.WriteLine("PubNubInstance created " + pubnub.GetHashCode().ToString());

                if (useCustomUuid)
                {
                    // The custom UUID is applied only when useCustomUuid is set, and it is trimmed
                    // first.
                    pubnub.SessionUUID = customUuid.Trim();
                }
                isValid = true;
            }
            catch (Exception ex)
            {
                isValid = false;
                Console.Write(ex.Message);
            }
        }

        static bool Validate()
        {
            bool validationResult = true;


            // A null or whitespace-only channel name fails validation, and the proxy step is then
            // skipped.
            if (string.IsNullOrWhiteSpace(channelName))
            {
                validationResult = false;
            }


            if (validationResult && proxyEnabled)
            {
                int j = 0;
                // The port must parse as an integer from 1 to 65535. For example, "8080" passes,
                // while "0" or "70000" fails without building a proxy.
                if (int.TryParse(proxyPort, out j) && j >= 1 && j <= 65535)
                {
                    proxy = new PubnubProxy();
                    proxy.ProxyServer = proxyServer;
                    proxy.ProxyPort = j;
                    proxy.ProxyUserName = proxyUser;
                    proxy.ProxyPassword = proxyPass;
                    try
                    {
                        pubnub.Proxy = proxy;
                    }
                    catch (MissingMemberException failedSetSecondaryPropertyData)
                    {
                        // When the client rejects the proxy, proxying is switched off for later
                        // calls and validation fails.
                        validationResult = false;
                        proxyEnabled = false;
                        Console.WriteLine(failedSetSecondaryPropertyData.Message);
                    }
                }
                else
                {
                    validationResult = false;
                }
            }
            return validationResult;
        }
    }
}
