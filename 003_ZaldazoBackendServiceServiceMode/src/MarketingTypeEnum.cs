namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Values are implicit, so reordering changes their stored numbers.
    /// </summary>
    public enum MarketingTypeEnum
    {
        InstantConsultation,
        GenericSpecializedConsultation,
        SpecificSpecializedConsultation,
        MembershipBenefits,
        FollowUpConsultation,
        Bundles,
        TabbyPromo,
        UpgradeMembershipViaPrimaryCta,
        FreeConsultation,
        BrowseDoctors,
        SpecializedConsultation,
        Instant,
        FullConsultation,
        Subscription,
        DoctorBrowserSegue,
        NewFollowUp,
        Standard,
        ProductFeatures,
        Settings,
        RequestedFollowup,
        DoctorConsultation,
        Specialized,
        Renew,
        Comparison,
        ExistingOrder
    }
}
