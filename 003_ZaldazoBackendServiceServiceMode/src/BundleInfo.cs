using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class BundleInfo
    {
        /// <summary>
        /// Stores the culture on this instance, so its localized getters follow the culture passed
        /// here. A call with no argument uses "ar". The static value is also updated.
        /// </summary>
        public BundleInfo(String culture = "ar") //Default:ar
        {
            BundleInfo.CurrentLanguageCode = culture;
            _languageCode = culture;
            
        }
        private readonly String _languageCode;
        /// <summary>
        /// Shared across all instances and threads. The localized getters compare the instance
        /// culture exactly and case-sensitively, so "AR" or "ar-SA" falls through to English.
        /// </summary>
        public static String CurrentLanguageCode { get; set; }
        public int BundleId { get; set; }
        public string BundleLogo { get; set; }
        public string BundleLogoThumbnail { get; set; }
        public string BundleName_ar { get; set; }
        public string BundleName_en { get; set; }
        public string BundleName_tr { get; set; }
        /// <summary>
        /// Picks the name by the instance culture: "ar" gives the Arabic name, "tr" gives Turkish,
        /// and any other value, including null, gives English. The chosen field is returned as it
        /// is, so an empty localized name is not replaced by the English one.
        /// </summary>
        public string BundleName
        {
            get
            {
                if (_languageCode == "ar")
                    return BundleName_ar;
                else if (_languageCode == "tr")
                {
                    return BundleName_tr;
                }
                return BundleName_en;


            }
        }
        public string BundleDescription_en { get; set; }
        public string BundleDescription_ar { get; set; }

        public string BundleDescription_tr { get; set; }
        /// <summary>
        /// Uses the same language selection as BundleName. A missing Arabic or Turkish description
        /// comes back as null, not as the English text.
        /// </summary>
        public string BundleDescription
        {
            get
            {
                if (_languageCode == "ar")
                    return BundleDescription_ar;
                else if (_languageCode == "tr")
                {
                    return BundleDescription_tr;
                }
                return BundleDescription_en;
            }
        }
        public int CurrencyId { get; set; }
        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_ar { get; set; }

        public string CurrencyCode_tr { get; set; }
        /// <summary>
        /// Uses the same language selection as BundleName, choosing between the currency code
        /// variants.
        /// </summary>
        public string CurrencyCode
        {
            get
            {
                if (_languageCode == "ar")
                    return CurrencyCode_ar;
                else if (_languageCode == "tr")
                {
                    return CurrencyCode_tr;
                }
                return CurrencyCode_en;
            }
        }
        public int? SubscriptionsInDays { get; set; }
        public int? BonusSubscriptionsInDays { get; set; }
        public float? SubscriptionConsultDiscount { get; set; }
        public int? BundleConsults { get; set; }
        public int? BonusConsults { get; set; }
        public float BundlePrice { get; set; }
        public float? VATPercentage { get; set; }
        public float? AppliedVatValue { get; set; }
        /// <summary>
        /// Kept separately from BundlePrice so the charged amount can differ once promotion and VAT
        /// are applied. The rules for combining them are not part of this type.
        /// </summary>
        public float BundleFinalPrice { get; set; }
        public int? TenantId { get; set; }
        public bool? TenantEnabled { get; set; }
        public int TenantCountryId { get; set; }
        public string MedicalCategoryTitle_en { get; set; }
        public string MedicalCategoryTitle_ar { get; set; }

        public string MedicalCategoryTitle_tr { get; set; }
        /// <summary>
        /// Uses the same language selection as BundleName, choosing between the medical category
        /// title variants.
        /// </summary>
        public string MedicalCategoryTitle
        {
            get
            {
                if (_languageCode == "ar")
                    return MedicalCategoryTitle_ar;
                else if (_languageCode == "tr")
                {
                    return MedicalCategoryTitle_tr;
                }
                return MedicalCategoryTitle_en;
            }
        }
        public int ConsultationType { get; set; }
        public int? BundleCategoryId { get; set; }
        public int OrganizationId { get; set; }

        public string WhatsappMarketingUrl { get; set; }
        public string TermsAndConditions_ar { get; set; }
        public string TermsAndConditions_en { get; set; }

        public string TermsAndConditions_tr { get; set; }
        /// <summary>
        /// Uses the same language selection as BundleName. "ar" and "tr" get only their own terms
        /// text, and every other code gets the English terms.
        /// </summary>
        public string TermsAndConditions
        {
            get
            {
                if (_languageCode == "ar")
                    return TermsAndConditions_ar;
                else if (_languageCode == "tr")
                {
                    return TermsAndConditions_tr;
                }


                return TermsAndConditions_en;
            }
        }
        public string MarketingPageUrl { get; set; }
        public string Code { get; set; }

        public List<BundleProviderDto> BundleProviders { get; set; }

        public int? BrowserOrder { get; set; }
        public int BundleTypeId { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Modified { get; set; }
        public bool BundleInPromotion { get; set; }

        // Users can't benefit from current bundle promotion
        // if they already had a promotion before, because all our promotions bounded to only one usage per user
        public bool UserCantBenefitFromBundlePromotion { get; set; }
        public string UserCantBenefitFromBundlePromotionReason { get; set; }

        public string PromotionTitle { get; set; }
        public string PromotionDescription { get; set; }
        /// <summary>
        /// Only meaningful when BundleInPromotion is true and UserCantBenefitFromBundlePromotion is
        /// false.
        /// </summary>
        public float PromotionDiscountPercentage { get; set; }
    }
}
