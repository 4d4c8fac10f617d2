using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// The bundle benefits a subscription gives; the client keeps them on the current user.
    /// </summary>
    public class BundleBenefits
    {
        public string BundleCode { get; set; }
        public DateTime? BundleBenefitsStartDate { get; set; }
        public DateTime? LastActivityDate { get; set; }
        public int? TotalSubscriptionInDays { get; set; }
        public bool? HasBundleSubscriptionBenefits { get; set; }
        public bool? HasNonSubscriptionBenefits { get; set; }
        public string ConsultationType { get; set; }
    }
}
