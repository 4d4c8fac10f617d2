namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Starts at 1; the later members follow on as 2 and 3.
    /// </summary>
    public enum AvailabilityFilter //In DB I have this table and values in tblAvailabilityFilter
    {
        WithinSixHours = 1,
        WithinTwentyFourHours,
        NotAvailableNow
    }
}
