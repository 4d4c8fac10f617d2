/*
 * Declares the GET contract that takes suid from the URL path and returns verification outcome
 * data. EmailVerified and PhoneVerified bind from the query string and stay null when absent, so
 * an omitted flag can be told apart from false.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/verify/doctor/{suid}", "GET")]
    public class AccountVerificationRequest : IReturn<AccountVerificationResponse>
    {
        public string suid { get; set; }
        public bool? EmailVerified { get; set; }
        public bool? PhoneVerified { get; set; }
    }

    public class AccountVerificationResponse
    {
        public bool result { get; set; }
        public ResponseStatus responseStatus { get; set; }
        public string ErrorMsg { get; set; }
        public string VoucherCode { get; set; }
        /// <summary>
        /// VoucherId, UserId and ChildVoucherId are non-nullable, so they serialize as 0 when
        /// unset, and only OrganizationId can be null.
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
        public string Url { get; set; }
    }
}
