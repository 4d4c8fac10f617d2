/*
 * Gateway reason payload with code and message as text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Reason
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
