namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are stored by position, so any change must also be made to the table.
    /// </summary>
    public enum AdvancedSearchResultsLimiter //I have these values in tblSearchFilter table in DB. if you change anything make sure to update it
    {
        Doctors,
        WellnessPrograms,
        HomeServices,
        Bundles,
        Labs,
        Doctor,
        Wellness,
        Labtest,
        HomeArea
    }
}
