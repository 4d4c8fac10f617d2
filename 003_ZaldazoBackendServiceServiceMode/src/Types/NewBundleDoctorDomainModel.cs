
/*
 * Adds supported-city, use-case and bundle-category fields to BundleDoctorDomainModel. It inherits
 * the localized getters and the shared per-thread language code.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
  public class NewBundleDoctorDomainModel:BundleDoctorDomainModel
    {
      public int? ProviderSupportedCityId { get; set; }
      public string ProviderSupportedCityTitle_en { get; set; }
      public string ProviderSupportedCityTitle_ar { get; set; }
      public string ProviderSupportedCityTitle_tr { get; set; }
      public int BundleUseCasesId { get; set; }
      public string BundleUseCases_Ar { get; set; }
      public string BundleUseCases_En { get; set; }
      public string BundleUseCases_Tr { get; set; }
      /// <summary>
      /// BundleCategoryId here and BrowserOrder below redeclare properties of the same name in the
      /// base class and so hide them. A reference typed as BundleDoctorDomainModel reads and writes
      /// the base's separate value, not this one.
      /// </summary>
      public int? BundleCategoryId { get; set; }
      public int? BundleCategoryBrowserOrder { get; set; }
      public int BrowserMedicalCategoryId { get; set; }
      public string BundleCategoryTitle_en { get; set; }
      public int? HomecareProviderId { get; set; }
      public string BundleCategoryTitle_ar { get; set; }
      public string BundleCategoryTitle_tr { get; set; }
      public string BundleCategoryDescription_ar { get; set; }
      public string BundleCategoryDescription_tr { get; set; }
      public string BundleCategoryDescription_en { get; set; }
      public int BundleCategoryOrder { get; set; }
      public int? BrowserOrder { get; set; }
      public int? OrdersCount { get; set; }

    }
}
