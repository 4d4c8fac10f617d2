/*
 * Name and value pair, both text, from a gateway payload.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Criterion
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
