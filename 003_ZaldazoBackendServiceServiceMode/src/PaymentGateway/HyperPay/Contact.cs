/*
 * Gateway contact payload holding only an ip value as text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Contact
    {
        public string ip { get; set; }
    }
}
