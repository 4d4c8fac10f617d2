using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Content;

namespace CountryPicker
{
    /// <summary>
    /// A country of the picker: ISO code (Code, e.g. "SA"), international dial code without the
    /// plus (DialCode, e.g. "966"), its name in Arabic, English and Turkish, and the flag drawable.
    /// </summary>
    public class Country
    {
        public string Code { get; set; }
        public string DialCode { get; set; }
        public string Name_en { get; set; }
        public string Name_ar { get; set; }
        public string Name_tr { get; set; }

        /// <summary>
        /// Drawable resource id of the flag, or -1 when the app has no flag for the code.
        /// </summary>
        public int Flag { get; set; } = -1;

        public bool IsSelected { get; set; }

        /// <summary>
        /// Looks the flag up by the drawable naming the app uses, "flag_" plus the lower-case ISO
        /// code, in the app's own package.
        /// </summary>
        public void LoadFlagByCode(Context context)
        {
            try
            {
                var id = context.Resources.GetIdentifier("flag_" + Code.ToLowerInvariant(), "drawable", context.PackageName);
                Flag = id != 0 ? id : -1;
            }
            catch (Exception)
            {
                Flag = -1;
            }
        }

        /// <summary>
        /// Every country with a dial code, sorted by English name, read from the list shipped in
        /// this assembly (data/countries.json). Each call returns new instances; flags are looked up
        /// later by LoadFlagByCode.
        /// </summary>
        public static List<Country> GetAllCountries(Context context)
        {
            var countries = new List<Country>();
            using var stream = typeof(Country).Assembly.GetManifestResourceStream("CountryPicker.countries.json");
            using var document = JsonDocument.Parse(stream);
            foreach (var item in document.RootElement.EnumerateArray())
            {
                var country = new Country
                {
                    Code = item.GetProperty("code").GetString(),
                    DialCode = item.GetProperty("dial_code").GetString(),
                    Name_en = item.GetProperty("name_en").GetString(),
                    Name_ar = item.GetProperty("name_ar").GetString(),
                    Name_tr = item.GetProperty("name_tr").GetString(),
                };
                countries.Add(country);
            }
            return countries;
        }
    }
}
