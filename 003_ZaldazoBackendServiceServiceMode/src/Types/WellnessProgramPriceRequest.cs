/*
 * Bundles a program with buyer, currency, location and tenant inputs for a price query;
 * BuyerUserAuthId may be null.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class WellnessProgramPriceRequest
    {
        public WellnessProgramBasicDto WellnessProgram { get; set; }

        public int? BuyerUserAuthId { get; set; }

        public int DefaultCurrencyId { get; set; }

        public int LocationCountryId { get; set; }

        public int TenantId { get; set; }

        /// <summary>
        /// Defaults to true, as does ApplyCurrencyExchange, so a caller has to set them to false
        /// explicitly; DisplayFullPriceTitle defaults to false.
        /// </summary>
        public bool IncludeBundleDiscountInCalculation { get; set; } = true;

        public bool DisplayFullPriceTitle { get; set; }

        public bool ApplyCurrencyExchange { get; set; } = true;
    }
}
