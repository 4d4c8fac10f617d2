/*
 * Declares a POST hook contract keyed by Suid with optional verification flags. Its IReturn names
 * OrganizationUserActivationHookResponse, so typed clients deserialize replies into that type.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/OrganizationDoctorActivationHook/", "POST")]
    public class OrganizationDoctorActivationHookRequest : IReturn<OrganizationUserActivationHookResponse>
    {
        public string Suid { get; set; }
        public bool? EmailVerified { get; set; }
        public bool? PhoneVerified { get; set; }
    }

    public class OrganizationDoctorActivationHookResponse : IHasResponseStatus
    {
        public bool Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
