using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// A charge issued over GET, so the request parameters travel in the query string.
    /// </summary>
    [Route("/Payment/Charge/", "GET")]
    public class ChargeCustomerRequest : IReturn<ChargeCustomerResponse>
    {
        public int UserId {get; set; }
        /// <summary>
        /// Sent as a string; the service must parse it, and the format it accepts is not fixed
        /// here.
        /// </summary>
        public string Amount { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ChargeCustomerResponse : IHasResponseStatus
    {
        /// <summary>
        /// Result says whether the charge went through; Message carries text either way.
        /// </summary>
        public bool Result { get; set; }
        public string Message { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
