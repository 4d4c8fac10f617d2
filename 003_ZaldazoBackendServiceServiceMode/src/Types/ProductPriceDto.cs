/*
 * A product's price for a country and pricing tier, with the currency code stored in Arabic,
 * English and Turkish. CurrencyCode chooses among them by the UI language captured when the object
 * is constructed.
 */
using ServiceStack.DataAnnotations;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ProductPriceDto
    {
        public string ProductType { get; set; }           
        public string ProductCode { get; set; }           
        public int ProductId { get; set; }                   
        public int CountryId { get; set; }                   
        public int PricingTierId { get; set; }               
        public float Price { get; set; }                   
        public string CurrencyCode_ar { get; set; }
        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_tr { get; set; }
        /// <summary>
        /// ServiceStack's IgnoreAttribute keeps this computed property out of OrmLite table
        /// mapping.
        /// </summary>
        [IgnoreAttribute]
        public string CurrencyCode
        {
            get
            {
                // "ar" and "tr" select their own column, and any other language falls back to
                // English, e.g. a thread culture of fr-FR gives CurrencyCode_en.
                if (CurrentLanguageCode == "ar")
                    return CurrencyCode_ar;
                if (CurrentLanguageCode == "tr")
                    return CurrencyCode_tr;
                return CurrencyCode_en;
            }
        }
        private string CurrentLanguageCode { get; set; }
        
        
        
        public ProductPriceDto()
        {
            // Read once here, so later changes to the thread's UI culture do not affect this
            // instance.
            CurrentLanguageCode = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        }
    }
}
