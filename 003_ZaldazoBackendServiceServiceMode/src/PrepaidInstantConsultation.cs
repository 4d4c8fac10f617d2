/*
 * Contracts for the pre-paid instant consultation flow. The consultation request posts user,
 * specialty, patient and optional order and vital-sign details, and gets back a request id, a task
 * sid and a contact-center order object. A separate assignment callback posts worker and task
 * fields and is answered with a lowercase-keyed instruction object. A timeout notice identifies
 * the task by the sid in its path plus a request id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Task callback requests

    //
    // Notify Us when a task created by Twilio
    // 
    [Route("/TwilioCC/PrepaidInstantConsultCallBack/", "POST")]
    public class PrepaidInstantConsultRequest : IReturn<PrepaidInstantConsultRequestResponse>
    {
        // Mandatory attributes
        public int UserId { get; set; } // 232
        public String UserName { get; set; }
        public String FullName { get; set; }
        public String FullName_ar { get; set; }
        public String UserCountry { get; set; }
        public String UserTenant { get; set; } // WE/Me/US
        public String Info { get; set; }// doctor info line 1
        public string Info_ar { get; set; }// doctor info line 1 in arabic
        public string Info_tr { get; set; }// doctor info line 1 in turkish
        public string ProfilePic { get; set; }

        public int RequestedSpecialtyId { get; set; }     // 232
        public string RequestedSpecialtyTitle { get; set; }
        public string CaseBriefDescription { get; set; }

        public Boolean ConsultForSameUser { get; set; }
        public string PatientGender { get; set; }
        public int PatientAge { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an omitted value binds as DateTime.MinValue.
        /// </summary>
        public DateTime Created { get; set; }
        public String UserCulture { get; set; }

        // Optional
        public int? OrderItemId { get; set; }
        /// <summary>
        /// OrganizationId is a plain int, so it defaults to 0 when omitted, unlike OrderItemId.
        /// </summary>
        public int OrganizationId { get; set; }
        public string OrganizationCode { get; set; }

        public string ClientId { get; set; }
        /// <summary>
        /// Values are typed object, and the whole dictionary is null when the caller sends none.
        /// </summary>
        public Dictionary<String, Object> AdditionalAttributes { get; set; }

        /// <summary>
        /// Null when no readings are sent at all.
        /// </summary>
        public PatientVitalSignsIdsDto PatientVitalSignsIdsDto { get; set; }
        public string CaseBriefVoiceMessageId { get; set; }
    }

    /// <summary>
    /// Holds three optional reading ids; each one is nullable on its own, so any subset can be
    /// present.
    /// </summary>
    public class PatientVitalSignsIdsDto
    {
        public int? OXId { get; set; }
        public int? BTId { get; set; }
        public int? BPId { get; set; }
    }

    public class PrepaidInstantConsultRequestResponse : IHasResponseStatus
    {
        public int RequestId { get; set; }
        public String TaskSid { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        /// <summary>
        /// Initialized inline, so a freshly constructed response always has this nested object even
        /// if the handler never assigns it.
        /// </summary>
        public ConsultationOrderContactCenterDto ConsultationOrderContactCenter { get; set; } = new ConsultationOrderContactCenterDto();
    }

    #endregion

    #region Worker called to accept reservation first time

    //
    // Return TwiML instruction back to TW
    // 
    [Route("/TwilioCC/PrepaidInstantConsultTaskAssignmentCallback/", "POST")]
    public class PrepaidInstantConsultTaskAssignmentCallback : IReturn<PrepaidInstantConsultTaskAssignmentCallbackResponse>
    {
        /// <summary>
        /// Assignment callback fields arrive as strings. WorkerAttributes and TaskAttributes carry
        /// raw text that the handler must parse.
        /// </summary>
        public String WorkerSid { get; set; }
        public String WorkerAttributes { get; set; }

        public String TaskSid { get; set; }
        public String TaskAttributes { get; set; }
        public String ReservationSid { get; set; }
    }

    public class PrepaidInstantConsultTaskAssignmentCallbackResponse : IHasResponseStatus
    {
        /// <summary>
        /// The lowercase and snake_case names are serialized as written, giving keys such as
        /// instruction, timeout and status_callback_url; timeout is 0 when unset.
        /// </summary>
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

    #region Task Cancellations

    //
    // Cancel Pre-paid instant consultation request
    // 
    [Route("/TwilioCC/Tasks/PrePaidInstantConsultTimedout/{TaskSid}", "POST")]
    public class PrePaidInstantConsultTimedout : IReturn<PrePaidInstantConsultTimedoutResponse>
    {
        /// <summary>
        /// TaskSid binds from the route's {TaskSid} segment. RequestId comes from the body and is 0
        /// if omitted.
        /// </summary>
        public int RequestId { get; set; }
        public String TaskSid { get; set; }
    }
    public class PrePaidInstantConsultTimedoutResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
