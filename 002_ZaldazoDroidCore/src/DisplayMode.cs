/*
 * Two modes with implicit values; default(DisplayMode) is View, value 0.
 */
namespace Zaldazo.Droid.Core;

public enum DisplayMode
{
    View,
    Edit,
}
