/*
 * TextMessage is an alias of Text at value 1, so the two cannot be separate cases in one switch.
 */
namespace Zaldazo.Droid.Core;

public enum MessageType
{
    Text = 1,
    TextMessage = Text,
    Photo = 2,
    Video = 3,
    Audio = 4,
    SystemText = 5,
    SystemAction = 6,
    SystemEvent = 7,
    Pdf = 8,
    File = 9
}
