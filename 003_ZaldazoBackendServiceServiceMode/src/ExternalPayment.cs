/*
 * Two-step external payment contract. A GET init request names the buyer and product and gets back
 * product info plus a RequestId. A POST success request carries a RequestId field of the same name
 * along with the provider code and final pricing, and gets order ids back. FeatureList is a plain
 * data class of title, labels and icon flags.
 */
using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ExternalPayment/Init/", "GET")]
    public class ExternalPaymentInitRequest : IReturn<ExternalPaymentInitResponse> {
        public Int32 BuyerUserAuthId { get; set; }
        public int ProductId { get; set; }
    }
    public class ExternalPaymentInitResponse : IHasResponseStatus
    {
        public bool Result { set; get; }
        public ProductInfo ProductInfo { get; set; }
        public string RequestId { get; set; }
        public ResponseStatus ResponseStatus { set; get; }
    }

    [Route("/ExternalPayment/Success", "POST")]
    public class ExternalPaymentSuccessRequest : IReturn<ExternalPaymentSuccessResponse>  {
        public String RequestId { get; set; }      
        public PaymentProviderCodeEnum PaymentProviderCode { get; set; }
        public Int32 BuyerUserAuthId { get; set; }
        public String PaymentMethodName { get; set; }
        public String DiscountTypeName { get; set; }
        /// <summary>
        /// DiscountPercentage and VATValue are nullable, so a payment can be sent without them;
        /// FinalPrice is a plain float and becomes 0 if omitted.
        /// </summary>
        public float? DiscountPercentage { get; set; }
        public float FinalPrice { get; set; }
        public float? VATValue { get; set; }
    }
    public class ExternalPaymentSuccessResponse : IHasResponseStatus
    {
        public bool Result { set; get; }
        /// <summary>
        /// Nullable, so the response can leave both order ids unset while still returning Result.
        /// </summary>
        public int? OrderId { get; set; }
        public int? OrderItemId { get; set; }
        public ResponseStatus ResponseStatus { set; get; }
    }
    public class FeatureList 
    {
        public string Title { set; get; }
        public string LeftDescLabel { set; get; }
        public string RightDescLabel { set; get; }
        public bool LeftImgIcon { set; get; }
        public bool RightImgIcon { set; get; }

    }

}
