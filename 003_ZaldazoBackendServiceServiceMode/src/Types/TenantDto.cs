/*
 * A tenant with its country and default doctor-browser country, its default, enabled and any-time
 * service flags, and country details. A CountryName field sits beside the English, Arabic and
 * Turkish names, ISO code and culture name.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class TenantDto
    {
        public int Id { get; set; }
        public string TenantName { get; set; }
        public int TenantCountryId { get; set; }
        public int DoctorBrowserDefaultCountryId { get; set; }
        public Boolean IsDefault { get; set; }
        public Boolean ZaldazoAnyTimeServiceEnabled { get; set; }
        public Boolean Enabled { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        public string CountryName_tr { get; set; }
        public string CountryName { get; set; }
        public string ISOCode { get; set; }
        public string CultureName { get; set; }
        public TenantDto() { }
    }
}
