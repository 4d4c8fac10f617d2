/*
 * DeviceToken is 0, the default; VoIPToken is 1.
 */
namespace Zaldazo.Droid.Core
{
	public enum PushTokenType
	{
		DeviceToken = 0,
		VoIPToken = 1
	}
}
