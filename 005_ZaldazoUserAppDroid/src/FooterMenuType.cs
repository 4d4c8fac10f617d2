namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Id of a footer cell of the home feed (BrowserNavigator.NavigateToZaldazoFooterServices):
    /// Payment opens the wire transfer details, Generic the membership options.
    /// </summary>
    public enum FooterMenuType
    {
        Payment = 1,
        Generic = 2
    }
}
