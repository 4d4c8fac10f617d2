/*
 * Contact-center payment kinds; None is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ContactCenterPaymentTypeEnum
    {
        None,
        Subscription,
        PrePaid,
        PostPaid,
        Oneoff,
        Consumable
    }
}
