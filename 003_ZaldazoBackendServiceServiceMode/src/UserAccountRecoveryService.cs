/*
 * Account contracts for password reset, phone-based registration, default-country lookup, account
 * deletion and verification codes. Several flows take more than one call: requests carry a step
 * value (PasswordResetStep or RegisterRequestStep) and a RequestId that their responses also
 * return, so a later call can refer to an earlier one. Most responses report an application-level
 * ErrorMsg or ErrorMessage beside ServiceStack's ResponseStatus, so a failure can show up in
 * either. Three requests also implement IHasReCaptchaValidator.
 */
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Shared;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region requests and responses
    [Route("/UserAccount/PasswordReset", "POST")]
    public class PasswordResetRequest : IReturn<PasswordResetResponse>
    {
        /// <summary>
        /// All reset steps share this DTO; StepNo carries the step, and every field is optional at
        /// the type level.
        /// </summary>
        public string UserEmail { get; set; }
        public string AuthCode { get; set; }
        public string NewPassword { get; set; }
        public string NewPasswordConfirmation { get; set; }
        public PasswordResetStep StepNo { get; set; }
        public string RequestId { get; set; }
    }

    /// <summary>
    /// Has a ResponseStatus property but does not implement IHasResponseStatus; it is also the
    /// return type of ResetPasswordRequest.
    /// </summary>
    public class PasswordResetResponse
    {
        public string UserEmail { get; set; }
        public string MobileNumber { get; set; }
        public bool isValid { get; set; }
        public string ErrorMsg { get; set; }
        public string RequestId { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }


    #region Account registeration
    /// <summary>
    /// Starts phone registration with a number, its ISO country code and an attempt count.
    /// </summary>
    [Route("/UserAccount/AccountRegisterationInit", "POST")]
    public class AccountRegisterationInitRequest : IReturn<AccountRegisterationInitResponse>
    {
        public string MobileNumber { get; set; }
        public string IsoCode { get; set; }

        /// <summary>
        /// Plain int, so 0 when omitted.
        /// </summary>
        public int AttemptNumber { get; set; }
    }

    public class AccountRegisterationInitResponse : IHasResponseStatus
    {
        public int LocationCountryId { get; set; }
        /// <summary>
        /// PinCode is a field of the response DTO, so whatever a handler puts here is serialized
        /// back to the caller.
        /// </summary>
        public string PinCode { get; set; }
        public string ErrorMsg { get; set; }
        public bool IsVerified { get; set; }

        public string RequestId { get; set; }

        /// <summary>
        /// Two independent booleans, each false unless the handler sets it.
        /// </summary>
        public bool PinCodeRequestEnabled { get; set; }
        public bool BypassMobileAuthentication { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Sends a PIN together with a RequestId, the same field that AccountRegisterationInitResponse
    /// returns.
    /// </summary>
    [Route("/UserAccount/RegisterationPinCodeVerification", "POST")]
    public class RegisterationPinCodeVerification : IReturn<RegisterationPinCodeVerificationResponse>
    {
        public string PinCode { get; set; }
        public string RequestId { get; set; }
    }
    public class RegisterationPinCodeVerificationResponse : IHasResponseStatus
    {
        public string RequestId { get; set; }
        public string ErrorMsg { get; set; }
        public bool IsVerified { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }


    /// <summary>
    /// Parameterless GET; the response carries a country DTO and the tenant email addresses.
    /// </summary>
    [Route("/UserAccount/DefaultCountry", "GET")]
    public class DefaultCountryRequest : IReturn<DefaultCountryResponse>
    {
    }
    public class DefaultCountryResponse : IHasResponseStatus
    {
        public CountryDto Result { get; set; }

        public TenantEmailAddresses TenantEmailAddresses { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion


    /// <summary>
    /// Uses the DELETE verb and identifies the account in four ways: id, username, mobile number
    /// and an API key.
    /// </summary>
    [Route("/UserAccount/AccountDeletion", "DELETE")]
    public class AccountDeletionRequest : IReturn<AccountDeletionResponse>
    {
        public int UserId { get; set; }
        public string Username { get; set; }
        public string MobileNumber { get; set; }
        public string UserApiKey { get; set; }
    }
    public class AccountDeletionResponse : IHasResponseStatus
    {
        /// <summary>
        /// Result, ResponseStatus and ErrorMessage are three separate places for the outcome, so
        /// callers should check all three.
        /// </summary>
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Sends a code to a mobile number given with its ISO code; RequestId can be sent in and is
    /// also returned in the response.
    /// </summary>
    [Route("/UserAccount/SendVerificationCode", "POST")]
    public class SendVerificationCodeRequest : IReturn<SendVerificationCodeResponse>, IHasReCaptchaValidator
    {

        public string IsoCode { get; set; }

        public string MobileNumber { get; set; }

        public string RequestId { get; set; }

        /// <summary>
        /// Nullable, so a caller can leave it unset instead of choosing true or false.
        /// </summary>
        public bool? IsLoginOnly { get; set; }
    }

    public class SendVerificationCodeResponse : IHasResponseStatus
    {
        public bool IsSent { get; set; }

        public string RequestId { get; set; }

        public string ErrorMessage { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// AuthFlowType and IsOtpEnabled also appear, with the same types, on
        /// AccountRegisterationResponse.
        /// </summary>
        public string AuthFlowType { get; set; }

        public bool? IsOtpEnabled { get; set; }
    }

    /// <summary>
    /// RequestThrottle is given a limit of 50 requests and a window of 1 minute.
    /// </summary>
    [RequestThrottle(requestLimit: 50, minutes: 1)]
    [Route("/UserAccount/ResetPassword", "POST")]
    public class ResetPasswordRequest : IReturn<PasswordResetResponse>, IHasReCaptchaValidator
    {
        /// <summary>
        /// Holds the fields of PasswordResetRequest plus MobileNumber, Username and
        /// VerificationMethod, and returns the same PasswordResetResponse.
        /// </summary>
        public string MobileNumber { get; set; }
        public string Username { get; set; }
        public string UserEmail { get; set; }
        public string AuthCode { get; set; }
        public string NewPassword { get; set; }
        public string NewPasswordConfirmation { get; set; }
        public PasswordResetStep StepNo { get; set; }
        public string RequestId { get; set; }
        public VerificationMethod VerificationMethod { get; set; }
    }

    public class PasswordResetByMobileResponse
    {
        public bool IsValid { get; set; }
        public string ErrorMsg { get; set; }
        public string RequestId { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Registers a new account based on the provided request step
    /// </summary>
    [Route("/UserAccount/AccountRegisteration", "POST")]
    public class AccountRegisterationRequest : IReturn<AccountRegisterationResponse>, IHasReCaptchaValidator
    {
        /// <summary>
        /// Step holds the stage of registration; every other field is a string and so may be null
        /// on any call.
        /// </summary>
        public RegisterRequestStep Step { get; set; }

        public string MobileNumber { get; set; }

        public string IsoCode { get; set; }

        public string Otp { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Also returned in AccountRegisterationResponse, so one call can pass it on to the next.
        /// </summary>
        public string RequestId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

    }

    /// <summary>
    /// The outcome is split: IsVerified and ErrorMsg at the top level, and Result holding a nested
    /// RegisterationResponse with account, session and token data.
    /// </summary>
    public class AccountRegisterationResponse : IHasResponseStatus
    {
        public string ErrorMsg { get; set; }

        public bool IsVerified { get; set; }

        public string RequestId { get; set; }

        public string UserId { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public RegisterationResponse Result { get; set; }

        public string AuthFlowType { get; set; }

        public bool? IsOtpEnabled { get; set; }
    }

    /// <summary>
    /// The nested payload implements IHasResponseStatus itself, so it carries its own
    /// ResponseStatus apart from the outer one.
    /// </summary>
    public class RegisterationResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string UserId { get; set; }
        public string CountryName_en { get; set; }
        public string TenantName_en { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName_en { get; set; }
        public string OrganizationType { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public string SessionId { get; set; }
        public string UserName { get; set; }

        public string DisplayName { get; set; }

        public string ReferrerUrl { get; set; }

        /// <summary>
        /// BearerToken and RefreshToken travel in the response body as plain strings.
        /// </summary>
        public string BearerToken { get; set; }
        public string RefreshToken { get; set; }
        /// <summary>
        /// Not initialised, so it is null unless a handler sets it.
        /// </summary>
        public Dictionary<string, string> Meta { get; set; }
    }
    #endregion

}
