/*
 * Mobile sign-in request: provider, mobile number, the auth code with its request id, and an
 * optional remember-me flag.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class MobileAuthenticateDto
    {
        public string provider { get; set; }
        public string MobileNumber { get; set; }
        public string AuthCode { get; set; }
        public string RequestId { get; set; }
        public bool? RememberMe { get; set; }

        public MobileAuthenticateDto() { }
    }
}
