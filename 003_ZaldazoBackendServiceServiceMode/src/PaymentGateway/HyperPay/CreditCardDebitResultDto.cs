namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    /// <summary>
    /// ProcessorSucceeded and ProcessorErrorMsg summarise the raw ProcessorResponse;
    /// ZaldazoTransactionId is 0 when unset.
    /// </summary>
    public class CreditCardDebitResultDto
    {
        public HyperPayPostResultDto ProcessorResponse { get; set; }
        public bool ProcessorSucceeded { get; set; }
        public string ProcessorErrorMsg { get; set; }
        public string ProcessorTransactionId { get; set; }
        public int ZaldazoTransactionId { get; set; }
    }
}
