/*
 * Values start at 1, so default(MenuType), which is 0, matches no member.
 */
namespace Zaldazo.Droid.Core;

public enum MenuType
{
    Save = 1,
    Copy = 2,
    Forward = 3,
}
