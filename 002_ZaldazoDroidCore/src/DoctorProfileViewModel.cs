/*
 * Carries a doctor's profile for display: names, specialty, classification, country and
 * availability texts in several languages, along with rating, favourite state, product ids and the
 * profile sections.
 */
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A doctor's profile as the profile screens show it; filled from DoctorProfileDto by
    /// MappingExtensions.ToViewModel, with the sections mapped to their view models.
    /// </summary>
    public class DoctorProfileViewModel
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Names have Arabic variants next to the unsuffixed fields but no Turkish ones, unlike the
        /// specialty, classification, country and availability titles.
        /// </summary>
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public bool DesignateAsDoctor { get; set; }
        public string ProfilePic { get; set; }
        public int PrimarySpecialtyId { get; set; }
        public string SpecialtyTitle_en { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string SpecialtyTitle_tr { get; set; }
        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_ar { get; set; }
        public string ClassificationTitle_tr { get; set; }
        public string TenantCountryName_en { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        public string CountryName_tr { get; set; }
        public string CurrencyCode_en { get; set; }
        public int Rating { get; set; }
        public int AvailabilityId { get; set; }
        public string AvailabilityStatusColor { get; set; }
        /// <summary>
        /// Availability titles come in two sets, suffixed Doctor and User, each in English, Arabic
        /// and Turkish; the caller picks the set and the language.
        /// </summary>
        public string AvailabilityStatusTitleDoctor_en { get; set; }
        public string AvailabilityStatusTitleDoctor_ar { get; set; }
        public string AvailabilityStatusTitleDoctor_tr { get; set; }
        public string AvailabilityStatusTitleUser_en { get; set; }
        public string AvailabilityStatusTitleUser_ar { get; set; }
        public string AvailabilityStatusTitleUser_tr { get; set; }
        public bool AvailabilityAcceptsNewConsults { get; set; }
        public bool isFavourite { get; set; }
        public int ConsultationProductId { get; set; }
        /// <summary>
        /// Two separate consultation product ids are kept, and nothing here chooses between them.
        /// </summary>
        public int SubscribersConsultationProductId { get; set; }
        public bool EnableFollowUpRequest { get; set; }
        /// <summary>
        /// Sections are held by interface, so the list can hold any section view model that
        /// implements IProfileSectionViewModel.
        /// </summary>
        public List<IProfileSectionViewModel> Sections { get; set; }
    }
}
