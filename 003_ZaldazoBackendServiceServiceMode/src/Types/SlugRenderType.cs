namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Tells the client how to resolve a section Slug into a link or search.
    /// </summary>
    public enum SlugRenderType //If you add update the database as well in tblSlugRenderType
    {
        /// <summary>
        /// Values are explicit with 2 unused, so Search is 3; keep these numbers in step with the
        /// table.
        /// </summary>
        Home = 0, //Meant to be the parent URL of this Asset. This means this asset is the Home of the Exhibit (Like Visit Egypt every location may have many exhibit or assets but one visit Egypt page is defalt parent one) 
        Detail = 1, //This means that this URL is the url for a detail of the current Object/
        Search = 3, //Means the object and its related objecst are searchable or Browesable in general search and can hae a static schema URL(With a slug indexed)
        DeeplinkAdvancedSearchSlug,
        DeeplinkSingleSpecialtyBySpecialtyIdSlug,
        DeeplinkAdvancedSearchSectionSlug,
        DeeplinkAdvancedSearchSectionsSlug,
        DeeplinkAdvancedSearchSectionsBySpecialtySlug,
        GivvyDoctorListingSlug,
        Generic,
        NoDetail,
        DetailBundle,
        ListView,
        DoctorSearch,
        DoctorGroupSearch,
        Advanced,
        CategoryToGeneralList
    }
}
