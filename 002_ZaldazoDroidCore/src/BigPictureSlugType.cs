/*
 * Four slug kinds; BigPictureDefault is 0, so it is the default value.
 */
namespace Zaldazo.Droid.Core;

public enum BigPictureSlugType
{
    BigPictureDefault,
    TypeOfCare,
    UserServices,
    InsuranceProvider
}
