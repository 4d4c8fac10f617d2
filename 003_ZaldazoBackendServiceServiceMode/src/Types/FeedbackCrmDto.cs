/*
 * Carries one feedback entry together with details of the customer, doctor and consultation it
 * concerns. CustomerId, DocId and ConsultationId are nullable, so an entry may refer to none of
 * them, while the two location country ids are plain ints that read 0 when unset.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class FeedbackCrmDto
    {
        public int Id { get; set; }

        public int OriginatorUserId { get; set; }

        public int? CustomerId { get; set; }

        public int? DocId { get; set; }
        public int? ConsultationId { get; set; }

        public string FeedbackType { get; set; }
        public string FeedbackSubType { get; set; }

        public string Title { get; set; }

        public string Details { get; set; }

        public string Meta { get; set; }

        public DateTime? Created { get; set; }
        public string CustomerName { get; set; }

        public string CustomerGender { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhoneNumber { get; set; }

        public string DoctorName { get; set; }
        public string DoctorEmail { get; set; }
        public string DoctorPhoneNumber { get; set; }


        public string ConsultationLastState { get; set; }
        /// <summary>
        /// Held as text here, unlike the integer CompletionPercentage of
        /// ConsultationSessionStateDto.
        /// </summary>
        public string ConsultationCompletionPercentage { get; set; }
        public string ConsultationRating { get; set; }
        public string ConsultationReview { get; set; }
        public string ConsultationChannelName { get; set; }

        public int CustomerLocationCountryId { get; set; }
        public int DoctorLocationCountryId { get; set; }
    }
}
