/*
 * A parameterless GET returning whether the service is available for the user's country; no user
 * or country field is sent in the request.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ZaldazoAnyTimeService", "GET")]
    public class ZaldazoAnyTimeServiceRequest: IReturn<ZaldazoAnyTimeServiceResponse>
    {
    }

    public class ZaldazoAnyTimeServiceResponse:IHasResponseStatus
    {
        public bool IsServiceAvailableForUserCountry { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
