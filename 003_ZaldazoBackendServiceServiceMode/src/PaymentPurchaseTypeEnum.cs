namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Same numbers as PurchaseCategoryEnum but shifted by one from PromotionType.
    /// </summary>
    public enum PaymentPurchaseTypeEnum
    {
        Product = 0, // Purchase of a Product or Consultation 
        Bundle = 1, // Purchase of a Bundle of Consultations
        Wellness = 2
    }
}
