/*
 * Registration steps 0 to 5; VerifyOtp aliases ValidateOtp, both 1.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum RegisterRequestStep
    {
        ValidateMobileNumber,
        ValidateOtp,
        ValidateEmail,
        GenerateUserAuth,
        LastStep,
        Second,
        VerifyOtp = ValidateOtp
    }
}
