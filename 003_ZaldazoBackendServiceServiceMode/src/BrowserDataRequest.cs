using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// First version of the home browser data; BrowserDataV2 is its successor.
    /// </summary>
    [Route("/BrowserData/", "GET")]
    public class BrowserData : IReturn<SectionsDataResponse>
    {
        public int? RequestedCountryId { get; set; }
        public int OrganizationId { get; set; }
        public int InsuranceFilterId { get; set; }
    }

    /// <summary>
    /// First version of the dynamic render data; BrowserDataRenderV2 is its post-login successor.
    /// </summary>
    [Route("/BrowserDynamicRenderData/", "GET")]
    public class BrowserDataRender : IReturn<SectionsDataResponse>
    {
        public int? RequestedCountryId { get; set; }
        public int OrganizationId { get; set; }
        public int InsuranceFilterId { get; set; }
    }

    /// <summary>
    /// Browser sections answered to the browser, search, render and consultation data requests.
    /// </summary>
    public class SectionsDataResponse : IHasResponseStatus
    {
        public List<BrowserSectionDto> Results { get; set; }
        /// <summary>
        /// The tenant the server served; the client stores its country when it changes.
        /// </summary>
        public UserTenant Tenant { get; set; }
        public bool ShouldShowInsuranceFilter { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
