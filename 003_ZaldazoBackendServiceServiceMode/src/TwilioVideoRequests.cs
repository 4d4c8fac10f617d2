/*
 * Contract for a new video call request. The caller posts consultation, caller and callee details
 * plus direction flags and a push timestamp. The reply holds an allowed flag, an error message,
 * and the session, token, key and id values for the call.
 */
using System;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Twilio Video Requests
    [Route("/Consultations/VideoCall/NewCallRequest/", "POST")]
    public class VideoCallRequest : IReturn<VideoCallResponse>
    {
        public String ConsultationId { get; set; }
        public String ConsultationType { get; set; }
        public String CallerUserId { get; set; }
        public String CallerDisplayName { get; set; }
        public String CallerProfilePicThumbnail { get; set; }
        public String CalleeUserId { get; set; }
        public String CalleeDisplayName { get; set; }
        /// <summary>
        /// Non-nullable flags and timestamp, so omitted values bind as false and DateTime.MinValue.
        /// </summary>
        public Boolean isCallerDoctor { get; set; }
        public Boolean isOutgoing { get; set; }
        public DateTime pushTimeStampUTC { get; set; }
    }

    public class VideoCallResponse : IHasResponseStatus
    {
        /// <summary>
        /// Stays false unless the handler sets it, so a reply with no explicit decision reads as
        /// not allowed.
        /// </summary>
        public Boolean Allowed { get; set; }
        public String ErrorMessage { get; set; }
        public String OpenTokSessionIdToken { get; set; }
        public String OpenTokPublicKey { get; set; }
        public String OpenTokSessionId { get; set; }
        public String OpenTokKey { get; set; }
        public String GUID { get; set; }
        public String CallId { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
