/*
 * Contract for posting an email. It carries sender, recipient, subject, body, an
 * admin-notification flag and optional string metadata.
 */
using ServiceStack;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    //send email

    [Route("/Email/", "POST")]
    public class SendEmailRequest : IReturn<SendNotificationResponse>
    {
        public string FromEmail { get; set; }
        public string ToEmail { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// A plain bool, so it is false when the field is omitted.
        /// </summary>
        public bool NotifyAdmins { get; set; }

        /// <summary>
        /// Null when the caller sends no metadata.
        /// </summary>
        public Dictionary<string, string> Metadata { get; set; }
    }

    public class SendEmailResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
