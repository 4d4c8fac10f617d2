/*
 * Search scopes; None is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum SearchResultsLimiter
    {
        None,
        Doctors,
        Bundles,
        SearchAll
    }
}
