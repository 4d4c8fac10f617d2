/*
 * Consultation type filters 0 to 8; Other aliases Others (5), so both names parse alike.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum ConsultationTypeFilter
    {
        All,
        Wellness,
        Instant,
        Specialized,
        Insurance,
        Others,
        AppointmentBookingConsult,
        AppointmentConsult,
        WellnessAndSInstant,
        Other = Others
    }
}
