/*
 * Appointment reminder intervals with fixed numbers 0 to 2.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum eAppointmentNotificationType
    {
        TwelveHours=0,
        FifteenMinutes=1,
        FiveMinutes=2
    }
}
