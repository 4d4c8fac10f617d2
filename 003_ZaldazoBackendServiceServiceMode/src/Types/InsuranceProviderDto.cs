/*
 * Describes one insurance provider through settable properties: identifiers, ordering, localized
 * names, legal document ids, an enabled flag, eligibility settings and logos.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class InsuranceProviderDto
    {
        public int Id { set; get; }
        public int CountryId { set; get; }

        public int ConsultationProductId { set; get; }

      
        public string Code { set; get; }

        public int Order { set; get; }

        public string Name_ar { set; get; }

        public string Name_en { set; get; }

        public string Name_tr { set; get; }

        public int UsersTermsAndConditionsLegalDocId { set; get; }

        public int DoctorsTermsAndConditionsLegalDocId { set; get; }

        public bool isEnabled { set; get; }

        /// <summary>
        /// Both eligibility settings are plain ints that read 0 when unset, and nothing here
        /// applies them to a patient.
        /// </summary>
        public int PatientEligibilityThreshold { set; get; }

        public int PatientEligibilityPerXMonths { set; get; }

        public string Logo { set; get; }

        public string LogoThumbnail { set; get; }

        /// <summary>
        /// Created is the only nullable member.
        /// </summary>
        public DateTime? Created { set; get; }
    }
}
