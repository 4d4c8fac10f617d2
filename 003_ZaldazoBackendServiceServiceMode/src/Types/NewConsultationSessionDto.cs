/*
 * Extends ConsultationSessionDto with the customer's display name, bundle details with localized
 * names and descriptions, consumption counters and availability fields, all as plain properties.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class NewConsultationSessionDto : ConsultationSessionDto
    {
        public string CustomerDisplayName { get; set; }

        public int BundleID { get; set; }

        /// <summary>
        /// ConsultationQuota and ConsumedConsultations are stored separately. Nothing here computes
        /// a remaining count or checks that the consumed count stays within the quota.
        /// </summary>
        public int ConsultationQuota { get; set; }

        public int ConsumedConsultations { get; set; }

        public string BundleBenefitsTrackingStatus { get; set; }

        public int BundleBenefitsTrackingId { get; set; }

        public string BundleName_ar { get; set; }

        public string BundleName_tr { get; set; }

        public string BundleName_en { get; set; }

        public string BundleDescription_ar { get; set; }

        public string BundleDescription_tr { get; set; }

        public string BundleDescription_en { get; set; }

        public string BundleLogo { get; set; }

        public string BundleLogoThumbnail { get; set; }

        public string BundleCode { get; set; }
        public int AvailabilityId { get; set; }
        public string AvailabilityStatusColor { get; set; }
    }
}
