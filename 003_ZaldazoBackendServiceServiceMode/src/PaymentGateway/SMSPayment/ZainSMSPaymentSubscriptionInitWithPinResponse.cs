/*
 * Outcome of starting an SMS subscription with a PIN. It carries the log id as text, an error
 * flag, the integrator code and message, a friendly message and the derived display message.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    public class ZainSMSPaymentSubscriptionInitWithPinResponse
    {
        public string Zaldazo_SubscriptionLogId { get; set; }
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorCode { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }
        /// <summary>
        /// Friendly text if non-empty, else the integrator message.
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                if (string.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return this.IntegratorErrorMessage;
                }
                return this.FriendlyErrorMessage;
            }
        }
    }
}
