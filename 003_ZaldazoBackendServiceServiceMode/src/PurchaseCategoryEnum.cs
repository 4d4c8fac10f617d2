/*
 * Purchase categories 0 to 2, sharing numbers with PaymentPurchaseTypeEnum.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum PurchaseCategoryEnum
    {
        Consultation = 0,
        Bundle = 1,
        WellnessProgram = 2
    }
}
