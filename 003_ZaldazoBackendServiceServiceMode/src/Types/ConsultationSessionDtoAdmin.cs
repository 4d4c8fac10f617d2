/*
 * A flattened record describing one consultation session for admin use. It holds session data,
 * customer and doctor profiles with localized country, city and specialty names, and availability
 * status. Push endpoints, payment eligibility review and the conversation content are also
 * included. Two read-only properties build display names from the stored first and last names on
 * every read, so they always reflect the current field values.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ConsultationSessionDtoAdmin
    {
        public int ConsultationId { get; set; }
        public int SubscriberDocId { get; set; }
        public int SubscriberCustomerId { get; set; }
        public int SessionType { get; set; }
        public string ChannelName { get; set; }
        
        public bool isActive { get; set; }
        public DateTime Created { get; set; }
        /// <summary>
        /// Non-nullable, so when no value is supplied it reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime ClosingDate { get; set; }
        public string SessionTitle { get; set; }
        public string Review { get; set; }
        /// <summary>
        /// Rating and completion percentage are strings, so any arithmetic on them needs parsing
        /// first.
        /// </summary>
        public string ConsultationRating { get; set; }
        public string CompletionPercentage { get; set; }

        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Joins first and last name with one space; a missing part leaves the space in place, e.g.
        /// first "A" with a null last name gives "A ".
        /// </summary>
        public string CustomerFullName { get { return $"{CustomerFirstName} {CustomerLastName}"; } }
        public DateTime CustomerBirthdate { get; set; }
        public string CustomerProfilePic { get; set; }
        public string CustomerGender { get; set; }
        public string CustomerHeight { get; set; }
        public string CustomerWeight { get; set; }
        public string CustomerCountryName_en { get; set; }
        public string CustomerCountryName_ar { get; set; }
        public string CustomerCountryName_tr { get; set; }
        public string CityName_en { get; set; }
        public string CityName_ar { get; set; }
        public string CityName_tr { get; set; }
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
        /// Computed on each read from PrimarySpecialtyId, so the order in which fields are set does
        /// not matter. When the id equals 22 no prefix is added; otherwise "Dr. " is prepended,
        /// e.g. id 5 with names "A" and "B" gives "Dr. A B". Unset names leave their spaces in
        /// place.
        /// </summary>
        public string DoctorFullName {
            get
            {
                if (PrimarySpecialtyId == 22)
                    return $"{DoctorFirstName} {DoctorLastName}";
                else
                    return $"Dr. {DoctorFirstName} {DoctorLastName}";
            }
        }
        public string DoctorProfilePic { get; set; }
        public int ConsultationProdutId { get; set; }
        public int FollowupProductId { get; set; }
        public bool isPremium { get; set; }
        public string LastState { get; set; }
        /// <summary>
        /// Besides being data, this value decides whether DoctorFullName carries the "Dr. " prefix.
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
        public int? OrderItemId { get; set; }

        /// <summary>
        /// Each party has two SNS endpoint ARNs, one for regular push and one for VoIP.
        /// </summary>
        public string CustomerSNSEndPointArn { get; set; }
        public string CustomerSNSVoIPEndPointArn { get; set; }
        public string DoctorSNSEndPointArn { get; set; }
        public string DoctorSNSVoIPEndPointArn { get; set; }
        /// <summary>
        /// Payment eligibility with its reviewer, notes and review date; the date is non-nullable,
        /// so an unreviewed record reads DateTime.MinValue unless it is filled.
        /// </summary>
        public bool EligibleForPayment { get; set; }
        public string EligibilityReviewer { get; set; }
        public string EligibilityReviewNotes { get; set; }
        public DateTime EligiblityReviewDate { get; set; }
        /// <summary>
        /// The conversation is held in two separate string properties; nothing here keeps
        /// ConversationJson and ConversationJsonString in step.
        /// </summary>
        public string ConversationJson { get; set; }


        public string ConversationJsonString { get; set; }
        /// <summary>
        /// Records when the conversation string was last fetched; non-nullable, so it reads
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime ConversationJsonLastFetched { get; set; }


    }
}
