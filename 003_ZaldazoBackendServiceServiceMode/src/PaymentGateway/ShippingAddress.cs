/*
 * Carries a shipping city, address and postal code, all as plain strings.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway
{
    public class ShippingAddress
    {
        public string City { get; set; }
        public string Address { get; set; }
        public string Zip { get; set; }
    }
}
