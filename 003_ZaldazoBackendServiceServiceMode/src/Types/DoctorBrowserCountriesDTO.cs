/*
 * A country offered in the doctor browser, with localized names, ISO code and whether its
 * insurance filter should be shown.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorBrowserCountriesDTO
    {
        public int DoctorBrowserCountryId { get; set; }
        public string CountryName_ar { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_tr { get; set; }
        public string CountryISOCode { get; set; }
        public bool ShouldShowInsuranceFilter { get; set; }
    }
}
