/*
 * Defines the GET /FeaturePricing/ contract. Given a marketing type, a product seller and a buyer,
 * the response returns two feature lists, the subscription price amount, currency and display text
 * as strings, and a flag for going straight to checkout.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/FeaturePricing/", "GET")]
    public class FeaturePricingRequest : IReturn<FeaturePricingResponse>
    {
        public MarketingTypeEnum MarketingType { get; set; }
        public int ProductSellerId { get; set; }
        public int BuyerUserAuthId { get; set; }
    }


    public class FeaturePricingResponse
    {
        public  ResponseStatus ResponseStatus { get; set; }

        public List<FeatureList> FeaturesList { get; set; }
        public List<FeatureList> FeaturesList2 { get; set;}
        public string SubscriptionPriceAmount { get; set; }
        public string SubscriptionPriceCurrency { get; set; }
        public string SubscriptionPriceForDisplay { get; set; }
        public bool BypassToCheckout { get; set; }
    }
}
