/*
 * Contracts for worker reservation, activity and task-cancellation operations. Workers are
 * addressed by UserName and UserId, reservations and tasks by their sids in the URL, and activity
 * by the ActivityStatus enum. Path-bound fields on GET routes must parse into their property
 * types. Each reply exposes ResponseStatus, and one response type is shared by both cancellation
 * requests.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Worker Reservation calls

    //
    // Check Worker's pending reservation status
    // 
    [Route("/TwilioCC/Worker/Reservation/Pending/{UserName}/{UserId}", "GET")]
    public class WorkerPendingReservation : IReturn<WorkerPendingReservationResponse>
    {
        /// <summary>
        /// Both values are path segments, so both must be present for the route to match.
        /// </summary>
        public string UserName { get; set; }
        public int UserId { get; set; }
    }

    public class WorkerPendingReservationResponse : IHasResponseStatus
    {
        public String WorkerSid { get; set; }
        public String ReservationSid { get; set; }
        public String TaskSid { get; set; }
        /// <summary>
        /// A string-to-string map here, unlike the raw attribute strings posted to the assignment
        /// callbacks.
        /// </summary>
        public Dictionary<String, String> TaskAttributes { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Worker accepts or reject reservation
    // 
    [Route("/TwilioCC/Worker/Reservation/{ReservationSid}/Reply/{ReservationStatus}", "POST")]
    public class WorkerReservationReply : IReturn<WorkerReservationReplyResponse>
    {
        public int UserId { get; set; }
        /// <summary>
        /// ReservationSid and ReservationStatus bind from the path. The status segment must parse
        /// as a ReservationStatus member, and UserId and TaskSid come from the body.
        /// </summary>
        public String ReservationSid { get; set; }
        public String TaskSid { get; set; }
        public ReservationStatus ReservationStatus { get; set; }
    }

    public class WorkerReservationReplyResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Change Worker activity status
    // 
    [Route("/TwilioCC/Worker/Activity/", "POST")]
    public class WorkerActivityUpdate : IReturn<WorkerActivityUpdateResponse>
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public ActivityStatus ActivityStatus { get; set; }

        /// <summary>
        /// Defaults to false when the field is omitted.
        /// </summary>
        public Boolean RejectPendingReservationsIfAny { get; set; }
    }

    public class WorkerActivityUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Change All Workers activity status
    // 
    [Route("/TwilioCC/TaskRouter/Workers/All/ActivityUpdate/{ActivityStatus}", "GET")]
    public class UpdateAllWorkersActivityStatus : IReturn<UpdateAllWorkersActivityStatusResponse>
    {
        /// <summary>
        /// Taken from the path of a GET route, so the segment must parse as an ActivityStatus
        /// member.
        /// </summary>
        public ActivityStatus ActivityStatus { get; set; }
    }

    public class UpdateAllWorkersActivityStatusResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Fetch worker's current status
    // 
    [Route("/TwilioCC/Worker/Activity/{UserName}/{UserId}", "GET")]
    [Route("/TwilioCC/Worker/Activity/", "GET")]
    public class WorkerActivityStatus : IReturn<WorkerActivityStatusResponse>
    {
        /// <summary>
        /// Two routes share this DTO. The full route binds both values from the path, while the
        /// bare route takes them from the query string, leaving null and 0 when absent.
        /// </summary>
        public string UserName { get; set; }
        public int UserId { get; set; }
    }

    public class WorkerActivityStatusResponse : IHasResponseStatus
    {
        public String UserName { get; set; }
        /// <summary>
        /// Returned as the enum itself, not the identifier string that ToFriendlyString produces.
        /// </summary>
        public ActivityStatus ActivityStatus { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Fetch Assigned worker
    // 
    [Route("/TwilioCC/Clients/Info/{TaskSid}", "GET")]
    public class TaskAssignedWorkerRequest : IReturn<TaskAssignedWorkerResponse>
    {
        /// <summary>
        /// Bound from the {TaskSid} path segment.
        /// </summary>
        public String TaskSid { get; set; }
    }

    public class TaskAssignedWorkerResponse : IHasResponseStatus
    {
        public string UserName { get; set; }
        /// <summary>
        /// Profile fields keep their defaults, 0 for UserId and null for the strings, unless the
        /// handler fills them.
        /// </summary>
        public int UserId { get; set; } // 232
        public String FullName { get; set; }
        public String FullName_ar { get; set; }
        public String Info { get; set; }// doctor info line 1
        public string Info_ar { get; set; }// doctor info line 1 in arabic
        public string Info_tr { get; set; }// doctor info line 1 in turkish
        public string ProfilePic { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion

    #region Task Cancellations

    //
    // Cancel Call Me Back task
    // 
    [Route("/TwilioCC/Tasks/Cancellation/{TaskSid}", "POST")]
    public class CancelCallMeBackRequest : IReturn<CancelCallMeBackResponse>
    {
        /// <summary>
        /// TaskSid comes from the path; RequestId and Reason come from the body, with RequestId 0
        /// if omitted.
        /// </summary>
        public String TaskSid { get; set; }
        public int RequestId { get; set; }
        public string Reason { get; set; }
    }

    //
    // Cancel Pre-paid instant consultation request
    // 
    [Route("/TwilioCC/Tasks/PrePaid/Cancellation/{TaskSid}", "POST")]
    public class PrePaidInstantConsultCancelRequest : IReturn<CancelCallMeBackResponse>
    {
        /// <summary>
        /// Same field set and reply type as CancelCallMeBackRequest, routed under the pre-paid
        /// path.
        /// </summary>
        public String TaskSid { get; set; }
        public int RequestId { get; set; }
        public string Reason { get; set; }
    }

    public class CancelCallMeBackResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Signal Client time out when no worker is available
    // 
    [Route("/TwilioCC/Tasks/SignalClientTimeOut/{TaskSid}", "POST")]
    public class SignalClientCallBackRequestTimeOut : IReturn<SignalClientCallBackRequestTimeOutResponse>
    {
        /// <summary>
        /// RequestId is 0 if omitted; only TaskSid is required to match the route.
        /// </summary>
        public int RequestId { get; set; }
        public String TaskSid { get; set; }
    }

    public class SignalClientCallBackRequestTimeOutResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
