/*
 * Describes the current state of a consultation session: its last state and the history of earlier
 * states, completion, rating and review, patient identifiers and the legal patient info request
 * flags. A nested ConsultationUserExtendInfo says whether the user may extend and, if not, gives a
 * reason code and text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;
    using System.Collections.Generic;

    public class ConsultationSessionStateDto
    {
        /// <summary>
        /// Starts PreviousStates as an empty list so callers can add to it or enumerate it without
        /// a null check; UserExtendAllowed gets no such default and stays null until set.
        /// </summary>
        public ConsultationSessionStateDto()
        {
            this.PreviousStates = new List<ConsultationPreviousStatesDto>();
        }

        public string Id { get; set; }

        public string LastState { get; set; }

        public List<ConsultationPreviousStatesDto> PreviousStates { get; set; }

        public int CompletionPercentage { get; set; }

        public bool? DidRate { get; set; }

        public string Rating { get; set; }

        public string Review { get; set; }

        public string RejectionReason { get; set; }

        public DateTime Created { get; set; }

        public string Type { get; set; }

        public ConsultationUserExtendInfo UserExtendAllowed { get; set; }
        public int? PatientId { get; set; }
        public int? CapturedPatientId { get; set; }
        public bool? IsLegalPatientInfoRequestedByDoctor { get; set; }

        public DateTime? LegalPatientInfoRequestDate { get; set; }

        public bool? IsLegalPatientInfoRejectedByUser { get; set; }

        public bool ShouldRenderRequestLegalPatientInfoMessage { get; set; }
    }

    public class ConsultationUserExtendInfo
    {
        public bool IsAllowed { get; set; }

        public ConsultationUserExtendReason? ReasonCode { get; set; }

        public string Reason { get; set; }
    }
}
