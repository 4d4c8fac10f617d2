/*
 * Promotion targets 0 to 3; PaymentPurchaseTypeEnum numbers the same names one lower.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum PromotionType
    {
        None = 0,
        Product = 1,
        Bundle = 2,
        Wellness = 3
    }
}
