// Stand-in back end: sign-up and sign-in (mobile + one-time code, password), session cookies, user meta, profile.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.StandIn
{
    public partial class Api
    {
        static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(5);

        void RegisterAccount()
        {
            On<DefaultCountryRequest>((req, call) =>
            {
                // The caller's location header picks the country when it is one of ours.
                var iso = call.Http.Request.Headers["X-LocationCountry"].FirstOrDefault();
                var country = store.Countries.FirstOrDefault(c => string.Equals(c.ISOCode, iso, StringComparison.OrdinalIgnoreCase))
                    ?? store.Country(store.DefaultCountryId);
                return new DefaultCountryResponse { Result = ToCountryDto(country) };
            });

            On<SendVerificationCodeRequest>((req, call) =>
            {
                if (Store.Digits(req.MobileNumber).Length < 6)
                    return new SendVerificationCodeResponse { IsSent = false, ErrorMessage = "Invalid mobile number", AuthFlowType = "Invalid" };
                var user = store.UserByMobile(req.MobileNumber);
                if (user == null && req.IsLoginOnly == true)
                    return new SendVerificationCodeResponse { IsSent = false, ErrorMessage = "No account uses this mobile number", AuthFlowType = "Invalid" };
                // A user who signs in by password only is sent no code; a new number always gets one.
                var otpEnabled = user?.OtpEnabled ?? true;
                var pending = otpEnabled ? SendCode(req.MobileNumber, req.IsoCode) : null;
                return new SendVerificationCodeResponse
                {
                    IsSent = otpEnabled,
                    RequestId = pending?.RequestId,
                    AuthFlowType = user != null ? "Login" : "Register",
                    IsOtpEnabled = otpEnabled
                };
            });

            On<AccountRegisterationInitRequest>((req, call) =>
            {
                if (store.UserByMobile(req.MobileNumber) != null)
                    return new AccountRegisterationInitResponse { IsVerified = false, ErrorMsg = "This mobile number is already registered" };
                var pending = SendCode(req.MobileNumber, req.IsoCode);
                return new AccountRegisterationInitResponse
                {
                    RequestId = pending.RequestId,
                    PinCodeRequestEnabled = true,
                    LocationCountryId = CountryByIso(req.IsoCode)?.Id ?? store.DefaultCountryId
                };
            });

            On<RegisterationPinCodeVerification>((req, call) =>
            {
                var ok = CheckCode(req.RequestId, null, req.PinCode, out var error);
                return new RegisterationPinCodeVerificationResponse { RequestId = req.RequestId, IsVerified = ok, ErrorMsg = error };
            });

            On<AccountRegisterationRequest>((req, call) =>
            {
                var step = req.Step.ToString();
                var response = new AccountRegisterationResponse { RequestId = req.RequestId };
                if (step == "ValidateMobileNumber")
                {
                    response.IsVerified = store.UserByMobile(req.MobileNumber) == null;
                    if (response.IsVerified)
                        response.RequestId = SendCode(req.MobileNumber, req.IsoCode).RequestId;
                    else
                        response.ErrorMsg = "This mobile number is already registered";
                    response.AuthFlowType = response.IsVerified ? "Register" : "Login";
                    return response;
                }
                if (step == "ValidateOtp" || step == "VerifyOtp")
                {
                    response.IsVerified = CheckCode(req.RequestId, req.MobileNumber, req.Otp, out var error);
                    response.ErrorMsg = error;
                    return response;
                }

                // The later steps need the code of this request id to have been verified.
                if (!store.Codes.TryGetValue(req.RequestId ?? "", out var pending) || !pending.Verified)
                    throw new ApiError(400, "InvalidRequestId", "The mobile number of this request is not verified");
                if (step == "ValidateEmail" || step == "Second")
                {
                    var taken = store.Users.Any(u => !u.Deleted && string.Equals(u.Email, req.Email, StringComparison.OrdinalIgnoreCase));
                    response.IsVerified = !string.IsNullOrWhiteSpace(req.Email) && req.Email.Contains('@') && !taken;
                    response.ErrorMsg = response.IsVerified ? null : taken ? "This email address is already registered" : "Invalid email address";
                    if (response.IsVerified)
                        pending.Email = req.Email;
                    return response;
                }

                // Last step: the account is made and signed in.
                if (string.IsNullOrEmpty(req.Password) || req.Password.Length < 6)
                    return new AccountRegisterationResponse { RequestId = req.RequestId, ErrorMsg = "The password must have at least 6 characters" };
                if (store.UserByMobile(pending.Mobile) != null)
                    return new AccountRegisterationResponse { RequestId = req.RequestId, ErrorMsg = "This mobile number is already registered" };
                var user = new User
                {
                    Id = store.NewId(),
                    MobileNumber = "+" + Store.Digits(pending.Mobile),
                    Email = req.Email ?? pending.Email,
                    Password = req.Password,
                    FirstName = req.FirstName,
                    LastName = req.LastName,
                    CountryId = CountryByIso(pending.IsoCode)?.Id ?? store.DefaultCountryId,
                    Created = DateTime.UtcNow
                };
                user.UserName = "user" + user.Id;
                store.Users.Add(user);
                store.Codes.Remove(pending.RequestId);
                var session = SignIn(call, user, true);
                response.IsVerified = true;
                response.UserId = user.Id.ToString();
                response.Result = new RegisterationResponse
                {
                    Result = true,
                    UserId = user.Id.ToString(),
                    UserName = user.UserName,
                    DisplayName = user.FullName,
                    SessionId = session.Id,
                    BearerToken = session.BearerToken,
                    CountryName_en = store.Country(user.CountryId)?.Name_en,
                    OrganizationId = user.OrganizationId.ToString(),
                    Meta = Meta(user)
                };
                return response;
            });

            On<Authenticate>((req, call) =>
            {
                if (string.Equals(req.provider, "logout", StringComparison.OrdinalIgnoreCase))
                {
                    if (call.Session != null)
                        store.EndSession(call.Session);
                    foreach (var name in new[] { "ss-id", "ss-pid", "ss-opt", "ss-tok" })
                        call.Http.Response.Cookies.Delete(name);
                    return new AuthenticateResponse();
                }

                var meta = req.Meta ?? new Dictionary<string, string>();
                meta.TryGetValue("mobileNumber", out var mobile);
                meta.TryGetValue("requestId", out var requestId);
                meta.TryGetValue("authCode", out var authCode);
                User user;
                if (!string.IsNullOrEmpty(authCode))
                {
                    user = store.UserByMobile(mobile);
                    if (user == null || !CheckCode(requestId, mobile, authCode, out _))
                        throw new ApiError(401, "Unauthorized", "Invalid verification code");
                    store.Codes.Remove(requestId);
                }
                else
                {
                    user = !string.IsNullOrEmpty(mobile)
                        ? store.UserByMobile(mobile)
                        : store.Users.FirstOrDefault(u => !u.Deleted && (string.Equals(u.UserName, req.UserName, StringComparison.OrdinalIgnoreCase)
                            || string.Equals(u.Email, req.UserName, StringComparison.OrdinalIgnoreCase)));
                    if (user == null || string.IsNullOrEmpty(req.Password) || user.Password != req.Password)
                        throw new ApiError(401, "Unauthorized", "Invalid UserName or Password");
                }
                var session = SignIn(call, user, req.RememberMe == true);
                return new AuthenticateResponse
                {
                    UserId = user.Id.ToString(),
                    SessionId = session.Id,
                    UserName = user.UserName,
                    DisplayName = user.FullName,
                    BearerToken = session.BearerToken,
                    Meta = Meta(user)
                };
            });

            // ServiceStack's built-in registration by user name, e-mail and password.
            On<Register>((req, call) =>
            {
                if (string.IsNullOrWhiteSpace(req.UserName) && string.IsNullOrWhiteSpace(req.Email))
                    throw new ApiError(400, "ValidationException", "A user name or e-mail is required");
                if (string.IsNullOrEmpty(req.Password))
                    throw new ApiError(400, "ValidationException", "A password is required");
                if (store.Users.Any(u => !u.Deleted && ((req.UserName != null && string.Equals(u.UserName, req.UserName, StringComparison.OrdinalIgnoreCase))
                    || (req.Email != null && string.Equals(u.Email, req.Email, StringComparison.OrdinalIgnoreCase)))))
                    throw new ApiError(409, "AlreadyExists", "The user name or e-mail is already registered");
                var user = new User
                {
                    Id = store.NewId(), UserName = req.UserName ?? req.Email, Email = req.Email, Password = req.Password,
                    FirstName = req.FirstName ?? req.DisplayName, LastName = req.LastName, CountryId = store.DefaultCountryId, Created = DateTime.UtcNow
                };
                store.Users.Add(user);
                var response = new RegisterResponse { UserId = user.Id.ToString(), UserName = user.UserName };
                if (req.AutoLogin == true)
                    response.SessionId = SignIn(call, user, false).Id;
                return response;
            });

            // The older customer sign-up: an account from the full profile at once.
            On<RegisterCustomer>((req, call) =>
            {
                if (string.IsNullOrEmpty(req.Password) || (string.IsNullOrWhiteSpace(req.Email) && string.IsNullOrWhiteSpace(req.MobileNumber)))
                    return new RegisterCustomerResponse { Result = false, ResponseStatus = new ResponseStatus("ValidationException", "An e-mail or mobile number and a password are required") };
                if ((!string.IsNullOrWhiteSpace(req.MobileNumber) && store.UserByMobile(req.MobileNumber) != null)
                    || store.Users.Any(u => !u.Deleted && req.Email != null && string.Equals(u.Email, req.Email, StringComparison.OrdinalIgnoreCase)))
                    return new RegisterCustomerResponse { Result = false, ResponseStatus = new ResponseStatus("AlreadyExists", "The e-mail or mobile number is already registered") };
                var country = store.Country(req.LocationCountryId) ?? store.Country(store.DefaultCountryId);
                var user = new User
                {
                    Id = store.NewId(), UserName = req.UserName ?? req.Email, Email = req.Email, Password = req.Password, MobileNumber = req.MobileNumber,
                    FirstName = req.FirstName ?? req.DisplayName, LastName = req.LastName, Gender = req.Gender,
                    Birthdate = req.Birthdate == default ? null : req.Birthdate, CountryId = country?.Id ?? 0, Created = DateTime.UtcNow
                };
                store.Users.Add(user);
                return new RegisterCustomerResponse { Result = true, UserId = user.Id.ToString(), CountryName_en = country?.Name_en, TenantName_en = country?.Name_en, OrganizationId = "0" };
            });

            // The mobile number a user earns Qitaf points with.
            On<UpdateCustomerMobileNumberForEarnRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                if (!req.IsRemoved && Store.Digits(req.MobileNumber).Length < 6)
                    return new UpdateCustomerMobileNumberForEarnResponse { Result = false, ErrorMsg = "Invalid mobile number" };
                user.QitafMobileNumber = req.IsRemoved ? null : "+" + Store.Digits(req.MobileNumber);
                return new UpdateCustomerMobileNumberForEarnResponse { Result = true };
            });

            On<QitafPointsSubscriberMobileNumberRequest>((req, call) =>
                new QitafPointsSubscriberMobileNumberResponse { MobileNumber = call.RequireUser(store).QitafMobileNumber });

            On<ConvertSessionToToken>((req, call) =>
            {
                call.RequireUser(store);
                // This token is a random key into the session table, unlike ServiceStack, which
                // issues a signed JWT here.
                var token = Store.Token();
                store.Sessions[token] = call.Session;
                call.Http.Response.Cookies.Append("ss-tok", token, new CookieOptions { Path = "/", HttpOnly = true });
                if (!req.PreserveSession)
                {
                    store.Sessions.Remove(call.Session.Id);
                    store.Sessions.Remove(call.Session.PermId);
                }
                return new ConvertSessionToTokenResponse();
            });

            On<RefreshUserMetaRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                return new RefreshUserMetaResponse { Meta = Meta(user), ResponseStatus = new ResponseStatus("OK", "OK") };
            });

            On<GetUserProfileRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var profile = new UserProfileDto { Id = user.Id, TokensBalance = (int)user.CreditBalance };
                if (!req.TokensBalanceOnly)
                    profile = ToProfile(user);
                return new GetUserProfileResponse { Result = profile };
            });

            On<UpdateUserProfileRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var p = req.Parameters ?? throw new ApiError(400, "ArgumentNullException", "Parameters is required");
                if (p.LocationCountryId != 0 && store.Country(p.LocationCountryId) == null)
                    return new UpdateUserProfileResponse { ErrorMsg = "Unknown country", Result = ToProfile(user) };
                user.FirstName = p.FirstName ?? user.FirstName;
                user.LastName = p.LastName ?? user.LastName;
                user.Gender = p.Gender ?? user.Gender;
                user.Birthdate = p.Birthdate ?? user.Birthdate;
                user.City = p.CityCityName_en ?? user.City;
                if (p.LocationCountryId != 0)
                    user.CountryId = p.LocationCountryId;
                user.Modified = DateTime.UtcNow;
                return new UpdateUserProfileResponse { Result = ToProfile(user) };
            });

            On<AccountDeletionRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                user.Deleted = true;
                store.EndSession(call.Session);
                return new AccountDeletionResponse { Result = true };
            });

            On<ResetPasswordRequest>((req, call) =>
            {
                // StepNo One sends a code to the account's mobile; Two checks it; the last step sets the password.
                var step = (int)req.StepNo;
                // The account is named by its mobile number, its user name (the method then picked on the app's sheet) or its email.
                var user = !string.IsNullOrEmpty(req.MobileNumber) ? store.UserByMobile(req.MobileNumber)
                    : !string.IsNullOrEmpty(req.Username) ? store.Users.FirstOrDefault(u => !u.Deleted && string.Equals(u.UserName, req.Username, StringComparison.OrdinalIgnoreCase))
                    : store.Users.FirstOrDefault(u => !u.Deleted && string.Equals(u.Email, req.UserEmail, StringComparison.OrdinalIgnoreCase));
                if (user == null)
                    return new PasswordResetResponse { isValid = false, ErrorMsg = "No account matches" };
                // StepNo One (also a resend, which carries the earlier request id) sends a new code.
                if (req.StepNo == PasswordResetStep.One)
                {
                    var pending = SendCode(user.MobileNumber, null);
                    return new PasswordResetResponse { isValid = true, RequestId = pending.RequestId, MobileNumber = user.MobileNumber, UserEmail = user.Email };
                }
                if (!string.IsNullOrEmpty(req.NewPassword))
                {
                    if (!store.Codes.TryGetValue(req.RequestId ?? "", out var pending) || !pending.Verified || Store.Digits(pending.Mobile) != Store.Digits(user.MobileNumber))
                        return new PasswordResetResponse { isValid = false, ErrorMsg = "The code is not verified", RequestId = req.RequestId };
                    if (req.NewPassword != req.NewPasswordConfirmation && req.NewPasswordConfirmation != null)
                        return new PasswordResetResponse { isValid = false, ErrorMsg = "The passwords do not match", RequestId = req.RequestId };
                    user.Password = req.NewPassword;
                    store.Codes.Remove(req.RequestId);
                    return new PasswordResetResponse { isValid = true, RequestId = req.RequestId };
                }
                var valid = CheckCode(req.RequestId, user.MobileNumber, req.AuthCode, out var error);
                return new PasswordResetResponse { isValid = valid, ErrorMsg = error, RequestId = req.RequestId };
            });
        }

        /// <summary>Makes a one-time code for a mobile number; the code goes to this server's log, as an SMS would.</summary>
        PendingCode SendCode(string mobile, string isoCode)
        {
            var pending = new PendingCode
            {
                RequestId = Guid.NewGuid().ToString("N"),
                Mobile = mobile,
                IsoCode = isoCode,
                Code = System.Security.Cryptography.RandomNumberGenerator.GetInt32(0, 10000).ToString("D4"),
                Expires = DateTime.UtcNow + CodeLifetime
            };
            store.Codes[pending.RequestId] = pending;
            log.LogInformation("SMS to +{Mobile}: your verification code is {Code} (request {RequestId})", Store.Digits(mobile), pending.Code, pending.RequestId);
            return pending;
        }

        bool CheckCode(string requestId, string mobile, string code, out string error)
        {
            error = null;
            if (requestId == null || !store.Codes.TryGetValue(requestId, out var pending))
                error = "Unknown verification request";
            else if (pending.Expires < DateTime.UtcNow)
                error = "The verification code has expired";
            else if (mobile != null && Store.Digits(mobile) != Store.Digits(pending.Mobile))
                error = "The verification code was sent to another number";
            else if (pending.Code != code)
                error = "Invalid verification code";
            else
                pending.Verified = true;
            return error == null;
        }

        Session SignIn(Call call, User user, bool rememberMe)
        {
            if (call.Session != null)
                store.EndSession(call.Session);
            var session = call.Session = store.NewSession(user);
            var options = new CookieOptions { Path = "/", HttpOnly = true };
            call.Http.Response.Cookies.Append("ss-id", session.Id, options);
            var permanent = new CookieOptions { Path = "/", HttpOnly = true, Expires = DateTimeOffset.UtcNow.AddDays(14) };
            call.Http.Response.Cookies.Append("ss-pid", session.PermId, permanent);
            call.Http.Response.Cookies.Append("ss-opt", rememberMe ? "perm" : "temp", permanent);
            return session;
        }

        Country CountryByIso(string iso) => store.Countries.FirstOrDefault(c => string.Equals(c.ISOCode, iso, StringComparison.OrdinalIgnoreCase));

        static CountryDto ToCountryDto(Country c) => c == null ? null : new CountryDto
        {
            Id = c.Id,
            Name_en = c.Name_en,
            Name_ar = c.Name_ar,
            ISOCode = c.ISOCode,
            InternationalDialCode = c.InternationalDialCode,
            CultureName = c.CultureName,
            DefaultCurrencyId = c.CurrencyId
        };

        UserProfileDto ToProfile(User user)
        {
            var country = store.Country(user.CountryId);
            return new UserProfileDto
            {
                Id = user.Id,
                UserName = user.UserName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Gender = user.Gender,
                Birthdate = user.Birthdate,
                PhoneNumber = user.MobileNumber,
                LocationCountryId = user.CountryId,
                CountryName_en = country?.Name_en,
                CountryName_ar = country?.Name_ar,
                CountryCountryName_en = country?.Name_en,
                CountryCountryName_ar = country?.Name_ar,
                CityCityName_en = user.City,
                TokensBalance = (int)user.CreditBalance,
                organizationsId = user.OrganizationId,
                Created = user.Created,
                Modified = user.Modified
            };
        }

        /// <summary>The user's meta, with the keys CurrentUser reads (flags as "1"/"0", DOB as UTC ticks).</summary>
        Dictionary<string, string> Meta(User user)
        {
            var country = store.Country(user.CountryId);
            var meta = new Dictionary<string, string>
            {
                ["UserAuthId"] = user.Id.ToString(),
                ["UserName"] = user.UserName,
                ["FullName"] = user.FullName,
                // The name in Arabic (CurrentUser.FullName_ar): the store keeps only the name the user gave.
                ["FullName_ar"] = user.FullName,
                ["Phone"] = user.MobileNumber,
                ["Gender"] = user.Gender ?? "",
                ["CreatedAt"] = user.Created.Ticks.ToString(), // read as .NET ticks (Analytics)
                ["CountryId"] = user.CountryId.ToString(),
                ["Country"] = country?.Name_en,
                ["Country_ar"] = country?.Name_ar,
                ["City"] = user.City ?? "",
                ["TenantISOCode"] = country?.ISOCode,
                ["Tenant_en"] = country?.Name_en,
                ["IsDefaultTenantUser"] = user.CountryId == store.DefaultCountryId ? "1" : "0",
                ["OrganizationId"] = user.OrganizationId.ToString(),
                ["isSubscriber"] = user.Subscription != null ? "1" : "0",
                ["isSubscriptionActive"] = user.Subscription?.IsActive(DateTime.UtcNow) == true ? "1" : "0",
                ["CanUseSubscriptionBenefits"] = user.Subscription?.IsActive(DateTime.UtcNow) == true ? "1" : "0",
                // A membership once started (trial or paid) uses up the free trial.
                ["DidUserConsumeAFreeTrialBefore"] = user.Subscription != null ? "1" : "0",
                ["ZaldazoPremiumSubscriptionProductId"] = (store.Products.FirstOrDefault(p => p.IsSubscription)?.Id ?? 0).ToString(),
                ["isZaldazoAnyTimeServiceEnabledForUser"] = user.AnyTimeServiceEnabled ? "1" : "0",
                ["isWellnessProgramsServiceEnabledForUser"] = "0"
            };
            if (user.Subscription != null)
            {
                meta["SubscriptionStatus"] = user.Subscription.Status;
                meta["NextBillingDate"] = user.Subscription.NextBillingDate.Ticks.ToString();
                meta["SubscriptionType"] = store.Product(user.Subscription.ProductId)?.Code;
            }
            if (user.Birthdate.HasValue)
                meta["DOB"] = user.Birthdate.Value.ToUniversalTime().Ticks.ToString();
            return meta;
        }
    }
}
