/*
 * Refund reasons with fixed numbers 0 to 4; DoctorNotResponsive (0) is what an unset field holds.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum RefundReason
    {
        DoctorNotResponsive = 0,
        DoctorRejectedConsult = 1,
        ContactCenterRequestItemNotInserted = 2,
        ContactCenterRequestNotAssigned = 3,
        ContactCenterRequestCustomerCanceled = 4
    }
}
