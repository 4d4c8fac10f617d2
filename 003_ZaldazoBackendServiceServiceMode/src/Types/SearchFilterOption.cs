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
        // The app's filter sheet lists the filters in this order and makes the sub-specialty filter
        // depend on the third one added (Specialty), so these three come before Specilities.
        ServicesType,
        Insurance,
        Specialty,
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
        Home4Areas,
        Ratings,
        Language,
        DoctorTitles,
        Availability,
        ExperinceRange,
        Sex,
        CategoryInfo
    }
}
