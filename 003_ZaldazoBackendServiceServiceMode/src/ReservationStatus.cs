/*
 * Reservation states; lowercase aliases let case-sensitive parsing accept "accepted" and
 * "rejected".
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ReservationStatus
    {
        Pending,
        Accepted,
        Rejected,
        Timedout,
        rejected = Rejected,
        accepted = Accepted
    }
}
