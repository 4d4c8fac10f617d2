/*
 * OTP purposes; Register is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum eOtpSenderType
    {
        Register,
        Login,
        ResetPassword
    }
}
