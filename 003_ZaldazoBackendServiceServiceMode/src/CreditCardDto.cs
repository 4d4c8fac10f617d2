/*
 * Describes a user's saved card for display: holder, bin, last four digits, brand, and expiry
 * month and year kept as strings; there is no field for the full number.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class CreditCardDto
    {
        public int Id { get; set; }
        public int UserAuthId { get; set; }
        public String CardHolder { get; set; }
        public String CardBin { get; set; }
        public String CardLast4Digits { get; set; }
        public String CardExpiryMonth { get; set; }
        public String CardExpiryYear { get; set; }

        public String CardBrand { get; set; }
    }
}
