/*
 * Contracts for two voice-call request styles. The OpenTok request repeats the video request's
 * caller, callee and flag fields, and its reply carries session, token, key and id values. The
 * other request sends only the consultation and whether the caller is a doctor, and gets back just
 * an allowed flag and an error message.
 */
using System;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region OpenTok Voice Requests
    [Route("/Consultations/VoiceCall/OpenTok/NewCallRequest/", "POST")]
    public class VoiceCallOpenTokRequest : IReturn<VoiceCallOpenTokResponse>
    {
        public String ConsultationId { get; set; }
        public String ConsultationType { get; set; }
        public String CallerUserId { get; set; }
        public String CallerDisplayName { get; set; }
        public String CallerProfilePicThumbnail { get; set; }
        public String CalleeUserId { get; set; }
        public String CalleeDisplayName { get; set; }
        public Boolean isCallerDoctor { get; set; }
        public Boolean isOutgoing { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted timestamp binds as DateTime.MinValue, and the two bools bind
        /// as false.
        /// </summary>
        public DateTime pushTimeStampUTC { get; set; }
    }

    public class VoiceCallOpenTokResponse : IHasResponseStatus
    {
        /// <summary>
        /// Matches VideoCallResponse field for field; Allowed stays false unless set.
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

    #region Twilio Voice Requests
    [Route("/Consultations/VoiceCall/NewCallRequest/", "POST")]
    public class VoiceCallRequest : IReturn<VoiceCallResponse>
    {
        /// <summary>
        /// Carries only the consultation and the caller's role, none of the caller or callee
        /// details sent in the OpenTok request.
        /// </summary>
        public String ConsultationId { get; set; }
        public String ConsultationType { get; set; }
        public Boolean isCallerDoctor { get; set; }
    }

    public class VoiceCallResponse : IHasResponseStatus
    {
        /// <summary>
        /// Holds no session or token fields, only the allowed decision and an error message.
        /// </summary>
        public Boolean Allowed { get; set; }
        public String ErrorMessage { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion
}
