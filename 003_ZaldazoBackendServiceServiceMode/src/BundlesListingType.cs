/*
 * Listing scopes; All is 0, the value an unset field holds.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum BundlesListingType
    {
        All,
        Bundles,
        Labs
    }
}
