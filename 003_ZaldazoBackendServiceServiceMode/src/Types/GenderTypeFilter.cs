/*
 * Gender filter with Male as 0; GenderFilterOption uses 1 for Male.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum GenderTypeFilter
    {
        Male,
        Female
    }
}
