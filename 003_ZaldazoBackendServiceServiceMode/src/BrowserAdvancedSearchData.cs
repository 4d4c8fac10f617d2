/*
 * Query DTO for the GET doctor advanced-search route, which ServiceStack answers with a
 * SectionsDataResponse. It carries free text, structured criteria, paging, insurance, price, area
 * and category filters.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/BrowserSearchData/Doctors/AdvancedSearch", "GET")]
    public class BrowserAdvancedSearchData : IReturn<SectionsDataResponse>
    {
        public string SearchText { get; set; }
        /// <summary>
        /// Starts as an empty criteria object, so it is not null when the client sends no criteria.
        /// </summary>
        public DoctorAdvancedSearchCriteria DoctorAdvancedSearch { get; set; } = new DoctorAdvancedSearchCriteria();
        public Types.AdvancedSearchResultsLimiter[] SearchResultsLimiter { get; set; }
        public string SearchTag { get; set; }
        public bool? Paginate { get; set; }
        public int ItemSkip { get; set; }
        /// <summary>
        /// Paging works as an offset: ItemSkip items are skipped, and at most PageSize items (20 by
        /// default) are requested.
        /// </summary>
        public int PageSize { get; set; } = 20;
        public int? RequestedCountryId { get; set; }
        public int OrganizationId { get; set; }
        public int InsuranceFilterId { get; set; }
        public int[] InsuranceFilterIds { get; set; }
        public bool StoreInRecentSearches { get; set; } = false;
        public float? PriceFrom { get; set; }
        public float? PriceTo { get; set; }
        public int[] HomeArea { get; set; }
        public int[] BundleCategories { get; set; }
        public int[] WellnessCategories { get; set; }
    }
}
