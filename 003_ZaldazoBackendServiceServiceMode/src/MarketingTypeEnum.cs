/*
 * Marketing entry types take implicit values 0 to 17, followed by seven aliases that reuse
 * existing numbers. For example, DoctorConsultation and RequestedFollowup both equal
 * FullConsultation (12), and Renew equals UpgradeMembershipViaPrimaryCta (7).
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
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
        DoctorBrowserSegue,
        NewFollowUp,
        Specialized,
        Comparison,
        /// <summary>
        /// ExistingOrder is 17. A new member without an explicit value placed after Renew would get
        /// 8 and collide with FreeConsultation, so add new members before the aliases. Aliased
        /// values may print under either name.
        /// </summary>
        ExistingOrder,
        // Names the app's callers pass for a type the screens read under another name.
        DoctorConsultation = FullConsultation,
        RequestedFollowup = FullConsultation,
        Standard = Instant,
        ProductFeatures = Instant,
        Subscription = UpgradeMembershipViaPrimaryCta,
        Settings = UpgradeMembershipViaPrimaryCta,
        Renew = UpgradeMembershipViaPrimaryCta
    }
}
