/*
 * Declares a GET contract for bundle lookup whose properties all bind from the query string. It
 * has no IReturn, so typed clients must name the response type.
 */
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/BundleInfoSearch/", "GET")]
    public class BundleInfoSearchRequest
    {
        public string Culture { get; set; }
        public string BundleCode { get; set; }
        public BundlesListingType BundleListingType { get; set; }
        public int? RequestedCountryId { get; set; }
    }
}
