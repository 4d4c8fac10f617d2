/*
 * Verification channels; Email is 0, and Mobile aliases MobileNumber, both 1.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum VerificationMethod
    {
        Email,
        MobileNumber,
        Mobile = MobileNumber
    }
}
