namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Id of an in-app consultation cell of the home feed (BrowserNavigator.NavigateToUserProfileScreen):
    /// Profile switches to the account tab, Instant opens the instant consultation, Specialized
    /// the specialized one.
    /// </summary>
    public enum PageType
    {
        Profile = 1,
        Instant = 2,
        Specialized = 3
    }
}
