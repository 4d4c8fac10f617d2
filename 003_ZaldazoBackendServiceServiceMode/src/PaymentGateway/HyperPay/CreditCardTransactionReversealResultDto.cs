/*
 * Reversal outcome made of several parts. It holds the raw gateway response, its success flag,
 * error text and transaction id, plus our own integer transaction id and which payment provider
 * handled it.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class CreditCardTransactionReversealResultDto
    {
        public HyperPayPostResultDto ProcessorResponse { get; set; }
        public ServiceModel.PaymentProviderCodeEnum PaymentMethod { get; set; }
        public bool ProcessorSucceeded { get; set; }
        public string ProcessorErrorMsg { get; set; }
        public string ProcessorTransactionId { get; set; }
        public int ZaldazoTransactionId { get; set; }
    }
}
