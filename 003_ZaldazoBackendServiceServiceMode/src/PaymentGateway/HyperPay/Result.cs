/*
 * Gateway result payload fragments: custom parameters, a result code and description, detailed
 * connector and amount fields, a risk score and a 3-D Secure ECI value. Every property is a
 * string, so amounts, scores and codes must be parsed by the reader. A missing JSON field leaves
 * null rather than zero.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class CustomParameters
    {
        public string shopperEndToEndIdentity { get; set; }
        public string ctpeDescriptorTemplate { get; set; }
    }

    public class Result
    {
        public string cvvResponse { get; set; }
        public string code { get; set; }
        public string description { get; set; }
    }

    /// <summary>
    /// Authorised, refunded and captured amounts are separate text fields; comparing them needs
    /// parsing first.
    /// </summary>
    public class ResultDetails
    {
        public string cscResultCode { get; set; }
        public string extendedDescription { get; set; }
        public string connectorTxID1 { get; set; }
        public string connectorTxID3 { get; set; }
        public string connectorId { get; set; }
        public string connectorTxID2 { get; set; }
        public string acquirerResponse { get; set; }
        public string batchNo { get; set; }
        public string endToEndId { get; set; }
        public string authorizeId { get; set; }
        public string avsResultCode { get; set; }
        public string authorisedAmount { get; set; }
        public string refundedAmount { get; set; }
        public string capturedAmount { get; set; }
        public string riskStatusCode { get; set; }
        public string responseCode { get; set; }
        public string riskResponseCode { get; set; }
        public string requestId { get; set; }
        public string orderId { get; set; }
    }

    public class Risk
    {
        public string score { get; set; }
    }

    public class ThreeDSecure
    {
        public string eci { get; set; }
    }
}
