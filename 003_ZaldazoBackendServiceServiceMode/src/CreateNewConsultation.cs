/*
 * Two ways to create a consultation session, both answered with a ConsultationSessionResponse that
 * wraps a ConsultationSessionDto. One is a POST whose fields come in the body. The other is a GET
 * whose path carries the consult type, customer id and doctor id.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/CreateNewConsultation/", "POST")]
    public class ConsultationSession : IReturn<ConsultationSessionResponse>
    {
        public string SubscriberDocId { get; set; }
        public string SubscriberCustomerId { get; set; }
        public string SessionType { get; set; }
    }
	public class ConsultationSessionResponse:IHasResponseStatus
	{
		public ConsultationSessionDto Result {get;set;}

		public ResponseStatus ResponseStatus { get; set; }
	}

    /// <summary>
    /// ConsultType is parsed from its path segment into the ConsultationType enum; SessionType is
    /// not in the path, so it only binds from the query string.
    /// </summary>
    [Route("/Consultations/Create/{ConsultType}/UserId/{SubscriberCustomerId}/DoctorId/{SubscriberDocId}", "GET")]
    public class AdhocConsultationSessionCreationRequest : IReturn<ConsultationSessionResponse>
    {
        public string SubscriberDocId { get; set; }
        public string SubscriberCustomerId { get; set; }
        public string SessionType { get; set; }
        public ConsultationType ConsultType { get; set; }
        
       
    }
}
