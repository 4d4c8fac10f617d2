/*
 * Adds a Min and an optional Max price to a filter option; a null Max means no upper bound.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel.SearchCriteriaComponent
{
    public class WellnessProgramsPriceRangeOption: DoctorBrowserFilterOption
    {

       public float Min { get; set; }
       public float? Max { get; set; }
    }
}
