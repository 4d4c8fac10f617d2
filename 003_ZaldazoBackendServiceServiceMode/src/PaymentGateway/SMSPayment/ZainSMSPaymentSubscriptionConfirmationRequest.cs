/*
 * SMS subscription confirmation request carrying the product, transaction id, PIN and subscriber
 * number, all as text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    public class ZainSMSPaymentSubscriptionConfirmationRequest
    {
        public string ProductID { get; set; }
        public string Transactionid { get; set; }
        public string PinCode { get; set; }
        public string MSISDN { get; set; }
    }
}
