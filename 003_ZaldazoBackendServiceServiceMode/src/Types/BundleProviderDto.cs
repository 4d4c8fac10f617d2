using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Provider shown for a bundle, whose titles are localized by the shared static language.
    /// </summary>
    public class BundleProviderDto
    {
        public int DocId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public string SpecialtyTitle_en { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string SpecialtyTitle_tr { get; set; }

        public string Specialty_Title
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return SpecialtyTitle_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return SpecialtyTitle_tr;
                }

                return SpecialtyTitle_en;
            }
        }

        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        public string CountryName_tr { get; set; }


        public string CountryName
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return CountryName_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return CountryName_tr;
                }

                return CountryName_en;
            }
        }

        public string CityCityName_en { get; set; }
        public string CityCityName_ar { get; set; }
        public string CityCityName_tr { get; set; }

        public string CityCityName
        {
            get
            {
                if (CurrentLanguageCode == "ar")
                {
                    return CityCityName_ar;
                }
                if (CurrentLanguageCode == "tr")
                {
                    return CityCityName_tr;
                }

                return CityCityName_en;
            }
        }

        public string ProfilePic { get; set; }
        public string ProfilePicThumbnail { get; set; }
        public int Rating { get; set; }
        public int PrimarySpecialtyId { get; set; }
        public bool DesignateAsDoctor { get; set; }

        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_ar { get; set; }
        public string ClassificationTitle_tr { get; set; }
        public int LocationCountryId { get; set; }

        /// <summary>
        /// This value is static and per thread, so every BundleProviderDto read on a thread uses the
        /// language that the most recently constructed one on that thread set.
        /// </summary>
        public static string CurrentLanguageCode
        {
            get { return currentLanguageCode; }
            set { currentLanguageCode = value; }
        }

        [ThreadStatic]
        private static string currentLanguageCode;

        public BundleProviderDto()
        {
            // Every default construction, deserialization included, resets the thread's language
            // to the current thread's UI culture.
            CurrentLanguageCode = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName
                .ToLower();
        }

        /// <summary>
        /// This sets the static language for every instance read on the current thread. Pass the
        /// exact lowercase "ar" or "tr", because any other value falls back to English.
        /// </summary>
        public BundleProviderDto(string culture)
        {
            CurrentLanguageCode = culture;
        }

        public bool? Verified { get; set; }

        public bool? Suspended { get; set; }

        public DateTime? LockedDate { get; set; }
    }
}
