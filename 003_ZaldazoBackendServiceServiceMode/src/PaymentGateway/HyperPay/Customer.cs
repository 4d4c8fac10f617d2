/*
 * Gateway customer payload grouping an Address and a Contact; either may be null.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Customer
    {
        public Address address { get; set; }
        public Contact contact { get; set; }
    }
}
