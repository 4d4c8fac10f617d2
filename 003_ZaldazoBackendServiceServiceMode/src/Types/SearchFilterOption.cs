namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    //In DB I have this table and values in tblSearchFilter . Please update it if changed
    public enum SearchFilterOption
    {
        /// <summary>
        /// Values are implicit and mirrored in the table, so reordering breaks stored rows.
        /// </summary>
        AdvancedSearchResultsLimiter,
        InsuranceFilterId,
        Specilities,
        SubSpecialties,
        AvailabilityFilter,
        Pricing,
        DoctorHasPhoto,
        DoctorRate,
        Reviews,
        YearsOfExperience,
        DoctorLanguages,
        Gender,
        DoctorsTitle,
        HomeArea,
        Price,
        ServicesType,
        Specialty,
        Home4Areas,
        Insurance,
        Ratings,
        Language,
        DoctorTitles,
        Availability,
        ExperinceRange,
        Sex,
        CategoryInfo
    }
}
