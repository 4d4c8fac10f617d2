/*
 * Holds one order item's pricing figures together with its currency's localized codes, names and
 * minor-unit strings and FractionDigits, as a flat set of properties with no logic. Nothing here
 * computes FinalPrice from the other amounts; every value is whatever the caller assigns.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class BonusSubcriptionDto
    {
        public int OrderItemId { get; set; }
        public int ProductId { get; set; }
        public float TierOriginalPrice { get; set; }
        public int Quantity { get; set; }
        public float OriginalPrice { get; set; }
        /// <summary>
        /// These three may be null, unlike OriginalPrice and FinalPrice, so a reader must check
        /// HasValue before using them in arithmetic.
        /// </summary>
        public float? DiscountPercentage { get; set; }
        public float? PaymentProviderFees { get; set; }
        public float? AppliedVATValue { get; set; }
        public float FinalPrice { get; set; }
        public float OrderItemCurrencyId { get; set; }
        public DateTime OrderItemCreated { get; set; }
        public DateTime OrderItemModified { get; set; }

        public string Code_ar { get; set; }
        public string Code_en { get; set; }
        public string Code_tr { get; set; }

        public int FractionDigits { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        public string MinorUnit_ar { get; set; }
        public string MinorUnit_en { get; set; }
        public string MinorUnit_tr { get; set; }
    }
}
