/*
 * Card expiry with month and year kept as text, not numbers.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Expiry
    {
        public string month { get; set; }
        public string year { get; set; }
    }
}
