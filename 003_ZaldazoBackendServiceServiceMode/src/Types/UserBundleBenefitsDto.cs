using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// The bundle benefits a user holds: the bundle, the voucher that granted it, and the quota of
    /// consultations it gives and has used.
    /// </summary>
    public class UserBundleBenefitsDto
    {
        public string BundleName { get; set; }
        public string BundleDescription { get; set; }
        public string BundleCode { get; set; }
        public string CorporateName { get; set; }

        public string VoucherCode { get; set; }
        public DateTime VoucherCreated { get; set; }
        /// <summary>
        /// Null until the voucher is redeemed.
        /// </summary>
        public DateTime? VoucherRedemptionDate { get; set; }
        public bool MustLinkToDoctor { get; set; }

        public DateTime? BundleBenefitsStartDate { get; set; }
        public DateTime? ConsultDiscountValidToDate { get; set; }
        public DateTime? Modified { get; set; }
        public int? TotalSubscriptionsInDays { get; set; }
        public float? SubscriptionConsultDiscount { get; set; }
        public int? MedicalCategoryId { get; set; }

        /// <summary>
        /// 1 for consultations, 2 for sessions, as in the bundle's ConsultationType.
        /// </summary>
        public int ConsultationType { get; set; }
        public int? ConsultationQuota { get; set; }
        public int? ConsumedConsultations { get; set; }
        public int? ConsumedDiscountedConsultations { get; set; }
    }
}
