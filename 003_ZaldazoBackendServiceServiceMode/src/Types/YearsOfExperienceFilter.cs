namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum YearsOfExperienceFilter
    {
        /// <summary>
        /// Starts at 1, so 0 means no experience filter was set.
        /// </summary>
        LessThanFiveYears = 1,
        FiveToTenYears,
        TenToFifteenYears,
        FifteenToTwentyYears,
        TwentyToTwentyFiveYears,
        TwentyFiveToThirtyYears,
        PlusThirtyYears
    }
}
