/*
 * Response for doctor registration with the fields of DoctorRegistrationResponse plus
 * OrganizationId, OrganizationName_en and OrganizationType, and ResponseStatus for error details.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class RegisterDoctorResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string UserId { get; set; }

        public string TenantName_en { get; set; }

        public string CountryName_en { get; set; }
        public string Nationality_en { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName_en { get; set; }
        public string OrganizationType { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
