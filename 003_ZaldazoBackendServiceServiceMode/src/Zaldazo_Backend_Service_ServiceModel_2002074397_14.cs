/*
 * GET request and response DTOs that return the lookup lists a wellness-program search screen
 * needs, optionally per tenant and culture.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/WellnessPrograms/LookupData", "GET")]
    public class WellnessProgramsLookupRequest : IReturn<WellnessProgramsLookupResponse>
    {
        public int? TenantId { get; set; }
        public string Culture { get; set; }
    }
    /// <summary>
    /// Implements IHasResponseStatus so ServiceStack can put error details in ResponseStatus.
    /// </summary>
    public class WellnessProgramsLookupResponse : IHasResponseStatus
    {
        public List<Types.WellnessProgramTagDto> Usecases { get; set; }
        public List<Types.WellnessProgramsRelatedMedicalCareType> MedicalCareTypes { get; set; }
        /// <summary>
        /// Sorting choices and price ranges share DoctorBrowserFilterOption as their item type.
        /// </summary>
        public List<DoctorBrowserFilterOption> SortingOptions { get; set; }
        public List<Types.WellnessProgramCategory> ProgramsCategories { get; set; }
        public List<DoctorBrowserFilterOption> PriceRanges { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
