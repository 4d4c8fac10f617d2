/*
 * Contract for a POSTed call status update. The task sid comes from the URL and the call, caller,
 * status and recording fields come from the posted form. ServiceStack binds each field by property
 * name. The reply carries only ResponseStatus.
 */
using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/TwilioCC/Calls/Status/{TaskSid}", "POST")]
    public class CallStatusCallbackRequest : IReturn<CallStatusCallbackResponse>
    {
        /// <summary>
        /// Comes from the {TaskSid} path segment, which ties each status post to one task; every
        /// other property binds from the posted body.
        /// </summary>
        public String TaskSid { get; set; }

        public String CallSid { get; set; }
        public String From { get; set; }
        public String To { get; set; }
        public String Caller { get; set; }
        public String Called { get; set; }
        public String CallStatus { get; set; }
        public String Direction { get; set; }
        /// <summary>
        /// CallDuration and RecordingDuration are ints, so an absent field binds as 0. Timestamp
        /// binds as DateTime.MinValue when absent.
        /// </summary>
        public int CallDuration { get; set; }
        public string RecordingUrl { get; set; }
        public string RecordingSid { get; set; }
        public int RecordingDuration { get; set; }
        public DateTime Timestamp { get; set; }
        public string CallbackSource { get; set; }
        public string SipResponseCode { get; set; }
    }

    public class CallStatusCallbackResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
