/*
 * Query DTO for searching wellness programs over GET. It filters by text, care types, categories,
 * use cases and price ranges, and supports offset paging and sorting. Two small helper types
 * describe category filters and price bounds.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/WellnessPrograms", "GET")]
    public class WellnessProgramsSearchRequest : IReturn<WellnessProgramsSearchResponse>
    {
        public string SearchText { get; set; }
        public string SearchTag { get; set; }
        /// <summary>
        /// Paging is on by default with 20 items a page. ItemSkip sets the offset, so ItemSkip 40
        /// with PageSize 20 asks for the third page.
        /// </summary>
        public bool Paginate { get; set; } = true;
        public int PageSize { get; set; } = 20;
        public int? TenantId { get; set; }
        public Types.SortingOption OrderBy { get; set; }

        public int[] CareTypes { get; set; }
        public int[] Categories { get; set; }
        public int[] Usecases { get; set; }
        /// <summary>
        /// Categories can be given either as ProgramsCategories, pairing an Id with an optional
        /// care type, or as plain ids in ProgramsCategoriesIds.
        /// </summary>
        public List<ProgramsCategory> ProgramsCategories { get; set; }
        public int[] ProgramsCategoriesIds { get; set; }
        public int ItemSkip { get; set; }

        public int? RequestedCountryId { get; set; }
        public bool StoreInRecentSearches { get; set; } = false;
        public List<PriceRange> PriceRanges { get; set; }
    }

    public class ProgramsCategory
    {
        public int Id { get; set; }
        public int? CareType { get; set; }
    }

    public class PriceRange
    {
        public float Min { get; set; }
        /// <summary>
        /// Max is nullable, so a range can have no upper bound, for example Min 500 with no Max.
        /// </summary>
        public float? Max { get; set; }
    }

}
