/*
 * Appointment states; Active is 0, so an unset value reads Active.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum AppointmentStatus
    {
        Active,
        Canceled,
        Rescheduled,
        NotScheduled,
        Deleted,
        Consumed,
        Completed
    }
}
