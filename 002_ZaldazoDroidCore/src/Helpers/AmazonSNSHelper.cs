using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Amazon;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;
using ServiceStack.Text;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Registers this device's push token with Amazon SNS and publishes pushes to other users'
    /// endpoints. The endpoint ARN is stored under "SNSEndPointArn", which BLL sends with every request.
    /// </summary>
    public static class AmazonSNSHelper
    {
        public const string EndPointArnKey = "SNSEndPointArn";
        public const string VoIPEndPointArnKey = "SNSVoIPEndPointArn";

        /// <summary>An SNS-compatible server to use instead of AWS, from the setting ZALDAZO_SNS_URL.</summary>
        public static string ServiceUrl = Environment.GetEnvironmentVariable("ZALDAZO_SNS_URL");

        static AmazonSimpleNotificationServiceClient NewClient(string arn)
        {
            if (ServiceUrl != null)
                return new AmazonSimpleNotificationServiceClient(AmazonS3Helper.accessKey, AmazonS3Helper.secretKey, new AmazonSimpleNotificationServiceConfig { ServiceURL = ServiceUrl });
            return new AmazonSimpleNotificationServiceClient(AmazonS3Helper.accessKey, AmazonS3Helper.secretKey, RegionOf(arn));
        }

        // arn:aws:sns:<region>:<account>:...
        static RegionEndpoint RegionOf(string arn)
        {
            var parts = arn?.Split(':');
            return parts != null && parts.Length > 4 ? RegionEndpoint.GetBySystemName(parts[3]) : AmazonS3Helper.Region;
        }

        /// <summary>
        /// Creates (or finds) the platform endpoint for the token, stores its ARN and subscribes it
        /// to each channel topic of the same account and region.
        /// </summary>
        public static async Task<string> RegisterTokenWithSNS(string token, PushTokenType tokenType, string platformApplicationArn, string customUserData, string[] channels)
        {
            if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(platformApplicationArn))
                return null;
            try
            {
                using (var client = NewClient(platformApplicationArn))
                {
                    var response = await client.CreatePlatformEndpointAsync(new CreatePlatformEndpointRequest
                    {
                        PlatformApplicationArn = platformApplicationArn,
                        Token = token,
                        CustomUserData = customUserData
                    });
                    var endpointArn = response.EndpointArn;
                    AppPreferencesHelper.Put(tokenType == PushTokenType.VoIPToken ? VoIPEndPointArnKey : EndPointArnKey, endpointArn);

                    if (channels != null)
                    {
                        var parts = platformApplicationArn.Split(':');
                        foreach (var channel in channels)
                        {
                            var topicArn = $"arn:aws:sns:{parts[3]}:{parts[4]}:{channel}";
                            await client.SubscribeAsync(new SubscribeRequest
                            {
                                TopicArn = topicArn,
                                Protocol = "application",
                                Endpoint = endpointArn
                            });
                        }
                    }
                    return endpointArn;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends a push to one endpoint: the iOS payload goes out as "aps", the Android one as
        /// "data", and the plain message is the default for other platforms.
        /// </summary>
        public static async Task PublishAsync(string endpointArn, string message, Dictionary<string, object> iosPayload, Dictionary<string, object> androidPayload)
        {
            var body = new Dictionary<string, string>
            {
                { "default", message },
                { "APNS", JsonSerializer.SerializeToString(new Dictionary<string, object> { { "aps", iosPayload } }) },
                { "APNS_SANDBOX", JsonSerializer.SerializeToString(new Dictionary<string, object> { { "aps", iosPayload } }) },
                { "GCM", JsonSerializer.SerializeToString(new Dictionary<string, object> { { "data", androidPayload } }) }
            };
            using (var client = NewClient(endpointArn))
            {
                await client.PublishAsync(new PublishRequest
                {
                    TargetArn = endpointArn,
                    MessageStructure = "json",
                    Message = JsonSerializer.SerializeToString(body)
                });
            }
        }
    }
}
