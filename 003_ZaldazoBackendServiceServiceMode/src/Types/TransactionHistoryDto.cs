/*
 * Records one payment transaction of a user with its amount, currency, result, localized codes and
 * card details. The card is kept only as holder, BIN, last four digits, expiry month and year, and
 * brand, all as strings.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class TransactionHistoryDto
    {
        public int UserAuthId { get; set; }

        public string IntegratorShortId { get; set; }

        public float Amount { get; set; }

        public string Code_ar { get; set; }

        public string Code_en { get; set; }

        public string Code_tr { get; set; }

        public string Result { get; set; }

        public DateTime CreatedDate { get; set; }

        public string CardHolder { get; set; }

        public string CardBin { get; set; }

        public string CardLast4Digits { get; set; }

        public string CardExpiryMonth { get; set; }

        public string CardExpiryYear { get; set; }

        public string CardBrand { get; set; }

        public string Currency { get; set; }
    }
}
