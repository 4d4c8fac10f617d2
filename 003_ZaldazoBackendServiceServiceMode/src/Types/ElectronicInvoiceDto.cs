/*
 * One electronic invoice line: buyer, product, price, discount, currency and payment details, plus
 * insurance and patient identifiers for insured purchases.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ElectronicInvoiceDto
    {
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string BuyerDisplayName { get; set; }
        public int BuyerId { get; set; }
        public string ProductTitle { get; set; }
        /// <summary>
        /// ItemPrice and ItemDiscount are non-nullable and read 0 when unset, while fees, VAT and
        /// total below are nullable, so a missing value stays distinct from zero.
        /// </summary>
        public float ItemPrice { get; set; }
        public string CurrencyCode { get; set; }
        public float ItemDiscount { get; set; }
        public string PaymentMethod { get; set; }
        public float? PaymentProviderFees { get; set; }
        public float? VATValue { get; set; }
        public float? TotalFinalPrice { get; set; }
        public string InsuranceName { get; set; }
        public string InsuranceMembershipId { get; set; }
        public string InsuranceeligibilityRequestId { get; set; }
        public string PatientName { get; set; }
        public string PatientNationalId { get; set; }
        public ElectronicInvoiceDto() { }
    }
}
