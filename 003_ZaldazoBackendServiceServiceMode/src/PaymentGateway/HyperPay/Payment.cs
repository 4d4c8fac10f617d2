/*
 * Gateway payment payload: a code plus a nested Clearing with amount and currency as text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class Clearing
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }

    public class Payment
    {
        public Clearing clearing { get; set; }
        public string code { get; set; }
    }
}
