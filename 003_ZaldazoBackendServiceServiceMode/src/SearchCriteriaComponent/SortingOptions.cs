/*
 * Fills Options with four sort choices (best results, highest rated, price ascending and price
 * descending), each with Arabic and English titles and an Id from SortingOption.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Backend.Service.ServiceModel.SearchCriteriaComponent
{
    public class SortingOptions : BrowserFilterCriteria
    {
        public SortingOptions()
        {
            // Rebuilt for each instance. Title_Tr repeats the English text, and the label Most
            // Rated pairs with Id TheHighestRated.
            Options = new List<DoctorBrowserFilterOption>
            {
                new DoctorBrowserFilterOption{Title_Ar="افضل النتائج", Title_En="Best Results",Title_Tr="Best Results", Id=SortingOption.BestResults},
                new DoctorBrowserFilterOption{Title_Ar="الأعلى تقييما", Title_En="Most Rated",Title_Tr="Most Rated", Id=SortingOption.TheHighestRated},
                new DoctorBrowserFilterOption{Title_Ar="السعر من الأقل إلى الأعلى", Title_En="Price from low to high",Title_Tr="Price from low to high" ,Id=SortingOption.PriceLowToHigh},
                new DoctorBrowserFilterOption{Title_Ar="السعر من الأعلى إلى الأقل", Title_En="Price from high to low",Title_Tr="Price from high to low", Id=SortingOption.PriceHighToLow},
            };
        }        

    }
}
