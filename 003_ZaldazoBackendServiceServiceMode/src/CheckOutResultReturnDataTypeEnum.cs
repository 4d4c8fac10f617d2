/*
 * Checkout result formats with fixed numbers; None (0) is what an unset field holds.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum CheckOutResultReturnDataTypeEnum
    {
        None=0,
        Web=1,
        WebRedirectToUrl=2,
        Json=3
    }
}
