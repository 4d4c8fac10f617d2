/*
 * Product kinds numbered 0 to 11; FollowUpConsultation (2), Followup (4) and FollowUp (6) are
 * distinct values, not aliases.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ProductTypes
    {
        FullConsultation,
        ExtendedConsultation,
        FollowUpConsultation,
        Subscription,
        Followup,
        Consultation,
        FollowUp,
        FirstTimeConsult,
        Bundle,
        BundleSubscription,
        SubscriptionSlot,
        WalkInClinic
    }
}
