/*
 * New is 0, so an unset EditMode reads as New, not Edit.
 */
namespace Zaldazo.Droid.Core;

public enum EditMode
{
    New = 0,
    Edit = 1
}
