/*
 * Four navigation modes with explicit values 0 to 3; BottomSheet is the default.
 */
namespace Zaldazo.Droid.Core;

public enum WebUrlNavigationMode
{
    BottomSheet = 0,
    FullScreen = 1,
    External = 2,
    Email = 3
}
