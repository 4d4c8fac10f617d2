/*
 * GET a consultation session's state by the path Id; ChannelName only binds from the query string,
 * and the result wraps a ConsultationSessionStateDto.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ConsultationSessions/{Id}", "GET")]
    public class ConsultationSessionState : IReturn<ConsultationSessionStateResponse>
    {
        public int Id { get; set; }
        public string ChannelName { get; set; }
    }
	public class ConsultationSessionStateResponse:IHasResponseStatus
	{
		public  ConsultationSessionStateDto Result {get;set;}

		public ResponseStatus ResponseStatus { get; set; }
	}
}
