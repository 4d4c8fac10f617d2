/*
 * Gateway return payload with code and message as text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Return
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
