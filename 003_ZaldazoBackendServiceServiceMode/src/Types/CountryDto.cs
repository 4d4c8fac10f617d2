/*
 * A country with localized names, its region, ISO code, culture name and dial code; only the
 * default currency and Modified may be null.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class CountryDto
    {
        public int Id { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        public int RegionId { get; set; }
        public int? DefaultCurrencyId { get; set; }
        public string ISOCode { get; set; }
        public string CultureName { get; set; }
        public string InternationalDialCode { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Modified { get; set; }
        public CountryDto() { }
    }
}
