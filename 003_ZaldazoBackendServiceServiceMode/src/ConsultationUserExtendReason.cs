/*
 * Session-extension refusal reasons numbered 1 to 6; an unset value is 0, which names no member.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ConsultationUserExtendReason
    {
        SessionExtensionErrorInvalidType = 1,
        SessionExtensionErrorInvalidState,
        SessionExtensionErrorAlreadyExtended,
        SessionExtensionErrorAlreadyExtendedBydoctor,
        SessionExtensionErrorPastThreeDays,
        MaxTotalTime
    }
}
