/*
 * Three choices for OTP verification: email, mobile number, or none.
 */
namespace Zaldazo.UserApp.Droid
{
    public enum OTPVerificationOption
    {
        Email,
        MobileNumber,
        None
    }
}
