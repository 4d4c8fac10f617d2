using ServiceStack;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
#region
/// <summary>
/// RequestDate here is an int, unlike the DateTime RequestDate on the other Qitaf requests.
/// </summary>
[Route("/QitafPoints/DirectBilling/Init", "POST")]
public class QitafPointsInitRequest : IReturn<QitafPointsInitResponse>
{
    /// <summary>
    ///  <para>Auth user id ~ identifire </para>
    /// </summary>
    public int UserAuthId { get; set; }

    public string ProductId { get; set; }
    /// <summary>
    /// <para>msisdn cellular number (phone) including country code eg: 9689xxxxxx </para>
    /// </summary>
    public string MSISDN { get; set; } //int technically more preferably
    /// <summary>
    /// <para>purchased amount </para>
    /// </summary>
    public decimal Amount { get; set; }
    /// <summary>
    /// <para>currency Id in our tables  </para>
    /// </summary>
    public int CurrencyId { get; set; }

    public int? ProductPriceID { get; set; }
    public string Transactionid { get; set; }
    /// <summary>
    /// <para>the time where the request is Sent unique value</para>
    /// </summary>
    public int RequestDate { get; set; }
}


/// <summary>
/// SmsPaymentError signals a gateway failure; ResponseStatus carries service-level errors
/// separately.
/// </summary>
public class QitafPointsInitResponse : IHasResponseStatus
{
    public int ZaldazoPaymentTransactionId { get; set; }
    public string ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public bool SmsPaymentError { get; set; }

    public ResponseStatus ResponseStatus
    {
        get; set;
    }
}


/// <summary>
/// No route is declared, so this request is only dispatched where it is registered elsewhere.
/// </summary>
public class QitafPointsConfirmationRequest : IReturn<QitafPointsConfirmationResponse>
{

    public string MSISDN { get; set; }
    public int CurrencyId { get; set; }
    public decimal Amount { get; set; }
    public DateTime RequestDate { get; set; }


    // hook with the Pincode Dialoge
    public string PinCode { get; set; }

    public string Transactionid { get; set; }
}


public class QitafPointsConfirmationResponse
{
    public string ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public bool SmsPaymentError { get; set; }
    public int ZaldazoPaymentTransactionId { get; set; }
}



/// <summary>
/// RefRequestId and RefRequestDate point back to the original redemption being cancelled; Amount is
/// a float, unlike the decimal used at init.
/// </summary>
public class QitafPointsCancellationRequest : IReturn<QitafPointsCancellationResponse>
{
    /// <summary>
    /// <para>User Auth id </para>
    /// </summary>
    public int UserAuthId { get; set; }
    public string RefRequestId { get; set; }
    /// <summary>
    /// <para>ref Request Date  </para>
    /// </summary>
    public DateTime RefRequestDate { get; set; }
    /// <summary>
    /// <para>the time where the request is Sent</para>
    /// </summary>
    public DateTime RequestDate { get; set; }
    /// <summary>
    /// <para>msisdn cellular number </para>
    /// </summary>
    public string MSISDN { get; set; }//int technically
    /// <summary>
    /// <para>request Id</para>
    /// </summary>
    public string RequestId { get; set; }
    /// <summary>
    /// <para>purchased amount </para>
    /// </summary>
    public float Amount { get; set; }
    /// <summary>
    /// <para>the associated payment transaction id.</para>
    /// </summary>
    public int PaymentTransactionId { get; set; }
}


public class QitafPointsCancellationResponse : IHasResponseStatus
{
    public string ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public bool SmsPaymentError { get; set; }
    public ResponseStatus ResponseStatus
    {
        get; set;
    }
}


/// <summary>
/// OrderId ties the reward to a purchase; Amount is decimal while the outgoing reward API request
/// uses int.
/// </summary>
public class QitafRewardPointRequest : IReturn<QitafRewardPointResponse>
{
    /// <summary>
    /// <para>User Auth id </para>
    /// </summary>
    public int UserAuthId { get; set; }
    /// <summary>
    /// <para>msisdn cellular number </para>
    /// </summary>
    public string MSISDN { get; set; }//int technically
    public int CurrencyId { get; set; }
    /// <summary>
    /// <para>purchased amount </para>
    /// </summary>
    public decimal Amount { get; set; }
    public DateTime RequestDate { get; set; }
    /// <summary>
    /// <para>request Id , to be handled in the middleware</para>
    /// </summary>
    public string RequestId { get; set; }
    public int OrderId { get; set; }
}

