/*
 * Contracts for changing a consultation after creation. A PUT updates a session's state, progress,
 * rating, review, rejection reason and task id. Two POSTs ask for or reject a patient's legal
 * information, and a GET records whether a consultation is eligible for payment. Every response
 * implements IHasResponseStatus, so failures surface in ResponseStatus.
 */
using System;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ConsultationSessions", "PUT")]
    public class ConsultationSessionUpdate : IReturn<ConsultationSessionUpdateResponse>
    {
        /// <summary>
        /// Id is not in the route, so it must come in the PUT body or query; an omitted Id binds as
        /// 0.
        /// </summary>
        public int Id { get; set; }
        public string LastState { get; set; }
        public int CompletionPercentage { get; set; }
        /// <summary>
        /// DidRate is nullable, so leaving it out differs from sending false; CompletionPercentage
        /// is a plain int with no range check here.
        /// </summary>
        public bool? DidRate { get; set; }
        public string Rating { get; set; }
        public string Review { get; set; }
        public string RejectionReason
        {
            get; set;
        }
        public string TaskSID { get; set; }
    }

    public class ConsultationSessionUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/ConsultationSessions/RequestLegalPatienInfo", "POST")]
    public class RequestLegalPatienInfoRequest: IReturn<RequestLegalPatienInfoResponse>
    {
        //the consultation for this request
        public int  ConsultationId { get; set; }

        //if the attached patient has aldy submtited the request the DR have to reconfirm , in this case this property will become true
        public bool DoctorConfirmedReRequest { get; set; }
        
    }

    public class RequestLegalPatienInfoResponse: IHasResponseStatus
    {
        public bool Result { get; set; }
        /// <summary>
        /// RequiresReconfirmation pairs with the request's DoctorConfirmedReRequest; Result and
        /// Message report the outcome.
        /// </summary>
        public bool RequiresReconfirmation { get; set; }
        public string Message { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/ConsultationSessions/RejectLegalPatienInfo", "POST")]
    public class RejectLegalPatienInfoRequest : IReturn<RejectLegalPatienInfoResponse>
    {
        //the consultation for this request
        public int ConsultationId { get; set; }

    }

    public class RejectLegalPatienInfoResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }


	/// <summary>
	/// Only Id and isEligibleForPayment are in the path; the reviewer, notes and date bind from the
	/// query string.
	/// </summary>
	[Route("/Consultations/{Id}/{isEligibleForPayment}", "GET")]
	public class ConsultationPaymentEligibilityUpdate : IReturn<ConsultationPaymentEligibilityUpdateResponse>
	{
		public int Id { get; set; }
		public bool isEligibleForPayment { get; set; }
		public string EligibilityReviewer { get; set; }
		public string EligibilityReviewNotes { get; set; }
		/// <summary>
		/// A non-nullable DateTime, so if it is not sent it binds as DateTime.MinValue rather than
		/// null.
		/// </summary>
		public DateTime EligiblityReviewDate { get; set; }
	}

	public class ConsultationPaymentEligibilityUpdateResponse : IHasResponseStatus
	{
		public ResponseStatus ResponseStatus { get; set; }
	}

}
