/*
 * Combines a bundle's details and one provider's profile in a single flat object with settable
 * properties. Three read-only properties pick the Arabic, Turkish or English variant of the
 * specialty, country and city names by comparing the static per-thread CurrentLanguageCode. They
 * store nothing, so changing that code between two reads changes the result. Other localized
 * groups, such as names, descriptions, terms and currency codes, exist only as separate _ar, _en
 * and _tr properties that the caller picks from.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class BundleDoctorDomainModel
    {

        #region Bundles
        public int BundleId { get; set; }
        public string BundleLogo { get; set; }

        public string BundleLogoThumbnail { get; set; }

        public string MarketingPageUrl { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }

        public string Description_en { get; set; }

        public string Description_ar { get; set; }

        public string Description_tr { get; set; }

        public string TermsAndConditions_ar { get; set; }
       
        public string TermsAndConditions_en { get; set; }
       
        public string TermsAndConditions_tr { get; set; }
       
        public int CurrencyId { get; set; }

        public string CurrencyCode_en { get; set; }
        public string CurrencyCode_ar { get; set; }

        public string CurrencyCode_tr { get; set; }

        /// <summary>
        /// The nullable counts and amounts in this group read null when unassigned, not zero, while
        /// BundlePrice and BundleFinalPrice read 0.
        /// </summary>
        public int? SubscriptionsInDays { get; set; }
        public int? BonusSubscriptionsInDays { get; set; }
        public float? SubscriptionConsultDiscount { get; set; }
        public int? BundleConsults { get; set; }
        public int? BonusConsults { get; set; }
        public float BundlePrice { get; set; }
        public float? VATPercentage { get; set; }
        public float? AppliedVatValue { get; set; }
        public float BundleFinalPrice { get; set; }


        public int? TenantId { get; set; }
        public bool? TenantEnabled { get; set; }
        public int TenantCountryId { get; set; }
        public bool? Enabled { get; set; }

        public string MedicalCategoryTitle_en { get; set; }
        public string MedicalCategoryTitle_ar { get; set; }
        public string MedicalCategoryTitle_tr { get; set; }
        public int ConsultationType { get; set; }

        public string Code { get; set; }
        public int BundleTypeId { get; set; }
        public bool MustLinkToDoctor { get; set; }

        public DateTime Created { get; set; }

        public DateTime? Modified { get; set; }

        /// <summary>
        /// DocrtorId and DocId further down are separate properties, and setting one does not
        /// update the other.
        /// </summary>
        public int DocrtorId { get; set; }
        public int OrganizationId { get; set; }



        #endregion

        #region BundleProviders

        public int? BundleCategoryId { get; set; }

        public int? BrowserOrder { get; set; }
        public int DocId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; } 
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; } 
        public string SpecialtyTitle_en { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string SpecialtyTitle_tr { get; set; }

        /// <summary>
        /// Computed on every read with exact, case-sensitive matches: "ar" returns
        /// SpecialtyTitle_ar, "tr" returns SpecialtyTitle_tr, and anything else, including null,
        /// "AR" or "en-US", returns SpecialtyTitle_en. The chosen variant is returned as stored, so
        /// it is null if that language was never filled, with no fallback to English.
        /// </summary>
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


        /// <summary>
        /// Same selection as Specialty_Title over the CountryName_ variants; for example, with the
        /// code set to "tr" it returns CountryName_tr even when that is null.
        /// </summary>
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

        /// <summary>
        /// Same selection over the CityCityName_ variants. ClassificationTitle has no such getter,
        /// so its variant is chosen by the caller.
        /// </summary>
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
        /// This value is static and shared by every instance on the same thread; each thread keeps
        /// its own value, so a request on one thread does not change the language seen on others.
        /// This class never sets it itself.
        /// </summary>
        [ThreadStatic]
        private static string _currentLanguageCode;

        /// <summary>
        /// Assigning this from any code, including through NewBundleDoctorDomainModel, which
        /// inherits it, switches all three localized getters for every instance read on the current
        /// thread until it is set again.
        /// </summary>
        public static string CurrentLanguageCode
        {
            get { return _currentLanguageCode; }
            set { _currentLanguageCode = value; }
        }

        public bool? Verified { get; set; }

        public bool? Suspended { get; set; }

        public DateTime? LockedDate { get; set; }

        #endregion
       
    }
}
