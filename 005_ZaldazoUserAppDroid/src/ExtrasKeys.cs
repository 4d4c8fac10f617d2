namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Names of the Intent extras the doctor profile and product screens pass to each other; the
    /// receiving screens read the same literal names.
    /// </summary>
    public static class ExtrasKeys
    {
        public const string DocId = "DocId";
        public const string DocName = "DocName";
        public const string DocSpecialty = "DocSpecialty";
        public const string DocSpecialtyId = "DocSpecialtyId";
        public const string ProductSellerId = "ProductSellerId";
        public const string ProductId = "ProductId";
        public const string MarketingType = "MarketingType";
        public const string ViewModel = "ViewModel";
    }
}
