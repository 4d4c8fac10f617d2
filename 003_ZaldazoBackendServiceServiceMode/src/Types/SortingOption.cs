/*
 * Sort options; BestResults is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum SortingOption
    {
        BestResults,
        TheHighestRated,
        PriceLowToHigh,
        PriceHighToLow,
        BestMatchingResults
    }
}
