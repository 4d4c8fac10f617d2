/*
 * Defines the GET /ProductInfo/ contract. A buyer asks about one product, with a chosen seller, a
 * parent consultation or an insurance eligibility result where needed. The response returns the
 * product, the buyer's payment methods and bundle benefits.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/ProductInfo/", "GET")]

    public class ProductInfoRequest : IReturn<ProductInfoResponse>
    {
        public int BuyerUserAuthId { get; set; }
        public bool ProductSellerChosen { get; set; }
        /// <summary>
        /// The nullable seller id is paired with the ProductSellerChosen flag rather than standing
        /// alone.
        /// </summary>
        public int? ProductSellerUserAuthId { get; set; }
        public int ProductId { get; set; }
        public int ParentConsultationId { get; set; }
        public bool FetchBasicProductInfoOnly { get; set; }
        public InsuranceEligibilityResultDto InsuranceEligibiltyRequest { get; set; }
        public bool UseExternalPaymentGateway { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }


    public class ProductInfoResponse
    {
        public ResponseStatus ResponseStatus { get; set; }
        public int UserAuthId { get; set; }
        public ProductInfo ProductInfo { get; set; }
        public UserPaymentMethods UserPaymentMethods { get; set; }
        public Zaldazo.Backend.Service.ServiceModel.Types.UserBundleBenefitsDto UserBundleBenefits { get; set; }
    }
}
