using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Checks a promo code against one product before checkout; the answer is the same
    /// validation result that ApplyPromoCodeRequest gives.
    /// </summary>
    [Route("/ProductInfo/PromoCode/Validate", "POST")]
    public class ValidatePromoCodeRequest : IReturn<ApplyPromoCodeResponse>
    {
        public int productId { get; set; }
        public string promoCode { get; set; }
    }
}
