/*
 * Summarizes a wellness program: localized titles and descriptions, images, pricing with VAT and
 * promotion fields, category, care type, currency and tenant data. Turkish text is not stored.
 * Each _tr property is read-only and returns the English value, so a serializer that writes
 * read-only properties emits English text under the _tr names. WellnessProgramDto extends this
 * type with full detail, and WellnessProgramPriceRequest carries it as the program to price.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class WellnessProgramBasicDto
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Title_ar { get; set; }

        public string Title_en { get; set; }

        /// <summary>
        /// Returns Title_en unchanged, so when Title_en is null this is null too.
        /// </summary>
        public string Title_tr => this.Title_en;

        public string LongTitle_ar { get; set; }

        public string LongTitle_en { get; set; }

        public string LongTitle_tr => this.LongTitle_en;

        public string ShortDescription_ar { get; set; }

        public string ShortDescription_en { get; set; }

        public string ShortDescription_tr => this.ShortDescription_en;

        public string PicUrl { get; set; }

        public string ThumbnailUrl { get; set; }

        public bool IsTopSelling { get; set; }

        /// <summary>
        /// Price and FinalPrice are plain floats that read 0 when unset, while OldPrice may be
        /// null; this class computes none of them from the others.
        /// </summary>
        public float Price { get; set; }

        public float FinalPrice { get; set; }

        public float? OldPrice { get; set; }

        /// <summary>
        /// Nullable, unlike the int SessionsCount of AppointmentDto.
        /// </summary>
        public int? SessionsCount { get; set; }

        public int ProgramCategoryId { get; set; }

        public string ProgramCategoryTitle_en { get; set; }

        public string ProgramCategoryTitle_ar { get; set; }

        public string ProgramCategoryTitle_tr { get; set; }

        public int MedicalCategoryId { get; set; }

        public string MedicalcategoryTitle_en { get; set; }

        public string MedicalcategoryTitle_ar { get; set; }

        public string MedicalcategoryTitle_tr { get; set; }

        public int CareTypeId { get; set; }

        public string MedicalCareTypeTitle_en { get; set; }

        public string MedicalCareTypeTitle_ar { get; set; }

        public string MedicalCareTypeTitle_tr { get; set; }

        public int CurrencyId { get; set; }

        public string CurrencyCode_ar { get; set; }

        public string CurrencyCode_en { get; set; }

        public string CurrencyCode_tr { get; set; }

        public int TenantId { get; set; }

        public string TenantName { get; set; }

        public int BrowserOrder { get; set; }

        public int TenantCountryId { get; set; }

        public int OrdersCount { get; set; }

        public float? VATPercentage { get; set; }

        public float? AppliedVatValue { get; set; }

        public float? PromotionDiscountPercentage { get; set; }

        public float? Rate { get; set; }

        public string PromotionTitle { get; set; }

        public string PromotionDescription { get; set; }

        public bool WellnessInPromotion { get; set; }

        public bool UserCantBenefitFromWellnessPromotion { get; set; }

        public string MarketingPageUrl { get; set; }
    }
}
