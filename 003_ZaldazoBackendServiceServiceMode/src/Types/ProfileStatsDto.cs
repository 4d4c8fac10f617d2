namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// One statistic shown on a user profile (UserProfileDto.ProfileStats).
    /// </summary>
    public class ProfileStatsDto
    {
    }
}
