namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Names of the localized strings the doctor profile screen shows; each value is the string
    /// resource name that Globalization.LocalizedString looks up.
    /// </summary>
    public static class StringConstants
    {
        public const string PleaseWait = "PleaseWait";
        public const string Loading = "Loading";
        public const string Error = "Error";
        public const string SubscriptionSuspended = "SubscriptionSuspended";
        public const string CantBenefitFromDiscountedConsults = "CantBenefitFromDiscountedConsults";
        public const string NotAcceptingConsults = "NotAcceptingConsults";
        public const string AddToFav = "AddToFav";
        public const string RemoveFromFav = "RemoveFromFav";
    }
}
