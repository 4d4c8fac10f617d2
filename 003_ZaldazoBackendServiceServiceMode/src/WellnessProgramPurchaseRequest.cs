/*
 * Defines the POST /WellnessPrograms contract for buying a program by code. The request has the
 * same payment, checkout and promo code fields as BundlePurchaseRequest, plus an optional provider
 * and start date. The response returns the program, a doctor's details, prices with VAT and
 * discount, and order ids. It also holds URLs for a calendar entry and for viewing and downloading
 * the invoice.
 */
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/WellnessPrograms", "POST")]
    public class WellnessProgramPurchaseRequest
    {
        public int? BuyerUserAuthId { get; set; }
        public string ProgramCode { get; set; }
        public int? CreditCardId { get; set; }
        public int? ProviderId { get; set; }
        /// <summary>
        /// StartDate is nullable here and on the response.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public PaymentProviderCodeEnum PaymentProviderCode { get; set; }
        public CreditCardDebitResultDto CreditDebitResult { get; set; }
        public bool IsAsyncCheckout { get; set; }
        public bool IsValidationModeOnly { get; set; }
        public bool PromoCodeApplied { get; set; }
        /// <summary>
        /// IgnoreWellnessPromotion is the counterpart of IgnoreBundlePromotion on the bundle
        /// request and is kept apart from the promo code fields.
        /// </summary>
        public bool IgnoreWellnessPromotion { get; set; }
        
        public string PromoCode { get; set; }
        public CheckOutResultReturnDataTypeEnum CheckOutResultReturnDataType { get; set; }
    }

    public class WellnessProgramPurchaseResponse
    {
        public bool Result { get; set; }
        public string ProgramCode { get; set; }
        public string VoucherCode { get; set; }
        public int ProgramId { get; set; }
        /// <summary>
        /// DoctorId is nullable. The doctor name, classification and specialty fields that follow
        /// each come in _en and _ar forms only, with no _tr form.
        /// </summary>
        public int? DoctorId { get; set; }
        public int BuyerUserAuthId { get; set; }
        public string DoctorName_en { get; set; }
        public string DoctorName_ar { get; set; }
        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_ar { get; set; }
        /// <summary>
        /// ProgramFinalPrice, ProgramPrice, VATValue and DiscountValue are plain floats, so they
        /// read 0, not null, when unset.
        /// </summary>
        public float ProgramFinalPrice { get; set; }
        public float ProgramPrice { get; set; }
        public float VATValue { get; set; }
        public int? ProgramCategoryId { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public bool isPurchaseRequestValid { get; set; }
        public int? CurrencyId { get; set; }
        public int? OrderId { get; set; }
        public string ProgramTitle_en { get; set; }
        public string ProgramTitle_ar { get; set; }
        public int? OrderItemId { get; set; }
        public int? PromoId { get; set; }
        public int? ProgramSessionsCount { get; set; }
        public DateTime? StartDate { get; set; }
        public float DiscountValue { get; set; }
        public string DoctorProfilePic { get; set; }
        public string DoctorClassification_en { get; set; }
        public string DoctorClassification_ar { get; set; }
        public string DoctorSpecialtyTitle_ar { get; set; }
        public string DoctorSpecialtyTitle_en { get; set; }
        public string PicUrl { get; set; }

        public string PaymentMethod { get; set; }

        //Add Documents and Invoice
        public string CalendarUrl { get; set; }
        public string InvoiceUrl { get; set; }
        public string InvoiceDownloadUrl { get; set; }
    }
}
