// Stand-in back end: the contact centre of the instant ("consult a doctor now") consultation, the TwilioCC routes the
// app's BLL calls. Its status (taking new requests, task time-out, not-accepting messages, waiting estimate and counts)
// comes from the seed's ContactCenter entry, its doctors' online state and the requests waiting in the store; a
// member's call-back request and a pre-paid one (with the order item bought at checkout) are stored for the user and
// wait for a doctor, until the user cancels them or the app reports the time-out. What the contact centre's doctor
// does next is another app's and is not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.StandIn
{
    /// <summary>The contact centre as seeded: whether it takes new requests, the task time-out and its doctors.</summary>
    public class ContactCenter
    {
        public bool AcceptingNewRequests { get; set; }
        public int TaskTimeoutInSeconds { get; set; }
        public string NotAcceptingMessage_en { get; set; }
        public string NotAcceptingMessage_ar { get; set; }
        /// <summary>The doctors who take the requests (workers): idle while online.</summary>
        public List<int> DoctorIds { get; set; } = new List<int>();
        /// <summary>The minutes a doctor takes on a request, for the waiting estimate.</summary>
        public int MinutesPerRequest { get; set; }
    }

    /// <summary>A request sent to the contact centre: Waiting, then Cancelled or TimedOut.</summary>
    public class ContactCenterRequest
    {
        public int Id { get; set; }
        public string TaskSid { get; set; }
        public int UserId { get; set; }
        public bool PrePaid { get; set; }
        public int? OrderItemId { get; set; }
        public string CaseBriefDescription { get; set; }
        public bool ConsultForSameUser { get; set; }
        public string PatientGender { get; set; }
        public int PatientAge { get; set; }
        public string UserCulture { get; set; }
        public string State { get; set; } = "Waiting";
        public string Reason { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
    }

    /// <summary>Test-only: sets the contact centre's task time-out (when given) and answers the stored requests; nothing in the app sends it.</summary>
    [Route("/test-only/contact-center", "POST")]
    public class TestContactCenterRequest
    {
        public int? TaskTimeoutInSeconds { get; set; }
    }

    public class TestContactCenterResponse
    {
        public ContactCenter ContactCenter { get; set; }
        public List<ContactCenterRequest> Requests { get; set; }
    }

    public partial class Api
    {
        void RegisterContactCenter()
        {
            On<TestContactCenterRequest>((req, call) =>
            {
                if (req.TaskTimeoutInSeconds != null)
                    store.ContactCenter.TaskTimeoutInSeconds = req.TaskTimeoutInSeconds.Value;
                return new TestContactCenterResponse { ContactCenter = store.ContactCenter, Requests = store.ContactCenterRequests };
            });

            On<CCOperationalStatusRequest>((req, call) =>
            {
                var cc = store.ContactCenter;
                var pending = store.ContactCenterRequests.Count(r => r.State == "Waiting");
                var idle = cc.DoctorIds.Count(id => store.Doctor(id)?.Online == true);
                // The waiting ones and a new request, shared among the idle doctors (one at a time when none is idle).
                var minutes = cc.MinutesPerRequest * (int)Math.Ceiling((pending + 1) / (double)Math.Max(idle, 1));
                return new CCOperationalStatusResponse
                {
                    isCCAcceptingNewRequests = cc.AcceptingNewRequests,
                    CCTaskTimeoutInSeconds = cc.TaskTimeoutInSeconds,
                    CCNotAcceptingNewRequestsMessage_en = cc.NotAcceptingMessage_en,
                    CCNotAcceptingNewRequestsMessage_ar = cc.NotAcceptingMessage_ar,
                    EstimatedServingWaitingTime = TimeSpan.FromMinutes(minutes),
                    EstimatedServingWaitingTimePhrase = call.Language.StartsWith("ar") ? $"حوالي {minutes} دقائق" : $"About {minutes} minutes",
                    TasksPendingAssignmentCount = pending,
                    IdleWorkersCount = idle
                };
            });

            On<CallMeBackRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var r = NewContactCenterRequest(user, false, null, req.CaseBriefDescription, req.ConsultForSameUser, req.PatientGender, req.PatientAge, req.UserCulture);
                return new CallMeBackRequestResponse { RequestId = r.Id, TaskSid = r.TaskSid };
            });

            On<PrepaidInstantConsultRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var r = NewContactCenterRequest(user, true, req.OrderItemId, req.CaseBriefDescription, req.ConsultForSameUser, req.PatientGender, req.PatientAge, req.UserCulture);
                return new PrepaidInstantConsultRequestResponse
                {
                    RequestId = r.Id, TaskSid = r.TaskSid,
                    ConsultationOrderContactCenter = new ConsultationOrderContactCenterDto { Id = r.OrderItemId.ToString(), LastState = r.State }
                };
            });

            On<CancelCallMeBackRequest>((req, call) => { EndContactCenterRequest(call, false, req.RequestId, req.TaskSid, "Cancelled", req.Reason); return new CancelCallMeBackResponse(); });
            On<PrePaidInstantConsultCancelRequest>((req, call) => { EndContactCenterRequest(call, true, req.RequestId, req.TaskSid, "Cancelled", req.Reason); return new CancelCallMeBackResponse(); });
            On<SignalClientCallBackRequestTimeOut>((req, call) => { EndContactCenterRequest(call, false, req.RequestId, req.TaskSid, "TimedOut", null); return new SignalClientCallBackRequestTimeOutResponse(); });
            On<PrePaidInstantConsultTimedout>((req, call) => { EndContactCenterRequest(call, true, req.RequestId, req.TaskSid, "TimedOut", null); return new PrePaidInstantConsultTimedoutResponse(); });
        }

        ContactCenterRequest NewContactCenterRequest(User user, bool prePaid, int? orderItemId, string brief, bool forSameUser, string patientGender, int patientAge, string culture)
        {
            if (!store.ContactCenter.AcceptingNewRequests)
                throw new ApiError(400, "NotAcceptingNewRequests", store.ContactCenter.NotAcceptingMessage_en);
            var now = DateTime.UtcNow;
            var r = new ContactCenterRequest
            {
                Id = store.NewId(), TaskSid = "WT" + Guid.NewGuid().ToString("N"), UserId = user.Id, PrePaid = prePaid, OrderItemId = orderItemId,
                CaseBriefDescription = brief, ConsultForSameUser = forSameUser, PatientGender = patientGender, PatientAge = patientAge, UserCulture = culture,
                Created = now, Modified = now
            };
            store.ContactCenterRequests.Add(r);
            return r;
        }

        /// <summary>The user's waiting request (call-back or pre-paid, as the route) under this id and task sid ends in the state given.</summary>
        void EndContactCenterRequest(Call call, bool prePaid, int requestId, string taskSid, string state, string reason)
        {
            var user = call.RequireUser(store);
            var r = store.ContactCenterRequests.FirstOrDefault(x => x.Id == requestId && x.TaskSid == taskSid && x.UserId == user.Id && x.PrePaid == prePaid)
                ?? throw new ApiError(404, "NotFound", "Request not found");
            if (r.State != "Waiting")
                throw new ApiError(400, "RequestNotWaiting", "The request is no longer waiting");
            r.State = state;
            r.Reason = reason;
            r.Modified = DateTime.UtcNow;
        }
    }
}
