/*
 * Holds a flattened summary of one doctor as settable properties. These cover identity and names,
 * specialty, country and classification titles, rating values, availability titles and
 * preformatted review and rating-message strings, each in separate language variants. No getter
 * picks a language, so the consumer chooses the _ar, _en or _tr property itself.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class SimpleDoctorDto
    {
        public bool ShowRatingBar { get; set; }
        public bool DesignateAsDoctor { get; set; }

        /// <summary>
        /// DocId and Id are separate properties, and nothing here keeps them equal.
        /// </summary>
        public int DocId { get; set; }
        public int Id { get; set; }
        public int DoctorReviewCount { get; set; }
        /// <summary>
        /// AvailableWeekDays has only Arabic and English variants, unlike most localized groups
        /// here, which also carry _tr.
        /// </summary>
        public string AvailableWeekDays_ar { get; set; }
        public string AvailableWeekDays_en { get; set; }
        public string Experience { get; set; }
        public string LanguageTitle { get; set; }

        public string UserName { get; set; }
        public string FirstName { get; set; } 
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; } 
        public string SpecialtyTitle_en { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string SpecialtyTitle_tr { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        public string CountryName_tr { get; set; }
        public int LocationCountryId { get; set; }
        public int LocationCityId { get; set; }
        public string ClassificationTitle_ar { get; set; }
        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_tr { get; set; }

        /// <summary>
        /// Rating is a nullable int, while RatingStars is a float that defaults to 0. The two are
        /// set independently.
        /// </summary>
        public int? Rating { get; set; }

        public float RatingStars { get; set; }
        public string ProfilePic { get; set; }
        public string ProfilePicThumbnail { get; set; }

        public int PrimarySpecialtyId { get; set; }
        
        public int AvailabilityId { get; set; }
        public string AvailabilityStatusTitleUser_en { get; set; }
        public string AvailabilityStatusTitleUser_ar { get; set; }
        public string AvailabilityStatusTitleUser_tr { get; set; }


        /// <summary>
        /// The full names are stored as given and are not built from FirstName and LastName.
        /// </summary>
        public string FullName_en { get; set; }
        public string FullName_ar { get; set; }
        public string FullName_tr { get; set; }

     

        public string FormattedReviews_ar { get; set; }
        public string FormattedReviews_en { get; set; }
        public string FormattedReviews_tr { get; set; }

        public string MessageNotEnoughRatings_ar { get; set; } 
        public string MessageNotEnoughRatings_en { get; set; } 
        public string MessageNotEnoughRatings_tr { get; set; }
    }
}
