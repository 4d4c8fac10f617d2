/*
 * ServiceStack request and reply contracts for two task flows. A booking request posts user,
 * specialty and patient details and gets back a request id and a task sid. Each of the lab-results
 * and booking flows also has its own assignment callback. That callback posts worker, task and
 * reservation fields and is answered with an instruction object whose property names are
 * lowercase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Assignment CallBack

    #region Worker called to accept reservation first time

    //
    // Return TwiML instruction back to TW
    // 
    [Route("/TwilioCC/LabResultsAssignmentCallBack/", "POST")]
    public class LabResultsAssignmentCallBack : IReturn<LabResultsAssignmentCallBackResponse>
    {
        /// <summary>
        /// Every field arrives as a flat string. WorkerAttributes and TaskAttributes hold raw text,
        /// so the handler must parse any structure inside them.
        /// </summary>
        public String WorkerSid { get; set; }
        public String WorkerAttributes { get; set; }

        public String TaskSid { get; set; }
        public String TaskAttributes { get; set; }
        public String ReservationSid { get; set; }
    }

    public class LabResultsAssignmentCallBackResponse : IHasResponseStatus
    {
        /// <summary>
        /// These names are lowercase or snake_case as written, so the serialized keys come out
        /// exactly as instruction, from, to, url, timeout, record and status_callback_url rather
        /// than in PascalCase.
        /// </summary>
        public string instruction { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public string url { get; set; }
        /// <summary>
        /// An int, so it serializes as 0 when the handler leaves it unset.
        /// </summary>
        public int timeout { get; set; }
        public string record { get; set; }
        public string status_callback_url { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }

    #endregion

    #region Task callback requests

    //
    // Notify Us when a task created by Twilio
    // 
    [Route("/TwilioCC/AppointmentBookingCallBackRequest/", "POST")]
    public class AppointmentBookingCallBackRequest : IReturn<AppointmentBookingCallBackRequestResponse>
    {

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
        /// A non-nullable DateTime, so an omitted value binds as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime Created { get; set; }
        public String UserCulture { get; set; }

        public int OrganizationId { get; set; }
        public string OrganizationCode { get; set; }

        public string ClientId { get; set; }
        /// <summary>
        /// Open-ended extra attributes. Values are typed object, so their runtime types depend on
        /// how the body was deserialized, and the dictionary is null when none are sent.
        /// </summary>
        public Dictionary<String, Object> AdditionalAttributes { get; set; }
    }

    public class AppointmentBookingCallBackRequestResponse : IHasResponseStatus
    {
        /// <summary>
        /// Both identifiers keep their defaults, 0 and null, unless the handler sets them.
        /// </summary>
        public int RequestId { get; set; }
        public String TaskSid { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion

    #region Worker called to accept reservation first time

    //
    // Return TwiML instruction back to TW
    // 
    [Route("/TwilioCC/AppointmentBookingAssignmentCallBack/", "POST")]
    public class AppointmentBookingAssignmentCallBack : IReturn<AppointmentBookingAssignmentCallBackResponse>
    {
        /// <summary>
        /// Same field set as LabResultsAssignmentCallBack, bound on a separate route so the booking
        /// flow is dispatched to its own handler.
        /// </summary>
        public String WorkerSid { get; set; }
        public String WorkerAttributes { get; set; }

        public String TaskSid { get; set; }
        public String TaskAttributes { get; set; }
        public String ReservationSid { get; set; }
    }

    public class AppointmentBookingAssignmentCallBackResponse : IHasResponseStatus
    {
        /// <summary>
        /// Mirrors the lab-results reply field for field, including the lowercase serialized keys.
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

    #endregion
}
