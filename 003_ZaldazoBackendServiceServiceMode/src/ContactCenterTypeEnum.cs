/*
 * Contact-center request kinds; Default is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ContactCenterTypeEnum
    {
        Default,
        PrePaid,
        Appointment,
        Paid,
        Subscription
    }
}
