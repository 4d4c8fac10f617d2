/*
 * Cancellation outcome: an error flag, raw and friendly error texts, and a derived display
 * message.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    public class ZainSMSPaymentSubscriptionCancellationResponse
    {
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }
        /// <summary>
        /// Returns FriendlyErrorMessage unless it is null or empty. Whitespace-only text still
        /// wins, so "  " is shown instead of the integrator text.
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
