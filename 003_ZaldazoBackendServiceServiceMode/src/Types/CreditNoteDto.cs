/*
 * Header data of a credit note: number, date, buyer, currency and payment method, with nullable
 * VAT and total floats and a text description of the total.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class CreditNoteDto
    {
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string BuyerDisplayName { get; set; }
        public int BuyerId { get; set; }
        public string CurrencyCode { get; set; }
        public string PaymentMethod { get; set; }
        public float? VATValue { get; set; }
        public float? TotalFinalPrice { get; set; }
        public string TotalFinalPriceDescription { get; set; }
        public CreditNoteDto() { }
    }
}
