using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Plain text or tag search of the browser; BrowserAdvancedSearchData adds the criteria.
    /// </summary>
    [Route("/BrowserSearchData/", "GET")]
    public class BrowserSearchData : IReturn<SectionsDataResponse>
    {
        public string SearchText { get; set; }
        public string SearchTag { get; set; }
        public SearchResultsLimiter SearchResultsLimiter { get; set; }
        public bool StoreInRecentSearches { get; set; }
        public int? RequestedCountryId { get; set; }
        public int OrganizationId { get; set; }
        public int InsuranceFilterId { get; set; }
    }

    /// <summary>
    /// The user's search-related data: recent searches and the tag sections.
    /// </summary>
    [Route("/BrowserSearchData/Related", "GET")]
    public class BrowserSearchRelatedData : IReturn<BrowserSearchResponse>
    {
    }

    public class BrowserSearchResponse : IHasResponseStatus
    {
        public List<SearchDto> Results { get; set; }
        public List<BrowserSectionDto> Sections { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
