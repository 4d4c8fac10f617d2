/*
 * Declares the POST hook contract for organization user activation and its response. The response
 * carries voucher, user and organization identifiers and organization names in three languages.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/OrganizationUserActivationHook/", "POST")]
    public class OrganizationUserActivationHookRequest : IReturn<OrganizationUserActivationHookResponse>
    {
        public string Suid { get; set; }
        public string InvitationCode { get; set; }
        /// <summary>
        /// These are plain bools, unlike the nullable flags in the doctor hook, so an omitted flag
        /// arrives as false.
        /// </summary>
        public bool EmailVerified { get; set; }
        public bool PhoneVerified { get; set; }
    }

    public class OrganizationUserActivationHookResponse : IHasResponseStatus
    {
        public bool Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public string VoucherCode { get; set; }
        /// <summary>
        /// VoucherId, UserId and ChildVoucherId read 0 when unset, and only OrganizationId can be
        /// null.
        /// </summary>
        public int VoucherId { get; set; }
        public string BundleIds { get; set; }
        public int? OrganizationId { get; set; }
        public int UserId { get; set; }
        public string UserUUID { get; set; }
        public string OrganizationUUID { get; set; }
        public string OrganizationName_ar { get; set; }
        public string OrganizationName_en { get; set; }
        public string OrganizationName_tr { get; set; }
        public int ChildVoucherId { get; set; }
        public string ChildVoucherCode { get; set; }
    }
}
