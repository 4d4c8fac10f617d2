/*
 * Cached registration data: mobile number, email and location country id.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class RegisterRequestCachingDto
    {
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public int LocationCountryId { get; set; }
        public RegisterRequestCachingDto() { }

    }
}
