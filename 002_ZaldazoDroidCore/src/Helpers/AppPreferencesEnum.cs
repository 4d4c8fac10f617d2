/*
 * Collects the keys as constants whose text matches their names. Code that passes the same words
 * as literals reaches the same stored entries, as ForceManualLogin does for the password and
 * tokens.
 */
namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Keys of the values kept in AppPreferencesHelper; each key is its own name.
    /// </summary>
    public static class AppPreferencesEnum
    {
        public const string UserName = "UserName";
        /// <summary>
        /// UserId, InsuranceProviderId and CurrentTenantCountryId have the same text as the
        /// UserPreferenceKeys constants, so both classes address one entry.
        /// </summary>
        public const string UserId = "UserId";
        public const string UserOverridenAppleLanguages1 = "UserOverridenAppleLanguages1";
        public const string LanguageHasChanged = "LanguageHasChanged";
        /// <summary>
        /// ForceManualLogin removes this key and both token keys to drop the stored session.
        /// </summary>
        public const string UserPassword = "UserPassword";
        public const string InsuranceProviderId = "InsuranceProviderId";
        public const string OrganizationId = "OrganizationId";
        public const string TenantCountryId = "TenantCountryId";
        public const string TenantCountryISOCode = "TenantCountryISOCode";
        /// <summary>
        /// Read with AppPreferencesHelper.GetInt when a deep link opens a doctor category or a
        /// search.
        /// </summary>
        public const string CurrentTenantCountryId = "CurrentTenantCountryId";
        public const string CookiesValue = "CookiesValue";
        public const string jwtToken = "jwtToken";
        public const string tempJwtToken = "tempJwtToken";
        public const string JustLoggedOut = "JustLoggedOut";
        public const string ReferrerSearchTerm = "ReferrerSearchTerm";
        public const string ReferrerUseCaseId = "ReferrerUseCaseId";
        public const string DoctorAgreementIAgree = "DoctorAgreementIAgree";
        public const string Latitude = "Latitude";
        public const string Longitude = "Longitude";
        public const string LocationCountryISOCode = "LocationCountryISOCode";
        public const string LocationCity = "LocationCity";
        public const string AdministrativeArea = "AdministrativeArea";
    }
}
