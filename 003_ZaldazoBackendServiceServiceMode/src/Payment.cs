/*
 * Defines ServiceStack DTOs for checkout and payment: preparing a wellness-program checkout
 * widget, reporting checkout and transaction results, saving wire-transfer sender details,
 * fetching a bundle link, and the shapes used for refunds and external payment reversals. Routed
 * requests are paired with their responses through IReturn<T>. Each payment method class
 * implements IZaldazoPaymentMethod and fixes PaymentMethodeType in a getter, so the method kind
 * follows from the class that is used. UserPaymentMethods gathers one instance of each kind into a
 * single object, and VoucherModel carries the purchased item's details in both result responses.
 * Apart from one constructor that creates a VoucherModel, these types hold data only.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Payment
    #region WellnessProgram checkout

    /// <summary>
    /// A GET route, so every property is bound from the query string. Omitted nullable fields stay
    /// null, CreditCardId stays 0, and both enums take their zero value.
    /// </summary>
    [Route("/WellnessPrograms/PrepareCheckoutPaymentWidget/", "GET")]
    public class PrepareCheckoutPaymentForWellnessProgramRequest : IReturn<WellnessProgramPrepareCheckoutPaymentResponse>
	{
        public string ProgramCode { get; set; }
        public int? ProviderId { get; set; }
        public DateTime? StartDate { get; set; }
        public PaymentProviderCodeEnum PaymentProviderCodeEnum { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public int? BuyerUserAuthId { get; set; }
        public string PromoCode { get; set; }
        public int CreditCardId { get; set; }
        public CheckOutResultReturnDataTypeEnum checkOutResultReturnDataTypeEnum { get; set; }
        public string lang { get; set; }
        
    }

    /// <summary>
    /// Has no ResponseStatus property, so Status and ErrorMessage are its only outcome fields, and
    /// CheckoutPayModel stays null unless it is assigned.
    /// </summary>
    public class WellnessProgramPrepareCheckoutPaymentResponse
    {
        public string Status { get; set; }
        public WellnessProgramCheckoutPayModel CheckoutPayModel { get; set; }
        public string ErrorMessage { get; set; }
        public CheckOutResultReturnDataTypeEnum checkOutResultReturnDataTypeEnum { get; set; }
    }

    public class WellnessProgramCheckoutPayModel
    {
        public int TransactionId { get; set; }
        public string RegistrationToken { get; set; }
        public string ProgramCode { get; set; }
        /// <summary>
        /// PromoCodeApplied and PromoCode are set separately, so a code can be present while the
        /// flag is false, and nothing here keeps the two in agreement.
        /// </summary>
        public bool PromoCodeApplied { get; set; }
        public string PromoCode { get; set; }
    }

    #endregion

    #region CheckoutPaymentResult

    /// <summary>
    /// BuyerUserAuthId and AnonymousUserId are independent nullable fields, so a caller may send
    /// either one, both or neither, while TransactionId and CreditCardId read 0 when omitted.
    /// </summary>
    [Route("/CheckoutPaymentResult/", "POST")]
    public class CheckoutPaymentResultRequest : IReturn<CheckoutPaymentResultResponse>
    {
        public string id { get; set; }
        public int TransactionId { get; set; }
        public string BundleCode { get; set; }
        public PaymentProviderCodeEnum PaymentProviderCode { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public int? BuyerUserAuthId { get; set; }
        public int? AnonymousUserId { get; set; }
        public bool PromoCodeApplied { get; set; }
        public string PromoCode { get; set; }
        public bool IgnoreBundlePromotion { get; set; }
        public int CreditCardId { get; set; }
    }


    public class CheckoutPaymentResultResponse
    {
        /// <summary>
        /// Creating VoucherModel here means a newly built response never starts with a null
        /// VoucherModel, so code that fills it can set its properties directly.
        /// </summary>
        public CheckoutPaymentResultResponse()
        {
            VoucherModel = new VoucherModel();
        }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
        public PaymentProviderCodeEnum PaymentProviderCode { get; set; }
        public VoucherModel VoucherModel { get; set; }
    }
    #endregion

    #region PaymentTransactionResult

    /// <summary>
    /// This is the request DTO for POST /PaymentTransactionResult/ even though its name has no
    /// Request suffix. TransactionId and UserAuthId are not nullable, so omitted values arrive as
    /// 0.
    /// </summary>
    [Route("/PaymentTransactionResult/", "POST")]
    public class PaymentTransactionResult :IReturn<PaymentTransactionResultResponse>
    {
        public int TransactionId { get; set; }
        public int UserAuthId { get; set; }
        public PaymentPurchaseTypeEnum PaymentPurchaseType { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
    }

    /// <summary>
    /// Unlike CheckoutPaymentResultResponse, this class has no constructor that creates
    /// VoucherModel, so both VoucherModel and ConsultationPurchaseModel are null until they are
    /// assigned.
    /// </summary>
    public class PaymentTransactionResultResponse
    {
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
        public VoucherModel VoucherModel { get; set; }
        public ConsultationPurchaseModel ConsultationPurchaseModel { get; set; }
        
    }

    public class ConsultationPurchaseModel
    {
        public string DocName { get; set; }
        public int DocId { get; set; }
        public string PaymentMethod { get; set; }
        public int ProductId { get; set; }
        public int ConsultationId { get; set; }
        public int BuyerUserAuthId { get; set; }
        /// <summary>
        /// ProductFinalPrice and ProductPrice are independent floats, and nothing here computes one
        /// from the other.
        /// </summary>
        public float ProductFinalPrice { get; set; }
        public int ParentConsultationId { get; set; }
        public ProductTypes ProductType { get; set; }
        public float ProductPrice { get; set; }
        public string DoctorTenant { get; set; }
        public string DoctorCountry { get; set; }
        public string ProductCode { get; set; }
        /// <summary>
        /// OrderItemId, OrderId and PricingTierId are nullable, while ConsultationId and
        /// ParentConsultationId are plain ints that read 0 when unset.
        /// </summary>
        public int? OrderItemId { get; set; }
        public int? OrderId { get; set; }
        public string ProductDelivery { get; set; }
        public int? PricingTierId { get; set; }
        public int SpecialtyId { get; set; }
        public string Specialty_En { get; set; }
        public string Specialty_Tr { get; set; }
        public string Specialty_Ar { get; set; }

    }

    #endregion

    #region CheckoutModels

    /// <summary>
    /// Bundle, program and doctor fields sit side by side, so one purchase fills only part of them.
    /// Every field except BuyerUserAuthId, ProgramCategoryId and MedicalCategoryId is a string or a
    /// nullable type, so unset fields read null, while those three ints read 0.
    /// </summary>
    public class VoucherModel
    {
        public string VoucherCode { get; set; }
        public int? BundleId { get; set; }
        public int? ProgramId { get; set; }
        public int? DocId { get; set; }
        public string ProgramTitle_en { get; set; }
        public string ProgramTitle_ar { get; set; }
        public string BundleName_en { get; set; }
        public string BundleCode { get; set; }
        public string ProgramCode { get; set; }
        public float? ProgramFinalPrice { get; set; }
        public float? BundleFinalPrice { get; set; }
        public float? BundlePrice { get; set; }
        public float? ProgramPrice { get; set; }
        public int? ConsultationType { get; set; }
        public int? BundleCategoryId { get; set; }
        public DateTime? BundleBenefitsStartDate { get; set; }
        public DateTime? BundleBenefitsEndDate { get; set; }
        public int? ConsultationQuota { get; set; }
        public float? SubscriptionConsultDiscount { get; set; }
        public string PaymentMethod { get; set; }
        public int? HomecareProviderId { get; set; }
        public string HomecareProviderPhoneNumber { get; set; }
        public int BuyerUserAuthId { get; set; }
        public string DoctorProfilePic { get; set; }
        public string DoctorClassification_en { get; set; }
        public string DoctorClassification_ar { get; set; }
        public string DoctorSpecialtyTitle_ar { get; set; }
        public string DoctorSpecialtyTitle_en { get; set; }
        public string DoctorName_ar { get; set; }
        public string DoctorName_en { get; set; }
        public int? ProgramSessionsCount { get; set; }
        public string PicUrl { get; set; }
        public string InvoiceUrl { get; set; }
        public string CalendarUrl { get; set; }
        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_ar { get; set; }
        public string InvoiceDownloadUrl { get; set; }
        public DateTime? StartDate { get; set; }
        public int ProgramCategoryId { get; set; }
        public string ProgramCategoryTitle_en { get; set; }
        public string ProgramCategoryTitle_ar { get; set; }
        public string ProgramCategoryTitle_tr { get; set; }
        public int MedicalCategoryId { get; set; }
        public string MedicalcategoryTitle_en { get; set; }
        public string MedicalcategoryTitle_ar { get; set; }
        public string MedicalcategoryTitle_tr { get; set; }


    }

    /// <summary>
    /// Names and currency short names come in three language variants, and the caller picks one by
    /// culture. ProviderFees is a float with no unit stated.
    /// </summary>
    public class PaymentProviderDto
    {        
        public int PaymentProviderId { get; set; }
        public string PaymentProviderCode { get; set; }
        public string PaymentProviderName_en { get; set; }
        public string PaymentProviderName_ar { get; set; }
        public string PaymentProviderName_tr { get; set; }
        public int PaymentMethodId { get; set; }
        public int DefaultCurrencyId { get; set; }
        public int CountryId { get; set; }
        public string CurrencyShortName_en { get; set; }
        public string CurrencyShortName_ar { get; set; }
        public string CurrencyShortName_tr { get; set; }
        public string InternationalDialCode { get; set; }
        public float ProviderFees { get; set; }        
    }

    /// <summary>
    /// Holds one slot for each payment method kind, and every slot is null unless it is assigned.
    /// Some property names differ from their types: ZaldazoCreditTopUpPaymentMethod holds a
    /// CreditTopUpPaymentMethod, WireTransferMethod holds a WireTransferPaymentMethod, and Tabby
    /// holds a TabbyPaymentMethod.
    /// </summary>
    public class UserPaymentMethods
    {
        public ZaldazoBalance ZaldazoBalance { get; set; }
        public CreditCard CreditCard { get; set; }
        public SMSPaymentMethod SMSPaymentMethod { get; set; }
        public WireTransferPaymentMethod WireTransferMethod { get; set; }
        public QitafPoints QitafPoints { get; set; }
        public MadaPaymentMethod MadaPaymentMethod { get; set; }
        public CreditCard3DSecurePaymentMethod CreditCard3DSecurePaymentMethod { get; set; }
        public STCPayPaymentMethod STCPayPaymentMethod { get; set; }
        public ApplePayMethod ApplePayMethod { get; set; }
        public BalanceRechargePaymentMethod BalanceRechargeMethod { get; set; }
        public CreditTopUpPaymentMethod ZaldazoCreditTopUpPaymentMethod { get; set; }
        public TabbyPaymentMethod Tabby { get; set; }
        /// <summary>
        /// Also present on ZaldazoBalance; the two are separate properties, and nothing in these
        /// types keeps them equal.
        /// </summary>
        public float ZaldazoCreditBalance { get; set; }
    }

    public class ZaldazoBalance : IZaldazoPaymentMethod
    {
        /// <summary>
        /// isEnabled and PaymentFlowType are the settable members that every payment method class
        /// in this file has.
        /// </summary>
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        /// <summary>
        /// There is only a getter that returns ZaldazoCredit, so neither callers nor a deserializer
        /// can change this value, and it always matches the class. The other method classes below
        /// follow the same pattern with their own fixed value.
        /// </summary>
        public PaymentMethods PaymentMethodeType 
        {
            get
            {
                return PaymentMethods.ZaldazoCredit;
            }
        }
        public float ZaldazoCreditBalance { get; set; }
        /// <summary>
        /// The balance amount alone does not say which currency it is in; this id and the short
        /// name below give the currency.
        /// </summary>
        public int ZaldazoBalanceInCurrencyId { get; set; }
        public string ZaldazoBalanceInCurrencyShortName { get; set; }
    }

    public class WireTransferPaymentMethod : IZaldazoPaymentMethod
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.WireTransfer;
            }
        }
        /// <summary>
        /// Holds HTML markup as a plain string, unescaped by this type.
        /// </summary>
        public string CompanyWireTransferInfoHTML { get; set; }
        public float ProviderFees { get; set; }
        public string WebUrl_ar { get; set; }
        public string WebUrl_en { get; set; }
        public string WebUrl_tr { get; set; }
        /// <summary>
        /// isEnabled and isPaymentMehodEnabled are two independent flags that nothing here ties
        /// together, so code that checks availability must read the one it means. The same pair
        /// appears on the balance recharge, credit top-up, Mada, 3-D Secure, Apple Pay and STC Pay
        /// classes.
        /// </summary>
        public bool isPaymentMehodEnabled { get; set; }
    }

    /// <summary>
    /// Has the same settable properties as CreditTopUpPaymentMethod. The two differ only in their
    /// fixed PaymentMethodeType, BalanceRecharge versus CreditTopUp.
    /// </summary>
    public class BalanceRechargePaymentMethod : IZaldazoPaymentMethod
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.BalanceRecharge;
            }
        }
        public float ProviderFees { get; set; }
        public string WebUrl_ar { get; set; }
        public string WebUrl_en { get; set; }
        public string WebUrl_tr { get; set; }
        public bool isPaymentMehodEnabled { get; set; }
    }

    public class CreditTopUpPaymentMethod : IZaldazoPaymentMethod
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.CreditTopUp;
            }
        }
        public float ProviderFees { get; set; }
        public string WebUrl_ar { get; set; }
        public string WebUrl_en { get; set; }
        public string WebUrl_tr { get; set; }
        public bool isPaymentMehodEnabled { get; set; }
    }

    public class MadaPaymentMethod : IZaldazoPaymentMethod
    {
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.Mada;
            }
        }
        /// <summary>
        /// CardDetails is null unless it is set. MadaPaymentMethod and
        /// CreditCard3DSecurePaymentMethod have identical properties and differ only in their fixed
        /// PaymentMethodeType.
        /// </summary>
        public CreditCardDto CardDetails { get; set; }
        public float ProviderFees { get; set; }
        public bool isPaymentMehodEnabled { get; set; }
    }

    public class CreditCard3DSecurePaymentMethod : IZaldazoPaymentMethod
    {
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.CreditCard3DSecure;
            }
        }
        public CreditCardDto CardDetails { get; set; }
        public float ProviderFees { get; set; }
        public bool isPaymentMehodEnabled { get; set; }
    }

    /// <summary>
    /// ApplePayMethod and STCPayPaymentMethod have the same three settable flags and differ only in
    /// the method value their getter returns.
    /// </summary>
    public class ApplePayMethod : IZaldazoPaymentMethod
    {
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.ApplePay;
            }
        }
        public bool isPaymentMehodEnabled { get; set; }
    }

    public class STCPayPaymentMethod : IZaldazoPaymentMethod
    {
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.STCPay;
            }
        }
        public bool isPaymentMehodEnabled { get; set; }
    }

    public class QitafPoints : IZaldazoPaymentMethod
    {
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        /// <summary>
        /// MobileOperator is the one field that no other payment method class has. QitafPoints has
        /// no isPaymentMehodEnabled, so isEnabled is its only availability flag.
        /// </summary>
        public MobileOperator MobileOperator { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.QitafPoints;
            }
        }
    }

    /// <summary>
    /// Only isEnabled and PaymentFlowType can be set on this class, and it has no fee, URL or
    /// second enable flag.
    /// </summary>
    public class TabbyPaymentMethod : IZaldazoPaymentMethod
    {
        public bool isEnabled { get; set; }
        public PaymentFlow PaymentFlowType { get; set; }
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.Tabby;
            }
        }
    }
    #endregion
    #endregion

    #region Wire Transfer
    /// <summary>
    /// UserAuthId and ProductId arrive as 0 when omitted, and the two sender strings stay null.
    /// </summary>
    [Route("/Payment/WireTransfer/", "POST")]
    public class WireTransferSenderInfoSaveRequest : IReturn<WireTransferSenderInfoSaveResponse>
    {
        public int UserAuthId { get; set; }
        public int ProductId { get; set; }
        public string SenderFullName { get; set; }
        public string SenderBankName { get; set; }
    }

    public class WireTransferSenderInfoSaveResponse : IHasResponseStatus
    {
        /// <summary>
        /// Result is a plain bool that defaults to false, so a failure that leaves it unset reads
        /// as false, and error details belong in ResponseStatus.
        /// </summary>
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion


    #region BundleLink
    [Route("/Payment/GetBundleUrl/", "POST")]
    public class GetBundleUrlRequest : IReturn<GetBundleUrlResponse>
    {
        /// <summary>
        /// Nullable, so this request can be made with no user id, and BundleCode and Slug are
        /// separate inputs.
        /// </summary>
        public int? UserAuthId { get; set; }
        public string BundleCode { get; set; }
        public string Slug { get; set; }
    }

    public class GetBundleUrlResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string WebUrl { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion

    #region RefundRequest

    /// <summary>
    /// Has no Route attribute or IReturn, so it declares no endpoint of its own here.
    /// BuyerUserAuthId and SellerUserAuthId are plain ints that read 0 when unset, and
    /// RefundReasonFriendly is free text kept apart from RefundReason.
    /// </summary>
    public class RefundProductRequest
    {
        public int OrderItemId { get; set; }
        public int BuyerUserAuthId { get; set; }
        public int SellerUserAuthId { get; set; }
        public bool NotifyCustomer { get; set; }
        public bool NotifyDoctor { get; set; }
        public RefundReason RefundReason { get; set; }
        public string RefundReasonFriendly { get; set; }
    }

    public class RefundProductResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        public bool Result { get; set; }
        /// <summary>
        /// Meta is null unless it is assigned, so readers must check for null before looking up
        /// keys.
        /// </summary>
        public Dictionary<string, string> Meta { get; set; }
    }

    #endregion

    #region Dual Screen

    /// <summary>
    /// Declares no route, like the refund DTOs. Its ids are plain ints that read 0 when unset, and
    /// RequestCanceledByUser defaults to false.
    /// </summary>
    public class ExternalPaymentSendReversalRequest
    {
        public int ContactCenterRequestId { get; set; }
        public int OrderItemId { get; set; }
        public int UserAuthId { get; set; }
        public int OrganizationId { get; set; }
        public bool RequestCanceledByUser { get; set; }
        public string ReversalRequestReason { get; set; }
    }

    public class ExternalPaymentSendReversalResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        public bool Result { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ServiceFulfillmentStatusRequiresNotification
    {
        /// <summary>
        /// A string here, unlike the int RequestId on the call-back responses, so a value moving
        /// between the two must be converted.
        /// </summary>
        public string RequestId { get; set; }
        public int OrdersStatusId { get; set; }
        public string StatusName { get; set; }
        public string ReasonFriendly { get; set; }
    }

    public class ExternalPaymentNotificationRequest
    {
        /// <summary>
        /// The list is null unless it is assigned, so code that reads it must handle both null and
        /// empty.
        /// </summary>
        public List<ServiceFulfillmentStatusRequiresNotification> ServiceFulfillmentStatus { get; set; }
    }

    #endregion
}
