/*
 * Defines two promo code calls. GET /ProductInfo/PromoCode/Apply checks a code for a buyer, with
 * nullable ids for a product, bundle or program plus a PromotionType, and returns a validation
 * result together with the repriced order. POST /PromoCode/Disabled disables a code for a
 * promotion type and country, with a reason. PromoCodeValidationResult is the shared result type
 * returned inside the apply response.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ProductInfo/PromoCode/Apply", "GET")]
    public class ApplyPromoCodeRequest : IReturn<ApplyPromoCodeResponse>
    {
        public string PromoCode { get; set; }
        public int BuyerUserAuthId { get; set; }
        public int? SellerUserAuthId { get; set; }
        public int? ProductId { get; set; }
        public Dictionary<string, string> Meta { get; set; }
        public bool IgnoreProductPromotion { get; set; }
        public int TargetedCountryID { get; set; }
        public PromotionType PromotionType { get; set; }
        public int? BundleId { get; set; }
        public int? ProgramId { get; set; }

    }

    public class ApplyPromoCodeResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        /// <summary>
        /// Result says whether the code is valid and carries its error text. The price fields below
        /// sit on the response itself, outside Result.
        /// </summary>
        public PromoCodeValidationResult Result { get; set; }
        public Dictionary<string, string> Meta { get; set; }
        /// <summary>
        /// The order repriced with the code (005 ProductCheckoutActivity): the buyer's credit
        /// balance, the discount, the prices and VAT after the discount, and the order notes.
        /// </summary>
        public float NewBalance { get; set; }
        public float DiscountAmount { get; set; }
        public float DiscountPercentage { get; set; }
        public float Price { get; set; }
        public float TotalPrice { get; set; }
        public float? VatValue { get; set; }
        public float? VatPercentage { get; set; }
        public string Notes { get; set; }
        public bool IsFixedRatePromoCode { get; set; }
    }

    [Route("/PromoCode/Disabled", "POST")]
    public class DisabledPromoCodeRequest : IReturn<DisabledPromoCodeResponse>
    {
        public string PromoCode { get; set; }
        public PromotionType PromotionType { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// TargetedCountryID is a plain int, so an unset country arrives as 0.
        /// </summary>
        public int TargetedCountryID { get; set; }
    }

    public class DisabledPromoCodeResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    public class PromoCodeValidationResult
    {
        public string PromoCode { get; set; }

        public bool isValidPromoCode { get; set; }

        public string ErrorMsg { get; set; }
        public int PromotionId { get; set; }
        public float PromotionDiscountPercentage { get; set; }
        public int PromotionRedeemCount { get; set; }

        public int BuyerUserAuthId { get; set; } // For Audting History Logging

        public int? ProductId { get; set; } // For Audting History Logging
        /// <summary>
        /// BundleId and ProgramId are nullable like ProductId, matching the nullable ids on the
        /// apply request.
        /// </summary>
        public int? BundleId { get; set; }
        public int? ProgramId { get; set; }
        public PromotionType PromotionType { get; set; }
    }
}
