using System.Threading;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Bundle info with category, use-case, city and order-count fields.
    /// </summary>
    public class NewBundleInfo:BundleInfoDto
    {
        public NewBundleInfo()
            : base()
        {
            // Overwrites the static per-thread language with the calling thread's UI culture, for
            // example "AR" becomes "ar", so creating one instance changes the language for all
            // bundle infos read on that thread.
            CurrentLanguageCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
        }

        public int? BundleCategoryId { get; set; }
        public int? BundleCategoryBrowserOrder { get; set; }
        public int? HomecareProviderId { get; set; }
        public int BrowserMedicalCategoryId { get; set; }
        public string BundleCategoryTitle_en { get; set; }
        public string BundleCategoryTitle_ar { get; set; }
        public string BundleCategoryTitle_tr { get; set; }
        public string BundleCategoryDescription_en { get; set; }
        public string BundleCategoryDescription_ar { get; set; }
        public string BundleCategoryDescription_tr { get; set; }
        public int BundleUseCaseId { get; set; }
        public int? BrowserOrder { get; set; }
        public int? OrdersCount { get; set; }
        public string BundleUseCases_Ar { get; set; }
        public string BundleUseCases_Tr { get; set; }
        public string BundleUseCases_En { get; set; }
        public int? ProviderSupportedCityId { get; set; }
        public string ProviderSupportedCityTitle_en { get; set; }
        public string ProviderSupportedCityTitle_ar { get; set; }
        public string ProviderSupportedCityTitle_tr { get; set; }
    }
}
