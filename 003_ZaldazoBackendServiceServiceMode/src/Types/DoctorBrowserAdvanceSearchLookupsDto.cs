/*
 * Carries the lookup lists for advanced doctor search: tenants, classifications, medical
 * categories, home areas, and rating, availability, sorting, result-type, insurance and language
 * options.
 */
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorBrowserAdvanceSearchLookupsDto
    {
        /// <summary>
        /// Only the three All* lists start empty; the option lists and HomeAreas stay null until
        /// something assigns them.
        /// </summary>
        public DoctorBrowserAdvanceSearchLookupsDto()
        {
            AllActiveTenant = new List<TenantDto>();
            AllClasifications = new List<ClassificationsDto>();
            AllMedicalCategories = new List<MedicalCategoryDto>();
        }
        public List<TenantDto> AllActiveTenant { get; set; }
        public List<ClassificationsDto> AllClasifications { get; set; }
        public List<MedicalCategoryDto> AllMedicalCategories { get; set; }
        public List<DoctorBrowserFilterOption> RatingOptions { get; set; }
        public List<AvailabilityStatusTypeDto> AvailabilityOptions { get; set; }
        public List<DoctorBrowserFilterOption> SortingOptions { get; set; }
        public List<DoctorBrowserFilterOption> AdvancedSearchResultsLimiter { get; set; }
        public List<CityDto> HomeAreas { get; set; }
        public List<InsuranceProviderBasicInfo> InsuranceOptions { get; set; }
        public List<DoctorBrowserFilterOption> Languages { get; set; }

    }
}
