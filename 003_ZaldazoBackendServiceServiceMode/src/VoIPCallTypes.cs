/*
 * Call kinds; ContactCenter is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum VoIPCallTypes
    {
        ContactCenter,
        Peer2Peer
    }
}
