namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Values are implicit by position, so add new members only at the end.
    /// </summary>
    public enum DiscountType
    {
        Default,
        Promotion,
        InsuranceCoPayPatientShare,
        InsuranceCoPayPatientMaxShare,
        ExternalPaymentGatewayDiscount //Before discount, we applied a remainder to 0 or 5, and we added it to promotion discount.
            //now a shadow item/discount will be created, so we can capture the discount itself
            //this is another case for discounting the difference between original amount and dicscoutned amounts due to 0/5 remainder
    }
}
