// Stand-in back end: the Amazon SNS calls the app's AmazonSNSHelper makes (AWS Query protocol: a signed form POST
// with Action=..., answered in SNS's XML), kept in memory: CreatePlatformEndpoint gives a token its endpoint (the
// same token, the same endpoint), Subscribe adds an endpoint to a topic, Publish is accepted (no device to reach).
// The app's setting ZALDAZO_SNS_URL names this server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Zaldazo.Backend.StandIn
{
    public partial class Api
    {
        // Endpoint ARN by device token; endpoint ARNs by topic ARN.
        readonly ConcurrentDictionary<string, string> pushEndpoints = new ConcurrentDictionary<string, string>();
        readonly ConcurrentDictionary<string, List<string>> pushSubscriptions = new ConcurrentDictionary<string, List<string>>();

        /// <summary>An SNS call (a signed form POST to / naming an Action). False for any other request.</summary>
        async Task<bool> ServeNotification(HttpContext http)
        {
            if (!HttpMethods.IsPost(http.Request.Method) || (http.Request.Path.Value ?? "/") != "/" || !http.Request.HasFormContentType)
                return false;
            var form = await http.Request.ReadFormAsync();
            string action = form["Action"], result;
            switch (action)
            {
                case "CreatePlatformEndpoint":
                    var application = form["PlatformApplicationArn"].ToString();
                    var endpoint = pushEndpoints.GetOrAdd(form["Token"].ToString(), _ => application + "/endpoint/" + Guid.NewGuid().ToString("N"));
                    result = $"<EndpointArn>{SecurityElement.Escape(endpoint)}</EndpointArn>";
                    break;
                case "Subscribe":
                    var endpoints = pushSubscriptions.GetOrAdd(form["TopicArn"].ToString(), _ => new List<string>());
                    lock (endpoints) endpoints.Add(form["Endpoint"].ToString());
                    result = $"<SubscriptionArn>{SecurityElement.Escape(form["TopicArn"] + ":" + Guid.NewGuid().ToString("N"))}</SubscriptionArn>";
                    break;
                case "Publish":
                    result = $"<MessageId>{Guid.NewGuid()}</MessageId>";
                    break;
                default:
                    return false;
            }
            http.Response.ContentType = "text/xml";
            await http.Response.WriteAsync($"<{action}Response xmlns=\"http://sns.amazonaws.com/doc/2010-03-31/\"><{action}Result>{result}</{action}Result>"
                + $"<ResponseMetadata><RequestId>{Guid.NewGuid()}</RequestId></ResponseMetadata></{action}Response>");
            return true;
        }
    }
}
