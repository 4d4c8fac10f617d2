/*
 * Two POST lookups of consultation sessions. A finder filters by consultation, doctor, customer,
 * channel, session type and status and returns a plain list. An admin listing takes an optional
 * consultation id with paging and also reports TotalRecords.
 */
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
	[Route("/ConsultationSessions/", "POST")]
    public class ConsultationSessionFinder : IReturn<ConsultationSessionsResponse>
    {
        public int ConsultationId { get; set; }
		public string SubscriberDocId { get; set; }
        public string SubscriberCustomerId { get; set; }
        public string ChannelName { get; set; }
        /// <summary>
        /// SessionType is an int here, though the create requests send it as a string.
        /// </summary>
        public int SessionType { get; set; }
	    public string Status { get; set; }
    }
	public class ConsultationSessionsResponse:IHasResponseStatus
	{
		public List<ConsultationSessionDto> Result {get;set;}

		public ResponseStatus ResponseStatus { get; set; }
	}

    [Route("/Admin/ConsultationSessions/", "POST")]
    public class ConsultationSessionListing : IReturn<ConsultationSessionListingResponse>
    {
        /// <summary>
        /// These filters are nullable, so omitted ones bind as null. The finder's int fields
        /// instead default to 0, so a finder sent without ConsultationId carries 0.
        /// </summary>
        public int? ConsultationId { get; set; }
        public int? PageNumber { get; set; }
        public int? PageSize { get; set; }
    }
    public class ConsultationSessionListingResponse : IHasResponseStatus
    {
        public List<ConsultationSessionDtoAdmin> Result { get; set; }
        public int TotalRecords { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
