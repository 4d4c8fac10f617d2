namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Marks the account requests (verification code, password reset, registration) that the
    /// server guards with a reCAPTCHA check.
    /// </summary>
    public interface IHasReCaptchaValidator
    {
    }
}
