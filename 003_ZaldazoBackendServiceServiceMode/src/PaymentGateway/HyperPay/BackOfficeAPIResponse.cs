namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    /// <summary>
    /// Typed answer of the HyperPay back-office API, kept beside its raw JSON in HyperPayPostResultDto.
    /// </summary>
    public class BackOfficeAPIResponse
    {
    }
}
