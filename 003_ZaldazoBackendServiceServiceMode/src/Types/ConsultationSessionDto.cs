/*
 * Carries everything about one consultation session in a single flat object: ids and state,
 * customer and doctor profile data in English, Arabic and Turkish, availability status,
 * notification endpoints, video session values, patient details, insurance and rating data. Nearly
 * all members are plain settable properties. CustomerName and DoctorFullName are computed on every
 * read from the first and last name fields, and DoctorFullName also reads PrimarySpecialtyId, so
 * those fields must be filled before the names are used.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ConsultationSessionDto
    {
        public int ConsultationId { get; set; }
        public int SubscriberDocId { get; set; }
        public int SubscriberCustomerId { get; set; }
        public int SessionType { get; set; }
        public string Type { get; set; }
        public string ConsultationType { get; set; }
        public string ConsultationTypeDisplayText_ar { get; set; }
        public string ConsultationTypeDisplayText_en { get; set; }
        public string ConsultationTypeDisplayText_tr { get; set; }
        public bool ShowConsultationTypeInClinicListing { get; set; }
        public int TotalConsultationsCount { get; set; }
        public int OpenConsultationsCount { get; set; }
        public string ChannelName { get; set; }
        public bool isActive { get; set; }
        public DateTime Created { get; set; }
        /// <summary>
        /// Non-nullable, so an unset closing date reads as DateTime.MinValue rather than null; the
        /// same holds for Created and ConsultationModified.
        /// </summary>
        public DateTime ClosingDate { get; set; }
        public DateTime ConsultationModified { get; set; }
        public string SessionTitle { get; set; }

        #region customer info
        /// <summary>
        /// Read by CustomerName. When one part is null or empty, the interpolation leaves a lone
        /// space that Trim removes, so first "A" and last null give "A".
        /// </summary>
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        /// <summary>
        /// The customer's full name, first and last name joined by a space.
        /// </summary>
        public string CustomerName => $"{CustomerFirstName} {CustomerLastName}".Trim();
        /// <summary>
        /// Also non-nullable, so an unset birthdate reads as DateTime.MinValue.
        /// </summary>
        public DateTime CustomerBirthdate { get; set; }
        public string CustomerProfilePic { get; set; }
        public string CustomerProfilePicThumbnail { get; set; }
        public string CustomerGender { get; set; }
        public string CustomerHeight { get; set; }
        public string CustomerWeight { get; set; }
        public string CustomerCountryName_en { get; set; }
        public string CustomerCountryName_tr { get; set; }
        public string CustomerCountryName_ar { get; set; }
        public string CityName_en { get; set; }
        public string CityName_ar { get; set; }
        public string CityName_tr { get; set; }
        
        #endregion

        #region doctor info
        public string DoctorCountryName_en { get; set; }
        public string DoctorCountryName_ar { get; set; }
        public string DoctorCountryName_tr { get; set; }
        public string DoctorCityName_en { get; set; }
        public string DoctorCityName_ar { get; set; }
        public string DoctorCityName_tr { get; set; }
        public string Title { get; set; }
        public string SpecialtyTitle_en { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string SpecialtyTitle_tr { get; set; }
        public string DoctorFirstName { get; set; }
        public string DoctorFirstName_ar { get; set; }
        public string DoctorLastName { get; set; }
        public string DoctorLastName_ar { get; set; }
        public string Designation { get; set; }
        /// <summary>
        /// Builds the name on each read. When PrimarySpecialtyId is 22 the "Dr." prefix is dropped,
        /// otherwise it is added, so first "A" and last "B" give "A B" or "Dr. A B". Unlike
        /// CustomerName there is no Trim, so a null last name keeps the trailing space. The Arabic
        /// name fields are not used.
        /// </summary>
        public string DoctorFullName { get {
                if (PrimarySpecialtyId == 22)
                {
                    return $"{DoctorFirstName} {DoctorLastName}";
                }
                else
                {
                    return $"Dr. {DoctorFirstName} {DoctorLastName}";
                }
            
        } }
        public string DoctorProfilePic { get; set; }
        public string DoctorProfilePicThumbnail { get; set; }
        #endregion



        public int ConsultationProdutId { get; set; }
        public int SubscribersConsultationProductId { get; set; }
        public int FollowupProductId { get; set; }
        public bool isPremium { get; set; }
        public string LastState { get; set; }
        /// <summary>
        /// Read by DoctorFullName to choose the prefix; it defaults to 0, which takes the "Dr."
        /// branch.
        /// </summary>
        public int PrimarySpecialtyId { get; set; }
        public int LastFollowupId { get; set; }
        public int AvailabilityId { get; set; }
        public bool AvailabilityAcceptsNewConsults { get; set; }
        public bool AvailabilityFlagWithOnlineIcon { get; set; }
        public string AvailabilityStatusColor { get; set; }

        public string AvailabilityStatusTitleDoctor_en { get; set; }
        public string AvailabilityStatusTitleDoctor_ar { get; set; }
        public string AvailabilityStatusTitleDoctor_tr { get; set; }

        public string AvailabilityStatusTitleUser_en { get; set; }
        public string AvailabilityStatusTitleUser_ar { get; set; }
        public string AvailabilityStatusTitleUser_tr { get; set; }
        public int AvailabilityRefundAfterXHours { get; set; }


        public bool DesignateAsDoctor { get; set; }

        /// <summary>
        /// Nullable, so a session can carry no order item.
        /// </summary>
        public int? OrderItemId { get; set; }
        /// <summary>
        /// Push endpoint identifiers, one regular and one VoIP per party.
        /// </summary>
        public string CustomerSNSEndPointArn { get; set; }
        public string CustomerSNSVoIPEndPointArn { get; set; }
        public string DoctorSNSEndPointArn { get; set; }
        public string DoctorSNSVoIPEndPointArn { get; set; }

        public string CustomerUserName { get; set; }
        public string DoctorUserName { get; set; }

        public int UnreadMessagesCount { get; set; }
        public string TaskSID { get; set; }
        public string OpenTokSessionId { get; set; }
        public string OpenTokSessionToken { get; set; }
        public string CaseBrief { get; set; }
        public int? ContactcenterrequestId { get; set; }
        public string CultureName { get; set; }



        public string DoctorTenantCountryName_en { get; set; }
        public string CustomerTenantCountryName_en { get; set; }
        public string ClassificationTitle_ar { get; set; }
        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_tr { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        /// <summary>
        /// Single-language companions to the suffixed title fields; nothing here fills them from
        /// the _en, _ar or _tr variants.
        /// </summary>
        public string SpecialtyTitle {set;get;}
        public string AvailabilityStatusTitleDoctor {set;get;}
        public string AvailabilityStatusTitleUser {set;get;}
        public bool IsFollowUpEnabled { get; set; }
        public bool IsRequestNewConsultationEnabled { get; set; }


        /// <summary>
        /// Nullable; the captured patient fields below are a separate, also nullable, source of
        /// patient data.
        /// </summary>
        public int? PatientId { get; set; }

        // Only provided for delegate/dependent type consults where the user must enter captured data (instead of referencing a static Patient)
        public int? CapturedPatientId { get; set; }

        #region CapturedPatientAttributes

        /// <summary>
        /// Patient attributes. The dates here are nullable, unlike the customer's birthdate, and
        /// height and weight are strings, as they are for the customer.
        /// </summary>
        public string PatientFullName { get; set; }

        public DateTime? PatientDOB { get; set; }

        public string PatientOfficalIdNumber { get; set; }
        public DateTime? PatientOfficialIdExpiryDate { get; set; }

        public string PatientGender { get; set; }
        public string PatientWeightInKilograms { get; set; }
        public string PatientHeightInCM { get; set; }

        public int? PatientRelationshipIdToOwnerUserAuthId { get; set; }
        public string PatientRelationshipNameToUser_ar { get; set; }
        public string PatientRelationshipNameToUser_en { get; set; }
        public string PatientRelationshipNameToUser_tr { get; set; }
        
        #endregion
        #region InsuranceEligibility

        /// <summary>
        /// Insurance ids are plain ints, so a session without insurance reads them as 0.
        /// </summary>
        public int InsuranceEligibilityRequestId { get; set; }
        public int InsuranceProviderId { get; set; }
        public string InsuranceProviderName_ar { get; set; }
        public string InsuranceProviderName_en { get; set; }
        public string InsuranceProviderName_tr { get; set; }

        public string InsuranceMemberId { get; set; }

        #endregion

        #region Doctor Tier and Reviews


        public string DoctorGender { get; set; } 
        /// <summary>
        /// Only the tier is nullable; the review count and rating are plain ints and read 0 when
        /// unset.
        /// </summary>
        public int? DoctorTier { get; set; }
        public int DoctorReviewCount { get; set; }
        public bool ShowRatingBar { get; set; }
        public int DoctorRating { get; set; }
        public float RatingStars { get; set; }
        #endregion
    }


}
