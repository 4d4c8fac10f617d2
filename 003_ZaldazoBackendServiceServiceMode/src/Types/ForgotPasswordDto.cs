/*
 * Result of a forgot-password step: validity with an error message, the request id and auth code,
 * and the user's identifying details.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ForgotPasswordDto
    {
        public bool isValid { get; set; }
        public string ErrorMsg { get; set; }
        public string RequestId { get; set; }
        public string AuthCode { get; set; }
        public string UserEmailAddress { get; set; }
        public string Username { get; set; }
        public int UserauthId { get; set; }
    }
}
