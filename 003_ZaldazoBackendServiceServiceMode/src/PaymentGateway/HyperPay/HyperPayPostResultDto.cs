/*
 * Gateway post result: a token and a parsed response, with the raw JSON text kept alongside.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.HyperPay
{
    public class HyperPayPostResultDto
    {
        public string token { get; set; }
        public BackOfficeAPIResponse response { get; set; }
        public string JsonDump { get; set; }
    }
}
