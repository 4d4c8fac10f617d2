/*
 * Chat system actions 0 to 4; both aliases equal RequestLegalPatientInfo (1), while
 * LegalPatientInfoUpdated stays 2.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum SystemActionType
    {
        None = 0,
        RequestLegalPatientInfo = 1,
        LegalPatientInfoUpdated = 2,
        VoiceCallRequest = 3,
        VideoCallRequest = 4,
        LEGAL_PA_INFO_REQ = RequestLegalPatientInfo,
        RequestLegalPatientInfoUpdate = RequestLegalPatientInfo
    }
}
