/*
 * Declares the ServiceStack request and response DTOs for the TwilioCC call-center endpoints: an
 * operational status query, call-back requests for consultations, tele-sales and lab results, a
 * capability-token fetch, and worker assignment callbacks. Each Route attribute binds a request
 * class to a path and HTTP verb, and IReturn<T> names the response class that typed ServiceStack
 * clients get back. Every response here implements IHasResponseStatus, so ServiceStack has a
 * ResponseStatus slot for error details next to the payload. The types hold no logic or shared
 * state, so their property names and types are the whole contract with callers.
 */
using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{

    #region CC Operational Status API Classes

    /// <summary>
    /// A GET with no properties, so the route takes no path or query inputs and every value comes
    /// back in the response.
    /// </summary>
    [Route("/TwilioCC/Status/", "GET")]
    public class CCOperationalStatusRequest : IReturn<CCOperationalStatusResponse>
    {
        public CCOperationalStatusRequest()
        {
            
        }
    }

    public class CCOperationalStatusResponse : IHasResponseStatus
    {
        public bool isCCAcceptingNewRequests { get; set; }
        public int CCTaskTimeoutInSeconds { get; set; }        
        /// <summary>
        /// The message is carried in two languages side by side, and the response does not choose
        /// between them, so the caller picks the one that matches its culture.
        /// </summary>
        public string CCNotAcceptingNewRequestsMessage_ar { get; set; }
        public string CCNotAcceptingNewRequestsMessage_en { get; set; }
        /// <summary>
        /// The TimeSpan and the phrase below are separate settable values, and nothing in this
        /// class derives one from the other, so a service that fills one must fill the other
        /// itself.
        /// </summary>
        public TimeSpan EstimatedServingWaitingTime { get; set; }
        public string EstimatedServingWaitingTimePhrase { get; set; }
        public int TasksPendingAssignmentCount { get; set; }
        public int IdleWorkersCount { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion    

    #region CallMeBack API Classes

    /// <summary>
    /// The POST body binds to these properties by name. Value-type fields such as UserId,
    /// RequestedSpecialtyId, PatientAge and OrganizationId read 0 when omitted, and Created reads
    /// DateTime.MinValue, so an absent value cannot be told apart from a real zero.
    /// </summary>
    [Route("/TwilioCC/CallMeBack/", "POST")]
    public class CallMeBackRequest : IReturn<CallMeBackRequestResponse>
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string FullName_ar { get; set; }
        public string UserCountry { get; set; }
        public string UserTenant { get; set; }
        public string Info { get; set; }
        public string Info_ar { get; set; }
        public string Info_tr { get; set; }
        public string ProfilePic { get; set; }
        public int RequestedSpecialtyId { get; set; }
        public string RequestedSpecialtyTitle { get; set; }
        public string CaseBriefDescription { get; set; }
        public bool ConsultForSameUser { get; set; }
        public string PatientGender { get; set; }
        public int PatientAge { get; set; }
        public DateTime Created { get; set; }
        public string UserCulture { get; set; } 
        public int OrganizationId { get; set; }
        public string OrganizationCode { get; set; }
        public string ClientId { get; set; }
        public string CaseBriefVoiceMessageId { get; set; }
    }

    public class CallMeBackRequestResponse : IHasResponseStatus
    {
        /// <summary>
        /// RequestId is an int and TaskSid a string, and the two are returned together so the
        /// caller can refer to the request by either one.
        /// </summary>
        public int RequestId { get; set; }
        public string TaskSid { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }   

    #endregion    

    #region Capability Token

    // Request DTO
    [Route("/TwilioCC/Token/{UserName}/{UserId}", "GET")]
    [Route("/TwilioCC/Token/", "GET")]
    public class CapabilityToken : IReturn<CapabilityTokenResponse>
    {
        /// <summary>
        /// Both routes map to this class. With the first route, UserName and UserId come from the
        /// path segments. With the bare /TwilioCC/Token/ route they can only come from the query
        /// string, and an omitted UserId stays 0.
        /// </summary>
        public int UserId { get; set; }
        public string UserName { get; set; }
    }

    // Response DTO
    public class CapabilityTokenResponse : IHasResponseStatus
    {
        public string Token { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion    

    #region Task Assignment API Classes

    // Request DTO
    [Route("/TwilioCC/TaskAssignmentCallBack/", "POST")]
    public class TaskAssignmentCallback : IReturn<TaskAssignmentCallbackResponse>
    {
        /// <summary>
        /// WorkerAttributes and TaskAttributes are plain strings, so any structured content inside
        /// them has to be parsed by whoever handles this request.
        /// </summary>
        public string WorkerSid { get; set; }
        public string WorkerAttributes { get; set; }
        public string TaskSid { get; set; }
        public string TaskAttributes { get; set; }
        public string ReservationSid { get; set; }
    }

    // Request DTO
    [Route("/TwilioCC/TaskAssignmentCallBackPrep/", "POST")]
    public class TaskAssignmentCallBackPrep : IReturn<TaskAssignmentCallbackResponse>
    {
        /// <summary>
        /// Has the same five fields and the same response class as TaskAssignmentCallback, so the
        /// two requests can only be told apart by which path was called.
        /// </summary>
        public string WorkerSid { get; set; }
        public string WorkerAttributes { get; set; }
        public string TaskSid { get; set; }
        public string TaskAttributes { get; set; }
        public string ReservationSid { get; set; }
    }

    // Response DTO
    public class TaskAssignmentCallbackResponse : IHasResponseStatus
    {
        /// <summary>
        /// The lowercase and underscore names are written to the wire as declared, so renaming a
        /// property changes the key the caller reads.
        /// </summary>
        public string instruction { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public string url { get; set; }
        /// <summary>
        /// An int with no unit stated in the type, and an unset value serializes as 0.
        /// </summary>
        public int timeout { get; set; }
        public string record { get; set; }
        public string status_callback_url { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion

    #region TeleSales API Classes
    /// <summary>
    /// Has the same shape as CallMeBackRequest but without the country, tenant, Turkish info,
    /// patient and voice-message fields.
    /// </summary>
    [Route("/TwilioCC/TeleSalesCallBackRequest/", "POST")]
    public class TeleSalesCallBackRequest : IReturn<TeleSalesCallBackRequestResponse>
    {
        public int UserId { get; set; }
        public string UserName { get; set; }        
        public string UserCulture { get; set; }
        public string FullName { get; set; }
        public string FullName_ar { get; set; }
        public string Info { get; set; }
        public string Info_ar { get; set; }        
        public string ProfilePic { get; set; }
        public int RequestedSpecialtyId { get; set; }
        public string RequestedSpecialtyTitle { get; set; }
        public string CaseBriefDescription { get; set; }
        public DateTime Created { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationCode { get; set; }        
        public string ClientId { get; set; }
    }

    public class TeleSalesCallBackRequestResponse : IHasResponseStatus
    {
        public int RequestId { get; set; }
        public string TaskSid { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    // Request DTO
    [Route("/TwilioCC/TeleSalesAssignmentCallBack/", "POST")]
    public class TeleSalesAssignmentCallBack : IReturn<TeleSalesAssignmentCallbackResponse>
    {
        /// <summary>
        /// Matches TaskAssignmentCallback field for field but returns
        /// TeleSalesAssignmentCallbackResponse. That class has the same properties, yet it is a
        /// separate type, so a change to one response shape has to be copied to the other by hand.
        /// </summary>
        public string WorkerSid { get; set; }
        public string WorkerAttributes { get; set; }
        public string TaskSid { get; set; }
        public string TaskAttributes { get; set; }
        public string ReservationSid { get; set; }
    }

    // Response DTO
    public class TeleSalesAssignmentCallbackResponse : IHasResponseStatus
    {
        public string instruction { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public string url { get; set; }
        public int timeout { get; set; }
        public string record { get; set; }
        public string status_callback_url { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion

    #region LabResults API Classes
    /// <summary>
    /// Has exactly the same properties as TeleSalesCallBackRequest, and the two differ only in
    /// their route and their response class.
    /// </summary>
    [Route("/TwilioCC/LabResultsCallBackRequest/", "POST")]
    public class LabResultsCallBackRequest : IReturn<LabResultsCallBackRequestResponse>
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserCulture { get; set; }
        public string FullName { get; set; }
        public string FullName_ar { get; set; }
        public string Info { get; set; }
        public string Info_ar { get; set; }
        public string ProfilePic { get; set; }
        public int RequestedSpecialtyId { get; set; }
        public string RequestedSpecialtyTitle { get; set; }
        public string CaseBriefDescription { get; set; }
        public DateTime Created { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationCode { get; set; }
        public string ClientId { get; set; }
    }

    public class LabResultsCallBackRequestResponse : IHasResponseStatus
    {
        public int RequestId { get; set; }
        public string TaskSid { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion
}
