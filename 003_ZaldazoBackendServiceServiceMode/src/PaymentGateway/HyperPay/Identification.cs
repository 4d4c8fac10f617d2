/*
 * Gateway identifiers for a transaction, all held as strings.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Identification
    {
        public string shortId { get; set; }
        public string transactionid { get; set; }
        public string uniqueId { get; set; }
    }
}
