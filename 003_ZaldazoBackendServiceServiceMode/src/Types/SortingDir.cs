/*
 * Sort directions; Desc is 0, so an unset direction sorts descending.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum SortingDir
    {
        Desc,
        Asc
    }
}
