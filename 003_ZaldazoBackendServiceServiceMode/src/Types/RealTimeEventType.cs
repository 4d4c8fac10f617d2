/*
 * Real-time event kinds; ConsultAssignedToWorker is 0, the unset value.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum RealTimeEventType
    {
        ConsultAssignedToWorker,
        ConsultStateChanged,
        ConsultMsgReceived
    }
}
