using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    /// <summary>
    /// PaymentMethodeType is fixed to SMS; only the other members vary per configuration.
    /// </summary>
    public class SMSPaymentMethod: IZaldazoPaymentMethod
    {
        #region Members
        #region Properties
        public bool isEnabled
        {
            get;set;
        }

        public PaymentFlow PaymentFlowType { get; set; }

        /// <summary>
        /// Read-only: it always reports SMS, whatever data is bound.
        /// </summary>
        public PaymentMethods PaymentMethodeType { get { return PaymentMethods.SMS; } }

        public List<MobileOperator> SupportedCarriers { get; set; }

        public string TPayProductId
        {
            get; set;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// SMS Gate Way Supported Operator
    /// </summary>
    public class MobileOperator
    {
        public int CountryId { get; set; }
        public int CurrencyId { get; set; }
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
        public string InternationalCountryDialCode { get; set; }
        /// <summary>
        /// OperatorFees is a float, so fee sums can carry binary rounding error.
        /// </summary>
        public float OperatorFees { get; set; }
        public string OretatorCurrencyShortName { get; set; }
    }
        
    #region Init SMS Payment

    /// <summary>
    /// No amount is sent: the price comes from ProductCatalog and ProductId.
    /// </summary>
    [Route("/SMSPayment/DirectBilling/Init", "POST")]
    public class DirectSMSPaymentInitRequest : ServiceStack.IReturn<DirectSMSPaymentInitResponse>
    {
        public int UserAuthId { get; set; }
        public string ProductCatalog { get; set; }
        public string ProductId { get; set; }
        public string MSISDN { get; set; }//BEWARE: Should Include international code (+20)
        public string OperatorCode { get; set; }
        public string OrderInfo { get; set; }//Should be Description of product ?,
        public int CurrencyId { get; set; }
    }

    public class DirectSMSPaymentInitResponse: ServiceStack.IHasResponseStatus
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }


        /// <summary>
        /// FriendlyErrorMessage wins; IntegratorErrorMessage is shown only when the friendly text
        /// is null or empty, and the result is null if both are.
        /// </summary>
        public string UserDisplayErrorMessage {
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
            get;set;
        }
    }
    #endregion
    #region Init Subscription Payment
    /// <summary>
    /// The client sends product ids together with a Digest so the server can check them.
    /// </summary>
    [Route("/SMSPayment/Subscription/Init", "POST")]
    public class SMSPaymentSubscriptionInitRequest : ServiceStack.IReturn<SMSPaymentSubscriptionInitResponse>
    {
        public int UserAuthId { get; set; }
        public string ProductCatalog { get; set; }
        public string ProductId { get; set; }//not needed for telemedicine products
        public string TP_SubscriptionPlanId { get; set; }
        public string MSISDN { get; set; }//BEWARE: Should Include international code (+20)
        public string OperatorCode { get; set; }
        public bool EnableFreeTrial { get; set; }
        public DateTime ContractStartDate { get; set; }
        public DateTime ContractEndDate { get; set; }
        public string InitialPaymentProductId { get; set; }
        public DateTime InitialPaymentDate { get; set; }
        public string RecurringPaymentProductId { get; set; }
        //provide a digest to force server validation 
        //digest will be computed as ProductCatalog + Plan Id + InitialPayment Product Id + RecurringPayment Product Id
        //we need this to avoid requiring the client from sending the payment products ids, and on the other hand
        //not wanting the malicious user to game the system 
        public string Digest { get; set; }
    }

    public class SMSPaymentSubscriptionInitResponse: ServiceStack.IHasResponseStatus
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        public string SubscriptionContractId { get; set; }
        public string SubscriptionStatus { get; set; }
        public string NextPaymentDate { get; set; }
        public string IntegratorErrorMessage { get; set; }
        public string FriendlyErrorMessage { get; set; }


        
        public string UserDisplayErrorMessage {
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
            get;set;
        }
    }

    /// <summary>
    /// Outbound subscription payload: dates are strings and the plan id is a long, unlike the
    /// request model.
    /// </summary>
    public class SMSWebPaymentSubscriptionInitRequest
    {
        public string customerAccountNumber { get; set; }

        public string msisdn { get; set; }

        public string operatorCode { get; set; }

        public long subscriptionPlanId { get; set; }

        public string initialPaymentproductId { get; set; }

        public string initialPaymentDate { get; set; }

        public bool executeInitialPaymentNow { get; set; }

        public string recurringPaymentproductId { get; set; }

        public string productCatalogName { get; set; }

        public bool executeRecurringPaymentNow { get; set; }

        public string contractStartDate { get; set; }

        public string contractEndDate { get; set; }

        public bool autoRenewContract { get; set; }

        public merchantLanguage? language { get; set; }

        public string redirectURL { get; set; }

        /// <summary>
        /// Signature of the outbound request; any field change after signing invalidates it.
        /// </summary>
        public string signature { get; set; }

        public bool EnableFreeTrial { get; set; }
    }



    #endregion
    #region Confirm SMS Payment

    /// <summary>
    /// Matches the init call by Transactionid; PinCode is the code the user received.
    /// </summary>
    public class DirectSMSPaymentConfirmationRequest
    {
        public string MSISDN { get; set; }//BEWARE: Should Include international code (+20)
        public string Transactionid { get; set; }
        public string PinCode { get; set; }
    }

    public class DirectSMSPaymentConfirmationResponse
    {
        public bool SmsPaymentError { get; set; }
        public string TransactionId { get; set; }
        public int ZaldazoTransactionId { get; set; }
        public string IntegratorErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }


        public string UserDisplayErrorMessage {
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
        /// Nullable: stays null when no charge happened.
        /// </summary>
        public double? AmountCharged { get; set; }
        public string Currency { get; set; }
        public string OperationStatusCode { get; set; }
        public string Details { get; set; }

    }
    #endregion

    #region Confirm Subscription Payment
    /// <summary>
    /// MSISDN is carried through because fulfilment needs it after confirmation.
    /// </summary>
    public class SMSPaymentSubscriptionConfirmationRequest
    {
        public int UserAuthId { get; set; }
        public string SubscriptionContractId { get; set; }
        public string Transactionid { get; set; }
        public string PinCode { get; set; }
        public string MSISDN { get; set; }// client needs it to call the fullfillment

    }

    public class SMSPaymentSubscriptionConfirmationResponse
    {
        /// <summary>
        /// SubscriptionContractId is a long here but a string in the request, so it must parse as a
        /// number.
        /// </summary>
        public long SubscriptionContractId { get; set; }
        public int ZaldazoTransactionId { get; set; }
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }


        public string UserDisplayErrorMessage {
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
        /// Non-nullable, so when there is no free trial it is DateTime.MinValue.
        /// </summary>
        public DateTime FreeTrialExpiryDate { get; set; }
    }

    #endregion
    #region Cancel Subscription 

    public class SMSPaymentSubscriptionCancellationRequest
    {
        public int UserAuthId { get; set; }

        public string SubscriptionContractId { get; set; }
    }

    public class SMSPaymentSubscriptionCancellationResponse
    {
        public long SubscriptionContractId { get; set; }
        public int ZaldazoTransactionId { get; set; }
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }


        public string UserDisplayErrorMessage {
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

    /// <summary>
    /// Used when the client need to resend verification pin to user's mobile number
    /// </summary>
    [Route("/SMSPayment/ResendVerificationPin", "POST")]
    public class ResendVerificationPinRequest
    {
        public string TransactionId { get; set; }
        public string SubscriptionContractId { get; set; }
        public string MSISDN { get; set; }
        public string ProductID { get; set; }
        public bool IsSubscriptionProduct { get; set; }
        /// <summary>
        /// Selects which SMS provider resends the pin; IsSubscriptionProduct picks between
        /// TransactionId and SubscriptionContractId.
        /// </summary>
        public PaymentProviderCodeEnum SMSPaymentProviderType { get; set; }//our SMS payment provider
    }
    public class ResendVerificationPinResponse
    {
        public bool SmsPaymentError { get; set; }
        public string IntegratorErrorMessage { get; set; }

        public string FriendlyErrorMessage { get; set; }


        public string UserDisplayErrorMessage {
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


    /// <summary>
    /// A GET callback from the payment gateway; every field binds from the query string as text.
    /// </summary>
    [Route("/SMSPayment/Subscription/Notification", "GET")]
    public class TPaySubscriptionNotificationRequest : ServiceStack.IReturn<TPaySubscriptionNotificationResponse>
    {
        //Must be "Subscriptions_Notify" in case it was trigerred from payment gateway.
        public string Action { get; set; }
        public string SubscriptionContractId { get; set; }
        public string CustomerAccountNumber { get; set; }
        //ACTIVE: Subscription is active for more than the free trial period.
        //PENDING: Subscription is pending for the initial payment.
        //FREE-TRIAL: Subscription is active for the pre-defined fee trial period.
        //FINISHED: Subscription is finished due to reaching the contract end date.
        //CANCELED: Subscription is cancelled due to non-payment in addition to finishing the contract-free trial as intended.
        public string Status { get; set; }
        //Reason would be populated only for cancelation to specify whether it was due to user interaction (menu of telco) or due to subscription cannot be renewed due to charging problem
        public string Reason { get; set; }
        //1 : Succeeded
        //20 : Failed
        //0 : Failed
        //-1 :Failed
        //-2 : Failed
        //-3 : Failed
        //-4 : Failed
        //-5 : Failed
        //-15 :Failed
        //-25 :Failed
        public string PaymentTransactionStatusCode { get; set; }
        //Optional. If failed due to payment failure: -1 - User refuged to confirm the payment.
        public string TransactionId { get; set; }
        //Optional. Filled only in case of Success.
        public string AmountCharged { get; set; }
        //Optional. Filled only in case of Success.
        public string CurrencyCode { get; set; }
        //Optional. Filled only in case of Success.
        public string PaymentDate { get; set; }
        //Optional. Notification is sent on login flow usually while status code is “-27” meaning that user is not subscribed.
        public string ErrorMessage { get; set; }
        //in format YYYYMMDD
        public string NextPaymentDate { get; set; }
        //provide a digest to force server validation 
        public string ProductCatalogName { get; set; }
        public string ProductId { get; set; }
        /// <summary>
        /// Digest lets the server check the notification before acting on it.
        /// </summary>
        public string Digest { get; set; }
    }

    public class TPaySubscriptionNotificationResponse: ServiceStack.IHasResponseStatus
    {
        public ResponseStatus ResponseStatus
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Takes no input; one call runs billing for all subscriptions due.
    /// </summary>
    [Route("/Subscriptions/RecurringBilling/Charge", "POST")]
    public class SubscriptionsRecurringBillingChargeRequest : ServiceStack.IReturn<SubscriptionsRecurringBillingChargeResponse>
    {

    }

    /// <summary>
    /// The success, failure and fallback counts should add up against
    /// CountOfSubscriptionsDueBilling; revenue totals are floats.
    /// </summary>
    public class SubscriptionsRecurringBillingChargeResponse: ServiceStack.IHasResponseStatus
    {
        public int CountOfSubscriptionsDueBilling { get; set; }
        public int CountOfFailedCharges { get; set; }
        public int CountOfSuccessfulCharges { get; set; }
        public int CountOfSuspendedSubscriptions { get; set; }
        public int CountOfRenewedSubscriptions { get; set; }
        public int CountOfFallbacksFromCreditCardToZaldazoCredits { get; set; }
        public int CountOfNotifiedFailedToBillSubscribers { get; set; }
        public DateTime RunDate { get; set; }
        public float TotalRevenueCreditCard { get; set; }
        public float TotalRevenueZaldazoCredits { get; set; }
        public List<RecurringBillingChargeResult> SubscriptionsDueBillingChargeResults { get; set; }
        public List<EntityErrors> Errors { get; set; }
        /// <summary>
        /// Kept as its own count, so it can differ from Errors.Count if set separately.
        /// </summary>
        public int ErrorsCount { get; set; }
        public ResponseStatus ResponseStatus
        {
            get;
            set;
        }
    }
    public class EntityErrors
    {
        public int EntityId { get; set; }
        public string EntityType { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// One row per subscription charged in a run; SubscriptionPrice is null when unknown.
    /// </summary>
    public class RecurringBillingChargeResult
    {
        public int SubscriptionId { get; set; }
        public int UserAuthId { get; set; }
        public float? SubscriptionPrice { get; set; }
        public string SubscriptionCurrency { get; set; }
        public bool isWithFreeTrial { get; set; }
        public DateTime SubscriptionDate { get; set; }
        public string PaymentMethod { get; set; }
        public DateTime ChargeDate { get; set; }
        public bool ChargeSucceeded { get; set; }
        /// <summary>
        /// Filled only for card charges; other payment methods leave it null.
        /// </summary>
        public Backend.Service.ServiceModel.PaymentGateway.HyperPay.CreditCardDebitResultDto CreditCardDebitResult { get; set; }
    }
}
