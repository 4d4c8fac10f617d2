using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// The insurance providers of one country, for the browser's insurance filter.
    /// </summary>
    [Route("/InsuranceProviders/{CountryId}", "GET")]
    public class InsuranceProviderListRequest : IReturn<InsuranceProviderResponse>
    {
        public int CountryId { get; set; }
    }

    public class InsuranceProviderResponse : IHasResponseStatus
    {
        public List<InsuranceProviderDto> Results { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
