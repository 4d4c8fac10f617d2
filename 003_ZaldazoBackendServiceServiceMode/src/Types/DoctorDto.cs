/*
 * Extends DoctorListingDto with a doctor's profile details, one insurance provider's identity and
 * logos, and the pricing and promotion values for one consultation product, all as settable
 * properties with no logic of their own.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorDto : DoctorListingDto
    {
        public string Gender { get; set; }
        public float DoctorStarRating { get; set; }
        public bool ShowRatingBar { get; set; }
        public int SubscriberDocId { get; set; }
        public string AboutMe { get; set; }
        public int DoctorReviewCount { get; set; }
        public int AffiliateId { get; set; }

        public int insurance_providersId { get; set; }
        public string insurance_providersName_en { get; set; }
        public string insurance_providersName_ar { get; set; }
        public string insurance_providersName_tr { get; set; }
        public string insurance_providersLogo { get; set; }
        public string insurance_providersLogoThumbnail { get; set; }

        /// <summary>
        /// ConsultationProductId and MedicalCategoryId are nullable, while ProductId, Price and
        /// ProductPricingCountryId are plain values that read 0 when unassigned, so for those
        /// fields 0 cannot be told apart from a missing value.
        /// </summary>
        public int? ConsultationProductId { get; set; }
        public int? MedicalCategoryId { get; set; }
        public string CurrencyCode_ar { get; set; }
        public string CurrencyCode_tr { get; set; }
        public string CurrencyCode_en { get; set; }
        public string AvailableWeekDays_en { get; set; }
        public string AvailableWeekDays_ar { get; set; }
        public int CountryDefaultCurrencyId { get; set; }
        public float Price { get; set; }
        public int ProductPricingCountryId { get; set; }
        public int ProductId { get; set; }
        public string ProductType { get; set; }
        public string ProductName_en { get; set; }
        public string ProductName_ar { get; set; }
        public string ProductName_tr { get; set; }
        
        /// <summary>
        /// The promotion fields are nullable and independent. Nothing here derives a discounted
        /// amount from PromotionDiscountPercentage and Price.
        /// </summary>
        public int? PromotionId { get; set; }
        public int? PromotionMaxUsagePerCoupon { get; set; }
        public int? PromotionRedeemCount { get; set; }
        public float? PromotionDiscountPercentage { get; set; } 
        public int? PricingTierId { get; set; }

        public string Experience { get; set; }
        public int availabilityId { get; set; }
    }
}
