/*
 * Card background colors 0 to 12 with no aliases; None is 8 here but 7 in CardTextColor.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum CardBackgroundColor
    {
        GradientGrey,
        GradientRed,
        GradientBlue,
        LightBlue,
        LightRed,
        DarkBlue,
        White,
        Green,
        None,
        Red,
        Blue,
        Grey,
        Background
    }
}
