/*
 * Defines ServiceStack request and response messages for starting an installment-payment session,
 * retrying failed and failed-captured transactions, cancelling a refund and closing a payment,
 * together with plain data classes that mirror the provider's checkout, payment, capture and
 * refund payloads. A checkout goes out as a CheckoutRequest wrapping a TabbyPaymentRequest. It
 * comes back as a CheckoutResponse, whose TabbyPayment extends that same payload with id, status,
 * captures and refunds, and whose Configuration reaches the Installment lists through
 * AvailableProducts. The classes hold no logic beyond constructors that start some lists empty.
 * Property names such as Merchant_Code are serialized as written, so renaming one changes the
 * field name under default serializer settings.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway
{
    /// <summary>
    /// Has no fields, so posting to this route is the whole request. It shares
    /// TabbyTransactionsRetryResponse with the captured-transaction retry below.
    /// </summary>
    [Route("/tabby/failedTransaction/offlineRetry", "POST")]
    public class TabbyTransactionsRetryRequest : IReturn<TabbyTransactionsRetryResponse>
    {
    }
    [Route("/tabby/failedCapturedTransaction/offlineRetry", "POST")]
    public class TabbyTransactionsCapturedRetryRequest : IReturn<TabbyTransactionsRetryResponse>
    {
    }

    /// <summary>
    /// Starts a payment session for the bundle named by BundleCode. The wellness-program variant
    /// below replaces BundleCode with ProgramCode plus an optional provider and start date, and
    /// both answer with TabbyStartSessionResponse.
    /// </summary>
    [Route("/tabby/startSession", "POST")]
    public class TabbyStartSessionRequest : IReturn<TabbyStartSessionResponse>
    {
        public int UserId { get; set; }
        public string BundleCode { get; set; }
        public string WebUrl { get; set; }
        /// <summary>
        /// PromoCodeApplied and PromoCode are separate fields, so this class does not keep the flag
        /// and the code text in step.
        /// </summary>
        public bool PromoCodeApplied { get; set; }
        public string PromoCode { get; set; }
        public bool IgnoreBundlePromotion { get; set; }
        public bool Prescoring { get; set; }
    }
    [Route("/tabby/WellnessPrograms/startSession", "POST")]
    public class TabbyStartSessionForWellnessProgramRequest : IReturn<TabbyStartSessionResponse>
    {
        public int UserId { get; set; }
        public string ProgramCode { get; set; }
        /// <summary>
        /// ProviderId and StartDate are nullable, so a request can leave them unset, and null stays
        /// distinct from 0 or a default date.
        /// </summary>
        public int? ProviderId { get; set; }
        public DateTime? StartDate { get; set; }
        public string WebUrl { get; set; }
        public bool PromoCodeApplied { get; set; }
        public string PromoCode { get; set; }
        public bool Prescoring { get; set; }
        public bool IgnoreWellnessPromotion { get; set; }
    }
    public class TabbyStartSessionResponse
    {
        /// <summary>
        /// Installments starts as an empty list rather than null, so callers can add to it directly
        /// and a response with no plans still carries an empty list.
        /// </summary>
        public TabbyStartSessionResponse()
        {
            Installments = new List<Installment>();
        }
        public bool ProcessorSucceeded { get; set; }
        public string ProcessorErrorMsg { get; set; }
        public int ProcessorTransactionId { get; set; }
        public string WebUrl { get; set; }
        public string SessionId { get; set; }
        public string PaymentId { get; set; }
        public List<Installment> Installments { get; set; }
    }
    public class TabbyTransactionsRetryResponse
    {
        /// <summary>
        /// Errors starts empty so retry handlers can append messages without a null check.
        /// </summary>
        public TabbyTransactionsRetryResponse()
        {
            Errors = new List<string>();
        }
        public List<string> Errors { get; set; }
        /// <summary>
        /// ServiceStack fills a property with this name and type with error details when a request
        /// fails with an exception.
        /// </summary>
        public ResponseStatus ResponseStatus { get; set; }
    }
    public class CheckoutRequest
    {
        /// <summary>
        /// Payment holds the amount, buyer, order and history payload, while Create_Token and Token
        /// sit beside it at the top level.
        /// </summary>
        public TabbyPaymentRequest Payment { get; set; }
        public string Lang { get; set; }
        public string Merchant_Code { get; set; }
        public MerchantUrls Merchant_Urls { get; set; }
        public bool Create_Token { get; set; }
        /// <summary>
        /// Typed as object so any JSON shape can pass through; Meta's two fields and Merchant.Logo
        /// work the same way.
        /// </summary>
        public object Token { get; set; }
 
    }

    /// <summary>
    /// Carries the refund fields twice, once inherited from TabbyRefundRequest and once nested in
    /// Tabby_Refund, plus the payment Id.
    /// </summary>
    public class RefundRequest : TabbyRefundRequest
    {
        public string  Id { get; set; }
        public TabbyRefundRequest Tabby_Refund { get; set; }
    }

    /// <summary>
    /// Id and Refund_Id are filled from the two path segments of this DELETE route.
    /// </summary>
    [Route("/tabby/{Id}/refunds/{Refund_Id}", "Delete")]
    public class CancelRefundRequest
    {
        public string  Id { get; set; }
        public string Refund_Id { get; set; }
    }

    /// <summary>
    /// Closing a payment needs only its id, taken from the route path.
    /// </summary>
    [Route("/tabby/{id}/close", "Post")]
    public class ClosePaymentRequest
    {
        public string Id { get; set; }
    }
    public class TabbyRefundRequest
    {
        /// <summary>
        /// Amounts are strings throughout these classes, so no parsing, rounding or currency
        /// handling happens here.
        /// </summary>
        public string Amount { get; set; }
        public string Created_At { get; set; }
        public string Reason { get; set; }
        public List<Item> Items { get; set; }
    }

    /// <summary>
    /// Declares the same fields with the same types as TabbyPayment, though without inheriting, and
    /// adds two strings for request and response dumps.
    /// </summary>
    public class PaymentResponse
    {
        public string Id { get; set; }
        /// <summary>
        /// Timestamps here are nullable DateTime, while Capture.Created_At and
        /// Configuration.Expires_At stay strings that these classes never parse.
        /// </summary>
        public DateTime? Created_At { get; set; }
        public DateTime? Expires_At { get; set; }
        public string Status { get; set; }
        public bool Is_Test { get; set; }
        public string Amount { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public Buyer Buyer { get; set; }
        public ShippingAddress Shipping_Address { get; set; }
        public Order Order { get; set; }
        public List<Capture> Captures { get; set; }
        public List<Refund> Refunds { get; set; }
        public BuyerHistory Buyer_History { get; set; }
        public List<OrderHistory> Order_History { get; set; }
        public Meta Meta { get; set; }
        public Attachment Attachment { get; set; }
        public string RequestJsonDump { get; set; }
        public string ResposneJsonDump { get; set; }
    }

    public class CheckoutResponse
    {
        public string Id { get; set; }
        public Configuration Configuration { get; set; }
        public TabbyPayment Payment { get; set; }
        public string Status { get; set; }
        public string Token { get; set; }
        public MerchantUrls Merchant_Urls { get; set; }
        public string Lang { get; set; }
        public Merchant Merchant { get; set; }
        public string Merchant_Code { get; set; }
        /// <summary>
        /// RequestStatus, ErrorRequestMsg and the two dump strings have no counterpart in
        /// CheckoutRequest.
        /// </summary>
        public bool RequestStatus { get; set; }
        public string ErrorRequestMsg { get; set; }
        public string RequestJsonDump { get; set; }
        public string ResposneJsonDump { get; set; }
    }


    public class Attachment
    {
        public string Body { get; set; }
        public string Content_Type { get; set; }
    }

    public class AvailableProducts
    {
        public List<Installment> Installments { get; set; }
        public List<MonthlyBilling> Monthly_Billing { get; set; }
        public List<CreditCardInstallment> Credit_Card_Installments { get; set; }
    }

    public class Buyer
    {
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string Dob { get; set; }
    }

    public class BuyerHistory
    {
        public DateTime? Registered_Since { get; set; }
        public int Loyalty_Level { get; set; }
        public int Wishlist_Count { get; set; }
        public bool Is_Social_Networks_Connected { get; set; }
        public bool Is_Phone_Number_Verified { get; set; }
        public bool Is_Email_Verified { get; set; }
    }

    public class Capture
    {
        public string Id { get; set; }
        public string Amount { get; set; }
        public string Tax_Amount { get; set; }
        public string Shipping_Amount { get; set; }
        public string Discount_Amount { get; set; }
        public string Created_At { get; set; }
        public List<Item> Items { get; set; }
    }

    public class Configuration
    {
        /// <summary>
        /// Leads to the offered plans. AvailableProducts splits them into Installments,
        /// Monthly_Billing and Credit_Card_Installments lists, and each entry has its own
        /// Is_Available flag and Rejection_Reason.
        /// </summary>
        public AvailableProducts Available_Products { get; set; }
        public string Expires_At { get; set; }
        public Products Products { get; set; }
    }

    public class CreditCardInstallment
    {
        public string Web_Url { get; set; }
        public string Type { get; set; }
        public bool Is_Available { get; set; }
        public string Rejection_Reason { get; set; }
    }

    public class Installment
    {
        /// <summary>
        /// Nested schedule lines, each holding Due_date, Amount and Principal as strings; the count
        /// and period fields below are strings too.
        /// </summary>
        public List<InnerInstallment> Installments { get; set; }
        public string Service_fee { get; set; }
        public string Pay_after_delivery { get; set; }
        public string Pay_per_installment { get; set; }
        public string Web_Url { get; set; }
        public string qr_code { get; set; }
        public string Id { get; set; }
        public string Installments_count { get; set; }
        public string Installment_period { get; set; }
        public string Type { get; set; }
        public bool Is_Available { get; set; }
        public string Rejection_Reason { get; set; }
    }

    public class InnerInstallment
    {
        public string Due_date { get; set; }
        public string Amount { get; set; }
        public string Principal { get; set; }
    }

    public class Item
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public string Unit_Price { get; set; }
        public string Discount_Amount { get; set; }
        public string Reference_Id { get; set; }
        public string Image_Url { get; set; }
        public string Product_Url { get; set; }
        public string Gender { get; set; }
        public string Category { get; set; }
        public string Color { get; set; }
        public string Product_Material { get; set; }
        public string Size_Type { get; set; }
        public string Size { get; set; }
        public string Brand { get; set; }
        /// <summary>
        /// Per-item counters for ordered, captured, shipped and refunded units, kept as ints unlike
        /// the string prices.
        /// </summary>
        public int Ordered { get; set; }
        public int Captured { get; set; }
        public int Shipped { get; set; }
        public int Refunded { get; set; }
    }

    public class Merchant
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public object Logo { get; set; }
    }

    public class MerchantUrls
    {
        public string Success { get; set; }
        public string Cancel { get; set; }
        public string Failure { get; set; }
    }

    public class Meta
    {
        public object Order_Id { get; set; }
        public object Customer { get; set; }
    }

    public class MonthlyBilling
    {
        public string Web_Url { get; set; }
        public string Type { get; set; }
        public bool Is_Available { get; set; }
        public string Rejection_Reason { get; set; }
    }

    public class Order
    {
        public string Tax_Amount { get; set; }
        public string Shipping_Amount { get; set; }
        public string Discount_Amount { get; set; }
        public DateTime? Updated_At { get; set; }
        public string Reference_Id { get; set; }
        public List<Item> Items { get; set; }
    }

    public class OrderHistory
    {
        public DateTime? Purchased_At { get; set; }
        public string Amount { get; set; }
        public string Payment_Method { get; set; }
        public string Status { get; set; }
        public Buyer Buyer { get; set; }
        public ShippingAddress Shipping_Address { get; set; }
        public List<Item> Items { get; set; }
    }
    public class TabbyPaymentRequest
    {
        public string Amount { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public Buyer Buyer { get; set; }
        public ShippingAddress Shipping_Address { get; set; }
        public Order Order { get; set; }
        public Meta Meta { get; set; }
        public Attachment Attachment { get; set; }
        public BuyerHistory Buyer_History { get; set; }
        public List<OrderHistory> Order_History { get; set; }
    }

    /// <summary>
    /// Extends the outgoing payload with the fields a reply adds, so a returned payment reuses the
    /// same Buyer, Order and history types.
    /// </summary>
    public class TabbyPayment: TabbyPaymentRequest
    {
        
        public string Id { get; set; }
        public DateTime? Created_At { get; set; }
        public DateTime? Expires_At { get; set; }
        public string Status { get; set; }
        public bool Is_Test { get; set; }
        public List<Capture> Captures { get; set; }
        public List<Refund> Refunds { get; set; }
    }

}
