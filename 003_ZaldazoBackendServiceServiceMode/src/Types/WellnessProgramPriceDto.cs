/*
 * Carries the pricing context of a wellness program for one tenant country and buyer country:
 * program and presentation currencies, a TemporaryPrice, optional VAT and promotion percentages
 * with the promotion's text, localized currency codes and two promotion eligibility flags. All
 * members are plain auto-properties, and the class computes nothing.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class WellnessProgramPriceDto
    {
        public int TanantCountryID { get; set; }

        public int BuyerCountryID { get; set; }

        public int ProgramCurrencyID { get; set; }

        public string TanantCountryISOCode { get; set; }

        public float TemporaryPrice { get; set; }

        public int PresentationCurrencyID { get; set; }

        public string PresentationCurrencyLongName { get; set; }

        public string PresentationCurrencyShortName { get; set; }

        public string PresentationCurrencyISOCode_en { get; set; }

        public float? VATPercentage { get; set; }

        public float? PromotionDiscountPercentage { get; set; }

        public string PromotionTitle { get; set; }

        public string PromotionDescription { get; set; }
        public string CurrencyCode_ar { get; set; }
        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_tr { get; set; }
        public bool WellnessInPromotion { get; set; }
        public bool UserCantBenefitFromWellnessPromotion { get; set; }
    }
}
