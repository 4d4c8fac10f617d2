/*
 * Redeems a voucher code for a user via POST /VoucherCodeRedemption/, passing the user's email and
 * phone verification flags and an organization mode flag. The response reports the outcome, the
 * messages, the voucher id and the resulting subscription.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/VoucherCodeRedemption/", "POST")]
    public class VoucherCodeRedemptionRequest
    {
        public string VoucherCode { get; set; }
        public int UserAuthId { get; set; }
        public bool isOrganizationMode { get; set; }
        public bool EmailVerified { get; set; }
        public bool PhoneVerified { get; set; }
    }

    public class VoucherCodeRedemptionResponse
    {
        public bool Result { get; set; }
        public string ErrorMsg { get; set; }
        public string SuccessMsg { get; set; }
        public int? VoucherId { get; set; }
        public UserSubscriptionDto UserSubscriptionDto { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
