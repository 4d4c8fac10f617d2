/*
 * Describes the GET /BundleInfo/ exchange: a bundle looked up by code, optionally for a given
 * buyer, answered with the bundle, the buyer's payment methods and installment options.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/BundleInfo/", "GET")]
    public class BundleInfoRequest
    {
        public string BundleCode { get; set; }
        public int? BuyerUserAuthId { get; set; }
        public bool FetchBasicBundleInfoOnly { get; set; }
    }

    public class BundleInfoResponse
    {
        public BundleInfo BundleInfo { get; set; }
        
        public UserPaymentMethods UserPaymentMethods { get; set; }
        
        public List<Zaldazo.Backend.Service.ServiceModel.PaymentGateway.Installment> TabbyPreScoringSessionInstallments{ get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public BundleInfoResponse()
        {
            // Starts the installment list empty, not null, so callers can enumerate it even when
            // no installments are added.
            this.TabbyPreScoringSessionInstallments = new List<Zaldazo.Backend.Service.ServiceModel.PaymentGateway.Installment>();
        }
    }
}
