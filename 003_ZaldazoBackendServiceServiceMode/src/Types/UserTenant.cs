/*
 * Links a user record to its tenant country by id and ISO code.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class UserTenant
    {
        public int Id { get; set; }

        public int TenantCountryId { get; set; }

        public string TenantCountryISOCode { get; set; }
    }
}
