/*
 * Request for GET /redeem/{suid}. The path segment fills suid, so the two nullable verification
 * flags can only arrive through the query string, and they stay null when omitted.
 */
using System.Linq;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/redeem/{suid}", "GET")]
    public class AccountOrganizationVerificationRequest : IReturn<AccountVerificationResponse>
    {

        // Stirng identifer from SSO server {suid}
        public string suid { get; set; }

        
        public bool? EmailVerified { get; set; } 
        public bool? PhoneVerified { get; set; }
    }

  
   
}
