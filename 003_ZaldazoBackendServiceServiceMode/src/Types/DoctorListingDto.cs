namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// One doctor row in a listing (category, favourites, search), with each text in Arabic,
    /// English and Turkish; the client picks the language.
    /// </summary>
    public class DoctorListingDto
    {
        public int Id { get; set; }
        public int DocId { get; set; }
        public string FirstName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public bool DesignateAsDoctor { get; set; }
        public string ProfilePicThumbnail { get; set; }

        public int PrimarySpecialtyId { get; set; }
        public string SpecialtyTitle_en { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string SpecialtyTitle_tr { get; set; }
        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_ar { get; set; }
        public string ClassificationTitle_tr { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        public string CountryName_tr { get; set; }

        /// <summary>
        /// On a 0 to 100 scale; the client maps it to five stars.
        /// </summary>
        public int Rating { get; set; }

        /// <summary>
        /// 0 means no availability status; the colour is a string for Color.ParseColor.
        /// </summary>
        public int AvailabilityId { get; set; }
        public string AvailabilityStatusColor { get; set; }
    }
}
