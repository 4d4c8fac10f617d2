namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Keys of the user values kept in AppPreferencesHelper.
    /// </summary>
    public static class UserPreferenceKeys
    {
        public const string UserId = "UserId";
        public const string InsuranceProviderId = "InsuranceProviderId";
        public const string CurrentTenantCountryId = "CurrentTenantCountryId";
    }
}
