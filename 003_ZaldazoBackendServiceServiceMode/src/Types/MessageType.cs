/*
 * Chat message kinds with fixed numbers 1 to 10; an unset value, 0, names no kind.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum MessageType
    {
        Text = 1,
        Photo = 2,
        Video = 3,
        Audio = 4,
        SystemText = 5,
        SystemAction = 6,
        SystemEvent = 7,
        Pdf = 8,
        File = 9,
        VitalSignsTest=10
    }
}
