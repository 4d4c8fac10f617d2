using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// All consultations of one patient, filtered by state and type.
    /// </summary>
    [Route("/ConsultationData/Patient/{PatientId}", "GET")]
    public class ConsultationData : IReturn<SectionsDataResponse>
    {
        public int PatientId { get; set; }
        public ConsultationStateFilter StateFilter { get; set; }
        public ConsultationTypeFilter TypeFilter { get; set; }
    }

    /// <summary>
    /// The consultations made under one bundle benefit of a patient, filtered by state.
    /// </summary>
    [Route("/ConsultationData/Bundle/{BundleBenefitsTrackingId}", "GET")]
    public class BundleConsultationData : IReturn<SectionsDataResponse>
    {
        public int PatientId { get; set; }
        public int BundleBenefitsTrackingId { get; set; }
        public ConsultationStateFilter StateFilter { get; set; }
    }
}
