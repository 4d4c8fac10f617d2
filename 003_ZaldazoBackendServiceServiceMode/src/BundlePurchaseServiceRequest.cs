/*
 * Defines the POST /BundlePurchase/ contract for buying a bundle by its code. The request names
 * the buyer through a user id or an anonymous id, both nullable. It also carries the payment
 * method and provider, a saved card or an earlier debit result, and promotion choices. The
 * response returns the voucher, prices, benefit dates, quotas and discounts, and order
 * identifiers.
 */
using System;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/BundlePurchase/", "POST")]
    public class BundlePurchaseRequest
    {
        public int? BuyerUserAuthId { get; set; }
        public int? AnonymousUserId { get; set; }
        public string BundleCode { get; set; }
        public int? CreditCardId { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public PaymentProviderCodeEnum PaymentProviderCode { get; set; }
        public CreditCardDebitResultDto CreditDebitResult { get; set; }
        public bool IsAsyncCheckout { get; set; }
        public bool IsValidationModeOnly { get; set; }
        public bool PromoCodeApplied { get; set; }
        public string PromoCode { get; set; }
        /// <summary>
        /// IgnoreBundlePromotion is separate from PromoCodeApplied and PromoCode, so one request
        /// can carry a promo code while also asking to skip the bundle's own promotion.
        /// </summary>
        public bool IgnoreBundlePromotion { get; set; }
        public CheckOutResultReturnDataTypeEnum CheckOutResultReturnDataType { get; set; }
        
    }

    public class BundlePurchaseResponse
    {
        public bool Result { get; set; }
        public string VoucherCode { get; set; }
        public int? BundleCategoryId { get; set; }
        public int BundleId { get; set; }
        public string BundleName_en { get; set; }
        public string BundleName_ar { get; set; }
        /// <summary>
        /// BundleFinalPrice and BundlePrice mirror the BundleInfo fields of the same names.
        /// </summary>
        public float BundleFinalPrice { get; set; }
        public float BundlePrice { get; set; }
        public int ConsultationType { get; set; }
        /// <summary>
        /// The benefit start and end dates are nullable, so they stay null unless the server sets a
        /// period.
        /// </summary>
        public DateTime? BundleBenefitsStartDate { get; set; }
        public DateTime? BundleBenefitsEndDate { get; set; }
        public int? ConsultationQuota { get; set; }
        public float? SubscriptionConsultDiscount { get; set; }
        public float? SubscriptionInstantConsultDiscount { get; set; }
        public float? SubscriptionBundlesDiscount { get; set; }
        public int? HomecareProviderId { get; set; }
        public string HomecareProviderPhoneNumber { get; set; }
        /// <summary>
        /// Follows the ServiceStack convention of carrying error details for a failed call.
        /// </summary>
        public ResponseStatus ResponseStatus { get; set; }
        public bool isPurchaseRequestValid { get; set; }
        /// <summary>
        /// OrderId and OrderItemId are nullable, so they can be absent from the response.
        /// </summary>
        public int? OrderId { get; set; }
        public int? OrderItemId { get; set; }
    }
}
