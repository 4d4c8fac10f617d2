/*
 * Requests a voucher code for an organization, named by a UUID string, via GET
 * /RandomVoucherCodeforOrganization/, together with a parent voucher code. The response pairs a
 * Result flag with success or error text and the code itself.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/RandomVoucherCodeforOrganization/", "GET")]
    public class GetVoucherforOrganizationRequest : IReturn<GetVoucherforOrganizationResponse>
    {
        public string OrganizationUUID { get; set; }
        public string ParentVoucherCode { get; set; }
    }

    public class GetVoucherforOrganizationResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string ErrorMsg { get; set; }
        public string SuccessMsg { get; set; }
        public string VoucherCode { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