public class QitafRewardPointResponse
{
    public string ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public int RewardPoints { get; set; }
    public bool SmsPaymentError { get; set; }
    public ResponseStatus ResponseStatus
    {
        get; set;
    }
}

#region redeem
/// <summary>
/// ReductionAmount is whole points; RefRequestId and RefRequestDate identify the reward request
/// being reduced.
/// </summary>
public class QitafRewardUpdatePointsRequest : IReturn<QitafRewardUpdatePointsResponse>
{
    /// <summary>
    /// <para>User Auth id </para>
    /// </summary>
    public int UserAuthId { get; set; }
    public string RefRequestId { get; set; }
    public DateTime RefRequestDate { get; set; }
    /// <summary>
    /// <para>msisdn cellular number</para>
    /// </summary>
    public string MSISDN { get; set; }//int technically
    public int ReductionAmount { get; set; }
    /// <summary>
    /// <para>purchased date </para>
    /// </summary>
    public DateTime RequestDate { get; set; }
    public string RequestId { get; set; }
}

/// <summary>
/// <para>Credit reduce</para>
/// </summary>
public class QitafRewardUpdatePointsResponse
{
    public string ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public int RewardPoints { get; set; }
    public bool SmsPaymentError { get; set; }
    public ResponseStatus ResponseStatus
    {
        get; set;
    }
}
#endregion


/// <summary>
/// Takes no parameters; the retry run picks its own failed transactions.
/// </summary>
[Route("/QitafPoints/FailedTransaction/OfflineRetry", "POST")]
public class QitafTransactionsOfflineRetryRequest : IReturn<QitafTransactionsOfflineRetryResponse>
{

}

public class QitafTransactionsOfflineRetryResponse
{
    /// <summary>
    /// Errors starts as an empty list so callers can add to it without a null check.
    /// </summary>
    public QitafTransactionsOfflineRetryResponse()
    {
        this.Errors = new List<string>();
    }

    public List<string> Errors { get; set; }
    public ResponseStatus ResponseStatus { get; set; }
}

public class QitafProcessedResponseModel
{
    public string ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public bool SmsPaymentError { get; set; }
    public int RewardPoints { get; set; }
}


/// <summary>
/// Base for every outgoing Qitaf REST call; BranchId, TerminalId and RequestDate travel on each
/// one.
/// </summary>
public class GlobalQitafRestAPIConfigRequest
{
    /// <summary>
    /// <para>Qitaf Branch unique id</para>
    /// </summary>
    public string BranchId { get; set; }
    /// <summary>
    /// <para>Qitaf  terminal unique id</para>
    /// </summary>
    public string TerminalId { get; set; }
    /// <summary>
    /// <para>Time where request was sent</para>
    /// </summary>
    public string RequestDate { get; set; }
}


public class GlobalQitafRestAPIResponse
{
    /// <summary>
    /// errors starts as an empty array, so a response with no errors never yields null.
    /// </summary>
    public GlobalQitafRestAPIResponse()
    {
        this.errors = new errors[0];
    }

    public int points { get; set; }
    public string code { get; set; }
    public string description { get; set; }
    public errors[] errors { get; set; }
}

public class errors
{
    /// <summary>
    /// <para>response code, inidcating the status of the request</para>
    /// </summary>
    public string code { get; set; }
    /// <summary>
    /// <para>additional information about the code</para>
    /// </summary>
    public string description { get; set; }
}

/// <summary>
/// ResponseCode is nullable here, unlike the string codes on the other Qitaf responses.
/// </summary>
public class GlobalQitafResponse
{
    public int? ResponseCode { get; set; }
    public string ResponseText { get; set; }
    public bool SmsPaymentError { get; set; }
}



