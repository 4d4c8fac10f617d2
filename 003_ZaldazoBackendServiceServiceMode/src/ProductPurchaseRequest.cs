/*
 * Defines the POST /ProductPurchase/ request for buying a product, plus a small POST
 * /SmartClinicOrder/ request that names only a buyer and a product. The purchase request carries
 * the buyer and an optional seller, the product and its type, and the price the client computed.
 * It also holds promotion choices and the payment choice, given both as a method enum and as
 * separate Use flags. The remaining fields hold direct and subscription SMS billing details,
 * consultation links, insurance data and external payment results.
 */
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ProductPurchase/", "POST")]
    public class ProductPurchaseRequest
    {
        public int BuyerUserAuthId { get; set; }
        /// <summary>
        /// SellerUserAuthId is nullable, while BuyerUserAuthId is a required plain int.
        /// </summary>
        public int? SellerUserAuthId { get; set; }

        public ProductTypes ProductType { get; set; }

        public int ProductId { get; set; }

        public float TotalCalculatedPrice { get; set; }
        public bool PromoCodeApplied { get; set; }
        public string PromoCode { get; set; }
        public int PromoId { get; set; }
        public bool IgnoreProductPromotion { get; set; }
        /// <summary>
        /// UseCreditCard pairs with a non-nullable CreditCardId, so an unset card id arrives as 0
        /// rather than null.
        /// </summary>
        public bool UseCreditCard { get; set; }
        public int CreditCardId { get; set; }
        public bool UseZaldazoCredit { get; set; }
        public bool UseQitafPoints { get; set; }

        public float ZaldazoCreditBalance { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public PaymentProviderCodeEnum PaymentProviderCode { get; set; }
        public bool UseSMSPayment { get; set; }
        public bool isSubscription { get; set; }
        public int ProductCountryID { get; set; }
        public int ProductPriceShownInCurrencyID { get; set; }
        public DirectSMSPaymentConfirmationRequest SMSDirectBillingInfo { get; set; }
        public SMSPaymentSubscriptionConfirmationRequest SMSSubscriptionPaymentInfo { get; set; }

        public int ParentConsultationId { get; set; }
        public int? ReferralConsultationId { get; set; }
        public InsuranceEligibilityResultDto InsuranceEligibiltyRequest { get; set; }

        /// <summary>
        /// Insurance eligibility travels twice: as the full InsuranceEligibiltyRequest object and
        /// as this flattened flag and the Id below.
        /// </summary>
        public bool InsuranceEligibilityResultDtoisEligible { get; set; }

        public int InsuranceEligibilityResultDtoId { get; set; }

        public Dictionary<string, string> Meta { get; set; }

        public bool UseCreditCard3DSecurePayment { get; set; }

        public bool UseMadaPayment { get; set; }

        public bool UseApplePayPayment { get; set; }
        public bool UseSTCPayPayment { get; set; }
        
        public CreditCardDebitResultDto CreditDebitResult { get; set; }

        public string PresentationCurrencyISOCode_en { get; set; }

        public bool UseExternalPayment { get; set; }


        // external Request
        public ExternalPaymentSuccessRequest ExternalPaymentSuccessRequest { get; set; }
        public CheckOutResultReturnDataTypeEnum checkOutResultReturnDataTypeEnum { get; set; }
        public int TransactionId { get; set; }

    }

    [Route("/SmartClinicOrder/", "POST")]
    public class SmartClinicOrderRequest
    {
        public int BuyerUserAuthId { get; set; }
        public int ProductId { get; set; }
    }
}
