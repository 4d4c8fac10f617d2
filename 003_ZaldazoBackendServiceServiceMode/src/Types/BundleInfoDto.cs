using System;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Bundle details together with its list of providers. The localized getters read the static
    /// per-thread CurrentLanguageCode.
    /// </summary>
    public class BundleInfoDto
    {
        /// <summary>
        /// This writes the static per-thread language, not a per-instance one, so it changes what every
        /// BundleInfoDto and NewBundleInfo returns on the current thread.
        /// </summary>
        public BundleInfoDto(string culture)
        {
            CurrentLanguageCode = culture;
        }

        /// <summary>
        /// Leaves the static language as it is, so this instance reads whatever value was set last on
        /// the reading thread.
        /// </summary>
        public BundleInfoDto()
        {
        }

        public int BundleId  { set; get; }
        public string BundleLogo { get; set; }
        public string BundleLogoThumbnail { get; set; }
        public string MarketingPageUrl { set; get; }
        public string BundleName_ar  { set; get; }
        public string BundleName_en  { set; get; }
        public string BundleName_tr { get; set; }

        /// <summary>
        /// Any code other than exactly "ar" or "tr", null included, returns English. An
        /// untranslated value comes back as null.
        /// </summary>
        public string BundleName
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return BundleName_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return BundleName_tr;
                }

                return BundleName_en;
            }
        }

        public string BundleDescription_en { get; set; }
        public string BundleDescription_ar { get; set; }
        public string BundleDescription_tr { get; set; }

        public string BundleDescription
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return BundleDescription_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return BundleDescription_tr;
                }

                return BundleDescription_en;
            }
        }

        public int CurrencyId  { set; get; }
        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_ar { get; set; }
        public string CurrencyCode_tr { get; set; }
        /// <summary>
        /// Currency code text in the current language, chosen by the same rule as BundleName.
        /// </summary>
        public string CurrencyCode
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return CurrencyCode_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return CurrencyCode_tr;
                }

                return CurrencyCode_en;
            }
        }
        public int? SubscriptionsInDays  { set; get; }
        public int? BonusSubscriptionsInDays  { set; get; }
        public float? SubscriptionConsultDiscount  { set; get; }
        public int? BundleConsults  { set; get; }
        public int? BonusConsults  { set; get; }
        public float BundlePrice { set; get; }
        public float? VATPercentage  { set; get; }
        public float? AppliedVatValue  { set; get; }
        public float BundleFinalPrice { set; get; }
        public int? TenantId  { set; get; }
        public bool? TenantEnabled  { set; get; }
        public int TenantCountryId  { set; get; }
        public string MedicalCategoryTitle_en  { set; get; }
        public string MedicalCategoryTitle_ar  { set; get; }
        public string MedicalCategoryTitle_tr { get; set; }
        /// <summary>
        /// Category title in the current language, chosen by the same rule as BundleName.
        /// </summary>
        public string MedicalCategoryTitle
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return MedicalCategoryTitle_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return MedicalCategoryTitle_tr;
                }

                return MedicalCategoryTitle_en;
            }
        }
        public int ConsultationType { get; set; }
        public int BundleTypeId { get; set; }
        public bool MustLinkToDoctor  { set; get; }
        public string Code { get; set; }
        /// <summary>
        /// This list is null unless it is assigned, so check for null before iterating.
        /// </summary>
        public List<BundleProviderDto> BundleProviders { get; set; } 
        public DateTime Created { get; set; }
        public DateTime? Modified  { set; get; }

        /// <summary>
        /// This value is static and shared by every instance on the same thread. It is set by the culture
        /// constructor and by NewBundleInfo.
        /// </summary>
        public static string CurrentLanguageCode
        {
            get { return currentLanguageCode; }
            set { currentLanguageCode = value; }
        }

        [ThreadStatic]
        private static string currentLanguageCode;
    }
}