/// <summary>
/// Msisdn is an int, so a number with country code beyond 2,147,483,647 will not fit; 974 plus
/// eight digits, about 97.4 billion, already overflows.
/// </summary>
public class RedemptionOtpRestAPIRequest : GlobalQitafRestAPIConfigRequest
{
    public int Msisdn { get; set; }
}

/// <summary>
/// Amount is in points, per the note below: 500 points stand for 5.00.
/// </summary>
public class RedemptionOtpRedeemRestAPIRequest : GlobalQitafRestAPIConfigRequest
{
    /// <summary>
    /// <para>redemption one time password sent to subscriber’s mobile number</para>
    /// </summary>
    public int PIN { get; set; }
    /// <summary>
    /// <para>point value to be redeemed (1 point = 0.01 QAR)</para>
    /// </summary>
    public int Amount { get; set; }
    /// <summary>
    /// <para>Subscriber mobile number. 974 as country code needs to be added to the mobile number. For e.g., 974xxxxxxxx</para>
    /// </summary>
    public int Msisdn { get; set; }
}

/// <summary>
/// Reverses an earlier redeem, matched by the reference id and date of that request.
/// </summary>
public class RedemptionReverseRestAPIRequest : GlobalQitafRestAPIConfigRequest
{
    /// <summary>
    /// <para>Reference Request Id made on Qitaf redemption/redeem request</para>
    /// </summary>
    public string RefRequestId { get; set; }
    /// <summary>
    /// <para>Qitaf Referenece Request Date</para>
    /// </summary>
    public string RefRequestDate { get; set; }
    /// <summary>
    /// <para>Subscriber mobile number. 974 as country code needs to be added to the mobile number. For e.g., 974xxxxxxxx</para>
    /// </summary>
    public int Msisdn { get; set; }
}

/// <summary>
/// Same shape as RedemptionReverseRestAPIRequest, but the reference is our own request id rather
/// than Qitaf's.
/// </summary>
public class ReverseQitafPointRedemptionRestAPIRequest : GlobalQitafRestAPIConfigRequest
{
    /// <summary>
    /// <para>Yalla zaldazo Request Id</para>
    /// </summary>
    public string RefRequestId { get; set; }
    /// <summary>
    /// <para>Yalla zaldazo Request Date time</para>
    /// </summary>
    public string RefRequestDate { get; set; }
    /// <summary>
    /// <para>Subscriber mobile number. 974 as country code needs to be added to the mobile number. For e.g., 974xxxxxxxx</para>
    /// </summary>
    public int Msisdn { get; set; }
}
#region Global
public class ClientRewardPointRestAPIRequest : GlobalQitafRestAPIConfigRequest
{
    /// <summary>
    /// <para>Cashier Id within the client’s network</para>
    /// </summary>
    public string CashierId { get; set; }
    /// <summary>
    /// Purchase amount for the reward calculation, sent as a whole number.
    /// </summary>
    public int Amount { get; set; }
    /// <summary>
    /// <para>Subscriber mobile number. 974 as country code needs to be added to the mobile number. For e.g., 974xxxxxxxx</para>
    /// </summary>
    public int Msisdn { get; set; }
}

/// <summary>
/// Lowers credits on an already acknowledged reward request, found by RefRequestId and
/// RefRequestDate.
/// </summary>
public class ClientRewardUpdateRestAPIRequest : GlobalQitafRestAPIConfigRequest
{
    /// <summary>
    /// <para>Credits to be reduced</para>
    /// </summary>
    public int ReductionAmount { get; set; }
    /// <summary>
    /// <para>Request ID of the reward points request that has been acknowledged by the client in planet</para>
    /// </summary>
    public string RefRequestId { get; set; }
    /// <summary>
    /// <para>The date on which the request with the ID of the reward points request that has been acknowledged by the client in planet</para>
    /// </summary>
    public string RefRequestDate { get; set; }
    /// <summary>
    /// <para>Subscriber mobile number. 974 as country code needs to be added to the mobile number. For e.g., 974xxxxxxxx</para>
    /// </summary>
    public int Msisdn { get; set; }
}

#endregion
#endregion
}
