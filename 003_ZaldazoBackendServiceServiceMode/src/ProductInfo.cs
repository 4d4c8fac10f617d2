namespace Zaldazo.Backend.Service.ServiceModel
{
    public class ProductInfo
    {
        public ProductTypes ProductType { get; set; }
        public string ProductTitle { get; set; }
        public string ProductDescription { get; set; }
        public string ProductCode { get; set; }
        public int ProductId { get; set; }
        /// <summary>
        /// Identifiers in external systems kept as strings, separate from the internal ProductId.
        /// </summary>
        public string TP_ProductId { get; set; }
        public string TP_SubscriptionPlanId { get; set; }
        public string ZainKSA_ProductId { get; set; }
        /// <summary>
        /// The property names with spelling mistakes are part of the serialized contract;
        /// correcting them renames the JSON fields.
        /// </summary>
        public bool isSubscriptionProudct { get; set; }

        public bool EnableSubscriptionFreeTrial { get; set; }
        public bool ForSubscribersOnlyProudct { get; set; }

        // this value will be ommitted in conculation product types
        public int ProductSellerId { get; set; }

        // aggregated Product Info values
        public float ProductPrice { get; set; }
        public bool ProductInPromotion { get; set; }
        /// <summary>
        /// A fraction, for example 0.2 on a ProductPrice of 100 leaves a promotional price of 80
        /// before VAT.
        /// </summary>
        public float PromotionDiscountPercentage { get; set; }
        public string PromotionTitle { get; set; }
        public string PromotionDescription { get; set; }
        /// <summary>
        /// Price after the product promotion. When UserCantBenefitFromProductPromotion is true,
        /// ProductPrice is the price that applies.
        /// </summary>
        public float ProductFinalPrice { get; set; }

        // Users can't benefit from current product promotion
        // if they already had a promotion before, because all our promotions bounded to only one usage per user
        public bool UserCantBenefitFromProductPromotion { get; set; }
        public string UserCantBenefitFromProductPromotionReason { get; set; }

        // full tenant information for the product related to selected country
        public TenantInfoDto TenantInfo { get; set; }

        // -- INSURANCE FEATURES -- //
        public float InsuranceDiscountPercentage { get; set; }
        public string InsuranceDiscountDescription { get; set; }


        public InsuranceProvidersInfo InsuranceProvidersInfo { get; set; }

        public string ProductTitle_ar { get; set; }

    }
    public class TenantInfoDto
    {
        public int ProductCountryID { get; set; }
        

        public int BuyerCountryID { get; set; }
        public int ProductCurrencyID { get; set; }

        public string ProductCountryISOCode { get; set; }

        public int? ProductPriceID { get; set; }

        public int? PricingTierID { get; set; }

        /// <summary>
        /// Price held in the presentation currency; PresentationCurrencyID says which currency that
        /// is.
        /// </summary>
        public float TemporaryProductPrice { get; set; }
        public int PresentationCurrencyID { get; set; }
        public string PresentationCurrencyLongName { get; set; }
        public string PresentationCurrencyShortName { get; set; }
        public string PresentationCurrencyISOCode_en { get; set; }
        /// <summary>
        /// Both VAT fields are nullable; null means no VAT data, which is different from zero VAT.
        /// </summary>
        public float? VATPercentage { get; set; }
        public float? VATValue { get; set; }

        public Zaldazo.Backend.Service.ServiceModel.Types.TenantEmailAddresses TenantEmailAddresses { get; set; }

        public string SellerCountry { get; set; }

        public string SellerTenant { get; set; }

        public string CurrencyCode_Ar { get; set; }
        public string CurrencyCode_En { get; set; }
        public string CurrencyCode_Tr { get; set; }
    }
}
