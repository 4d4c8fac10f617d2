/*
 * Gateway address payload holding only a country value as text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Address
    {
        public string country { get; set; }
    }
}
