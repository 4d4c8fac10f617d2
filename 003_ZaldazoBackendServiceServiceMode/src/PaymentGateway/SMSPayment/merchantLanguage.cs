/*
 * Merchant page languages; Auto is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment
{
    public enum merchantLanguage
    {
        Auto,
        English,
        Arabic,
        French
    }
}
