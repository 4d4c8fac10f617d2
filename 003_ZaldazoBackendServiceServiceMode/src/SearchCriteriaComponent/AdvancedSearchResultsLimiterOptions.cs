/*
 * Fills Options with four result-type choices (doctors, wellness programs, home labs and bundles),
 * each with Arabic and English titles and an Id from AdvancedSearchResultsLimiter.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.SearchCriteriaComponent
{
    public class AdvancedSearchResultsLimiterOptions : BrowserFilterCriteria
    {
        public AdvancedSearchResultsLimiterOptions()
        {
            // Each construction builds a fresh list, so changing one instance's Options never
            // affects another. Title_Tr repeats the English text.
            Options = new List<DoctorBrowserFilterOption>
            {
                new DoctorBrowserFilterOption{Title_Ar="الأطباء", Title_En="Doctors",Title_Tr="Doctors",Id=AdvancedSearchResultsLimiter.Doctors},
                new DoctorBrowserFilterOption{Title_Ar="برامج عناية صحية ونفسية", Title_En="Wellness Programs",Title_Tr="Wellness Programs", Id=AdvancedSearchResultsLimiter.WellnessPrograms},
                new DoctorBrowserFilterOption{Title_Ar="تحاليل وفحوصات منزلية", Title_En="Home Labs",Title_Tr="Home Labs", Id=AdvancedSearchResultsLimiter.HomeServices},
                new DoctorBrowserFilterOption{Title_Ar="الباقات", Title_En="Bundles",Title_Tr="Bundles", Id=AdvancedSearchResultsLimiter.Bundles},
            };
        }

    }
}
