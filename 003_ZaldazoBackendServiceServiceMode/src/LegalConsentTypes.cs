/*
 * Consent outcomes; AGREEMENT is 0, so an unset value reads as agreement.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum LegalConsentTypes
    {
        AGREEMENT,
        NONAGREEMENT,
        TERMINATION
    }
}
