
/*
 * Parameters for looking up one bundle by code, optionally narrowed to a buyer and a tenant, with
 * a listing type and a flag to return only basic details.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class BundleDto
    {
        public string BundleCode { get; set; }
        public int? BuyerUserAuthId { get; set; }
        public bool FetchBasicBundleInfoOnly { get; set; }
        public BundlesListingType BundlesListingType { get; set; }
        public int? TenantId { get; set; }
        public BundleDto() { }
    }
}
