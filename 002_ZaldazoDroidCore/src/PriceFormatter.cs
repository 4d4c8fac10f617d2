/*
 * Formats prices and percentages with one of two Java NumberFormat instances: Arabic (Saudi
 * Arabia) when Globalization.isArabic is set, US English otherwise. Each instance is created on
 * first use and then cached in a static field.
 */
using Java.Text;
using Java.Util;

namespace Zaldazo.Droid.Core
{
    public static class PriceFormatter
    {
        private static NumberFormat arSA, enUS;

        public static NumberFormat EnUS
        {
            get
            {
                if (enUS == null)
                    enUS = NumberFormat.GetInstance(new Locale("en", "US"));

                return enUS;
            }
        }

        public static NumberFormat ArSA
        {
            get
            {
                if (arSA == null)
                    arSA = NumberFormat.GetInstance(new Locale("ar", "SA"));

                return arSA;
            }
        }

        private static void SetLocale(string localeID)
        {
        }

        public static string GetPriceWithoutCurrencyInAppLanguage(float price)
        {
            if (Globalization.isArabic)
                return ArSA.Format(price);
            else
                return EnUS.Format(price);
        }

        /// <summary>
        /// In both languages the currency name follows the formatted number after one space.
        /// </summary>
        public static string GetPriceWithCurrencyInAppLanguage(float price, string currencyName)
        {
            if (Globalization.isArabic)
                return string.Format("{0} {1}", ArSA.Format(price), currencyName);
            else
                return string.Format("{0} {1}", EnUS.Format(price), currencyName);
        }

        /// <summary>
        /// amount is a fraction, so 0.25 becomes 25 followed by a space and then the Arabic or
        /// Latin percent sign.
        /// </summary>
        public static string FormatPercentageRespectAppLanguage(float amount)
        {
            if (Globalization.isArabic)
                return ArSA.Format(amount * 100) + @" ٪";
            else
                return EnUS.Format(amount * 100) + @" %";
        }
    }
}
