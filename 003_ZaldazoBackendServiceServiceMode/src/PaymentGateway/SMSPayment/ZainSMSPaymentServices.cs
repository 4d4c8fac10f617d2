/*
 * Defines the ServiceStack request and response shapes for Zain carrier billing: a direct-payment
 * init, a PIN confirmation, a cancellation, and subscription requests. The init request returns a
 * TransactionId, and the confirmation and cancellation requests send it back as Transactionid
 * together with the MSISDN. The confirmation also carries the PinCode the subscriber received.
 * Each response flags failure with SmsPaymentError and picks the message to show through
 * UserDisplayErrorMessage.
 */
using System.ComponentModel.DataAnnotations;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    #region Zain Init SMS Direct Payment
    /// <summary>
    /// ServiceStack binds POST /ZainSMSPayment/DirectBilling/Init to this request, and IReturn
    /// types its reply as ZainSMSDirectPaymentInitResponse.
    /// </summary>
    [Route("/ZainSMSPayment/DirectBilling/Init", "POST")]
    public class ZainSMSDirectPaymentInitRequest : ServiceStack.IReturn<ZainSMSDirectPaymentInitResponse>
    {
        public int UserAuthId { get; set; }

        public string ProductId { get; set; }

        public string MSISDN { get; set; }//BEWARE: Should Include international code (+20)

        /// <summary>
        /// SMS Direct Payment parameters send to the service
        /// </summary>
        public decimal Amount { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// The Currency string and this numeric CurrencyId are carried side by side, and nothing
        /// here checks that they agree.
        /// </summary>
        public int CurrencyId { get; set; }

        public string ChargingDescription { get; set; }

        /// <summary>
        /// Nullable, so a request that omits it deserializes to null rather than 0.
        /// </summary>
        public int? ProductPriceID { get; set; }
    }

    public class ZainSMSDirectPaymentInitResponse : ServiceStack.IHasResponseStatus
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        public string PinDigit { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Returns FriendlyErrorMessage unless it is null or empty, and otherwise falls back to
        /// IntegratorErrorMessage, which may itself be null; for example, Friendly "" with
        /// Integrator "timeout" yields "timeout".
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                if (string.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }

                return FriendlyErrorMessage;
            }
        }

        /// <summary>
        /// Implementing IHasResponseStatus lets ServiceStack put error details here when the
        /// service throws.
        /// </summary>
        public ResponseStatus ResponseStatus
        {
            get; set;
        }
    }
    #endregion

    #region Zain Confirm Direct Payment
    public class ZainSMSDirectPaymentConfirmationRequest : ServiceStack.IReturn<ZainSMSDirectPaymentConfirmationResponse>
    {
        public string MSISDN { get; set; }//BEWARE: Should Include international code (+20)
        public string Transactionid { get; set; }

        /// <summary>
        /// SMS Direct Payment parameters send to the service
        /// </summary>
        public string CurrencyCode { get; set; }

        public int CurrencyId { get; set; }

        public string ChargingDescription { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// A string here, while the confirmation response returns ZaldazoPaymentTransactionId as an
        /// int.
        /// </summary>
        public string ZaldazoTransactionId { get; set; }

        /// <summary>
        /// PIN verification parameters
        /// </summary>
        public string PinCode { get; set; }
    }

    public class ZainSMSDirectPaymentConfirmationResponse
    {
        public int ZaldazoPaymentTransactionId { get; set; }

        public bool SmsPaymentError { get; set; }

        public string IntegratorErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }

        /// <summary>
        /// Uses the same fallback as the init response: the friendly text first, and the integrator
        /// text when the friendly one is null or empty.
        /// </summary>
        public string UserDisplayErrorMessage
        {
            get
            {
                if (string.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }

                return FriendlyErrorMessage;
            }
        }
    }
    #endregion

    #region Cancel Zain Direct Payment
    /// <summary>
    /// Identifies the payment to cancel only by MSISDN and the transaction id returned from init;
    /// no amount is sent.
    /// </summary>
    public class ZainSMSDirectPaymentCancelationRequest : ServiceStack.IReturn<ZainSMSDirectPaymentCancelationResponse>
    {
        public string MSISDN { get; set; }
        public string Transactionid { get; set; }
    }

    public class ZainSMSDirectPaymentCancelationResponse
    {
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }


        public string UserDisplayErrorMessage
        {
            get
            {
                if (string.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }

                return FriendlyErrorMessage;
            }
        }
    }
    #endregion

    #region Subscription
    /// <summary>
    /// Its IReturn names the shared SMSPaymentSubscriptionInitResponse rather than
    /// ZainSMSPaymentSubscriptionResponse below, so typed clients receive the shared type.
    /// </summary>
    public class ZainSMSPaymentSubscriptionRequest : ServiceStack.IReturn<SMSPaymentSubscriptionInitResponse>
    {
        public string MSISDN { get; set; }//BEWARE: Should Include international code (+20)
        public string InitialPaymentProductId { get; set; }
    }

    /// <summary>
    /// Matches the shared subscription init response field for field, including the same
    /// error-message fallback.
    /// </summary>
    public class ZainSMSPaymentSubscriptionResponse : ServiceStack.IHasResponseStatus
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        public string SubscriptionContractId { get; set; }
        public string SubscriptionStatus { get; set; }
        public string NextPaymentDate { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }

        public string UserDisplayErrorMessage
        {
            get
            {
                if (string.IsNullOrEmpty(FriendlyErrorMessage))
                {
                    return IntegratorErrorMessage;
                }

                return FriendlyErrorMessage;
            }
        }

        public ResponseStatus ResponseStatus
        {
            get; set;
        }
    }


    /// <summary>
    /// Amount is decimal; ProductID and ZaldazoSubscriptionId are the contract fields.
    /// </summary>
    public class ZainSMSPaymentSubscriptionInitWithPinRequest
    {
        public int UserAuthId { get; set; }

        public string MSISDN { get; set; }




        /// <summary>
        /// Subscription contract field
        /// </summary>
        public string ProductID { get; set; }
        public string ZaldazoSubscriptionId { get; set; }
        public bool EnableFreeTrial { get; set; }
        /// <summary>
        /// A decimal amount, with no currency field travelling with it in this request.
        /// </summary>
        public decimal Amount { get; set; }
    }
    #endregion
}
