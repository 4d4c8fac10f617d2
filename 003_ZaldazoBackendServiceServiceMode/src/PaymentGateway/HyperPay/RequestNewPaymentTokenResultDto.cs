/*
 * Token request outcome: a registration token and an integer transaction id, 0 unless set.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class RequestNewPaymentTokenResultDto
    {
        public string RegistrationToken { get; set; }
        public int TransactionId { get; set; }
    }
}
