/*
 * Card text colors 0 to 11; Grey aliases Gray (0), so either spelling parses to the same value.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum CardTextColor
    {
        Gray,
        Blue,
        DarkBlue,
        Red,
        Green,
        Orange,
        White,
        None,
        FourthText,
        ContrastColor,
        PrimaryColor,
        SecondaryColor,
        Grey = Gray
    }
}
