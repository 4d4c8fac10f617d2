/*
 * Carries a doctor's profile as a flat record: names, specialty, location, availability, pricing,
 * promotion, organization and tenant fields, many stored once per language with _en, _ar and _tr
 * suffixes. Three read-only properties, Specialty_Title, CountryName and CityCityName, pick one of
 * those variants using the private code fixed in the constructor, so the language of every
 * localized read depends on the thread that built the instance, not the one reading it. Other
 * per-language fields, such as availability titles, product names and currency codes, are not
 * chosen this way and are read directly.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Doctor profile; the computed localized properties choose Arabic, Turkish or English from
    /// the language code captured when the instance is built.
    /// </summary>
    public class DoctorProfileDto
    {
        /// <summary>
        /// Lowercased two-letter ISO code that is never changed after the constructor; switching
        /// the thread's UI culture later does not affect this instance.
        /// </summary>
        private readonly string languageCode;

        public DoctorProfileDto()
        {
            // Sections starts empty so callers can append sections without a null check.
            this.Sections = new List<DoctorProfileSectionDTO>();
            // Captures the language code from the UI culture of the thread that builds this
            // object, and also writes it to the static language code.
            this.languageCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Each construction overwrites the shared value, so after several profiles are built
            // it holds the code of whichever was created last.
            CurrentLanguageCode = this.languageCode;
        }

        public string SpecialtyTitle { get; set; }

        /// <summary>
        /// Picks SpecialtyTitle_ar for "ar", SpecialtyTitle_tr for "tr" and SpecialtyTitle_en for
        /// any other code; a profile built under fr-FR gets "fr" and so returns the English title.
        /// The plain SpecialtyTitle property is not read here.
        /// </summary>
        public string Specialty_Title => this.languageCode == "ar" ? this.SpecialtyTitle_ar : this.languageCode == "tr" ? this.SpecialtyTitle_tr : this.SpecialtyTitle_en;
        
        /// <summary>
        /// Not consulted by CountryName, which reads the CountryName_ variants instead.
        /// </summary>
        public string CountryCountryName_en { get; set; }

        public string CountryCountryName_ar { get; set; }

        public string CountryName_en { get; set; }

        public string CountryName_ar { get; set; }

        public string CountryName_tr { get; set; }

        /// <summary>
        /// Same selection as Specialty_Title: "ar" and "tr" get their own field and every other
        /// code falls back to CountryName_en. There is no fallback between variants, so under "ar"
        /// a null CountryName_ar returns null even when CountryName_en is set.
        /// </summary>
        public string CountryName => this.languageCode == "ar" ? this.CountryName_ar : this.languageCode == "tr" ? this.CountryName_tr : this.CountryName_en;

        /// <summary>
        /// Plain settable value, not derived from the _en, _ar and _tr variants further down; the
        /// same holds for AvailabilityStatusTitleUser.
        /// </summary>
        public string AvailabilityStatusTitleDoctor { get; set; }

        public string AvailabilityStatusTitleUser { get; set; }

        public string CityCityName_en { get; set; }

        public string CityCityName_ar { get; set; }

        public string CityCityName_tr { get; set; }

        /// <summary>
        /// Returns CityCityName_ar for "ar", CityCityName_tr for "tr" and CityCityName_en for every
        /// other code.
        /// </summary>
        public string CityCityName => this.languageCode == "ar" ? this.CityCityName_ar : this.languageCode == "tr" ? this.CityCityName_tr : this.CityCityName_en;
        
        public int Id { get; set; }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string FirstName_ar { get; set; }

        public string LastName { get; set; }

        public string LastName_ar { get; set; }

        public string Title { get; set; }

        public string AboutMe { get; set; }

        public string Credentials { get; set; }

        public int? PricingTierId { get; set; }

        public string SpecialtyTitle_en { get; set; }

        public string SpecialtyTitle_ar { get; set; }

        public string SpecialtyTitle_tr { get; set; }

        public string CurrencyCode_ar { get; set; }

        public string CurrencyCode_tr { get; set; }

        public string CurrencyCode_en { get; set; }

        public int CountryDefaultCurrencyId { get; set; }

        public float Price { get; set; }

        public int ProductPricingCountryId { get; set; }

        public int ProductId { get; set; }

        public string ProductType { get; set; }

        public string ProductName_en { get; set; }

        public string ProductName_ar { get; set; }

        public string ProductName_tr { get; set; }

        public int? PromotionId { get; set; }

        public int? PromotionMaxUsagePerCoupon { get; set; }

        public int? PromotionRedeemCount { get; set; }

        public float? PromotionDiscountPercentage { get; set; }

        public int LocationCountryId { get; set; }

        public decimal? LocationMapLongitude { get; set; }

        public decimal? LocationMapLatitude { get; set; }

        public string AvailabilityStatusColor { get; set; }

        public string AvailabilityStatusTitleDoctor_en { get; set; }

        public string AvailabilityStatusTitleDoctor_ar { get; set; }

        public string AvailabilityStatusTitleDoctor_tr { get; set; }

        public string AvailabilityStatusTitleUser_en { get; set; }

        public string AvailabilityStatusTitleUser_ar { get; set; }

        public string AvailabilityStatusTitleUser_tr { get; set; }

        public string Affiliations { get; set; }

        public string Experience { get; set; }

        public string Awards { get; set; }

        public int? NationalityId { get; set; }

        public string Gender { get; set; }

        public DateTime? Birthdate { get; set; }

        /// <summary>
        /// A nullable signed byte rather than a bool, so it holds a number or null.
        /// </summary>
        public sbyte? Featured { get; set; }

        public string ProfilePic { get; set; }

        public string ProfilePicThumbnail { get; set; }

        public int Score { get; set; }

        public string LicenseNo { get; set; }

        public string WorksAt { get; set; }

        public bool isFavourite { get; set; }

        public int Rating { get; set; }

        public int ConsultationProductId { get; set; }

        public int SubscribersConsultationProductId { get; set; }

        public int FollowupProductId { get; set; }

        public int SubscribersFollowupProductId { get; set; }

        public bool isPremium { get; set; }

        public bool EnableFollowUpRequest { get; set; }

        public int PrimarySpecialtyId { get; set; }

        public int AvailabilityId { get; set; }

        public bool AvailabilityAcceptsNewConsults { get; set; }

        public bool AvailabilityFlagWithOnlineIcon { get; set; }

        public bool DesignateAsDoctor { get; set; }

        public string TenantCountryName_en { get; set; }

        public bool isContactCenterAgent { get; set; }
        /// <summary>
        /// Static, so one value is shared by all instances and all threads. The constructor writes
        /// it and any code may also set it directly; neither changes the per-instance code that the
        /// localized properties read.
        /// </summary>
        public static string CurrentLanguageCode { get; set; }

        public List<DoctorProfileSectionDTO> Sections { get; set; }

        public bool? Verified { get; set; }
        public bool? Suspended { get; set; }
        public DateTime? LockedDate { get; set; }

        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_ar { get; set; }
        public string ClassificationTitle_tr { get; set; }
        public string TenantName { get; set; }
        public string ISOCode { get; set; }
        public int organizationsId { get; set; }
        public string organizationsType { get; set; }
        public string organizationsName_en { get; set; }
        public string organizationsName_ar { get; set; }
        public string organizationsName_tr { get; set; }
        public bool? organizationsZaldazoAnyTimeServiceEnabled { get; set; }
        public bool? organizationsWellnessProgramsEnabled { get; set; }
        public int ClassificationId { get; set; }

        public string Classification { get; set; }
        public int ReviewsCount { get; set; }

        public string CategorySlug { get; set; }

        public string CategoryTitle { get; set; }

        public int OrganizationId { get; set; }

    }
}
