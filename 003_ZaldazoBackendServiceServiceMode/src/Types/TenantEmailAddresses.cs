/*
 * One tenant's contact mailboxes: support, medical, sales and info email addresses, each a plain
 * string.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class TenantEmailAddresses
    {
        public string SupportEmailAddress { get; set; }
        public string MedicalEmailAddress { get; set; }
        public string SalesEmailAddress { get; set; }
        public string InfoEmailAddress { get; set; }
    }
}
