/*
 * Icon names for cards and navigation. None, NoIcon and none all equal 12, so a switch can carry
 * only one of them as a case label.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum Icon //Because FontAwesome used in online side
    {
        CustomerSupport,
        FrequentlyAskedQuestions,
        InstantConsultationService,
        SpecializedConsultationService,
        HomeCareService,
        WellnessProgramService,
        PharmacyOrderService,
        LabServices,
        BenefitsPlan,
        PsychologicalConsultation,
        Puzzle,
        WellnessProgramsViewAll,
        None,
        Bolt,
        ChevronDown,
        NoIcon = None,
        none = None
    }
}
