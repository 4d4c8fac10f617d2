/*
 * Confirmation outcome with an error flag and codes, a log id and a trial expiry. Its display
 * message falls back to IntegratorErrorMessage when FriendlyErrorMessage is null or empty.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    public class ZainSMSPaymentSubscriptionConfirmationResponse
    {
        public string IntegratorErrorCode { get; set; }
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }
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
        public int Zain_transactionlogId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date is DateTime.MinValue, not null.
        /// </summary>
        public DateTime FreeTrialExpiryDate { get; set; }
    }
}
