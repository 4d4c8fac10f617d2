/*
 * Cached PIN code for a mobile number, with its ISO code and the request id.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class PinCodeCachingDto
    {
        public string MobileNumber { get; set; }
        public string IsoCode { get; set; }
        public string PinCode { get; set; }
        public string RequestId { get; set; }

        public PinCodeCachingDto() { }
    }
}
