/*
 * Insurance filter sentinels: 0 is unspecified, and negative values mean not-accepting and all.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum InsuranceFilterId
    {
        Unspecified = 0,
        NotAccepting = -1,
        All = -2
    }
}
