/*
 * SMS subscription cancellation request: subscriber number and product id, both text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    public class ZainSMSPaymentSubscriptionCancellationRequest
    {
        public string MSISDN { get; set; }
        public string ProductID { get; set; }
    }
}
