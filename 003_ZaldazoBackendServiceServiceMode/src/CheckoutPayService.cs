/*
 * Contracts for preparing a checkout payment widget over GET, so every request field binds from
 * the query string. The request names the bundle, provider, payment method, buyer, promo options
 * and card. The response returns a status, error text and a CheckoutPayModel holding the
 * transaction id and registration token, and echoes back checkOutResultReturnDataTypeEnum.
 */
using Zaldazo.Backend.Service.ServiceModel.Shared;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/PrepareCheckoutPaymentWidget/", "GET")]
    public class PrepareCheckoutPaymentRequest : IReturn<PrepareCheckoutPaymentResponse>
    {
        public string BundleCode { get; set; } 
        public PaymentProviderCodeEnum PaymentProviderCodeEnum { get; set; } 
        public PaymentMethods PaymentMethod { get; set; } 
        /// <summary>
        /// Both buyer ids are nullable, so either can be left unset; CreditCardId and TransactionId
        /// are plain ints and bind as 0 when omitted.
        /// </summary>
        public int? BuyerUserAuthId { get; set; }
        public int? AnonymousUserId { get; set; }
        public string PromoCode { get; set; }
        public bool IgnoreBundlePromotion { get; set; }
		  public int CreditCardId { get; set; }
        public CheckOutResultReturnDataTypeEnum checkOutResultReturnDataTypeEnum { get; set; } 
        public string lang { get; set; } 
        public int TransactionId { get; set; } 
    }

    /// <summary>
    /// This response has no ResponseStatus, unlike most others here, so Status and ErrorMessage are
    /// its only fields for reporting the outcome.
    /// </summary>
    public class PrepareCheckoutPaymentResponse
    {
        public string Status { get; set; } 
        public CheckoutPayModel CheckoutPayModel { get; set; } 
        public string ErrorMessage { get; set; } 
        public CheckOutResultReturnDataTypeEnum checkOutResultReturnDataTypeEnum { get; set; } 
    }

    public class CheckoutPayModel
    {
        public int TransactionId { get; set; } 
        public string RegistrationToken { get; set; }
        public string BundleCode { get; set; } 
        public bool PromoCodeApplied { get; set; } 
        public string PromoCode { get; set; } 
        public bool IgnoreBundlePromotion { get; set; }
    }
}
