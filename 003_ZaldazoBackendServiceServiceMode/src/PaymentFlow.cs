/*
 * Payment flow modes with fixed numbers; Default (0) is what an unset field holds.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum PaymentFlow
    {
        Default = 0,
        Sync = 1,
        Async = 2
    }
}
