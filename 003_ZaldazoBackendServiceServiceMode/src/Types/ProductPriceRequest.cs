/*
 * Gathers the inputs for a price lookup: doctor and bundle-benefit data, subscription state and
 * dates, currency, country and tenant ids, and display flags.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ProductPriceRequest
    {
        public DoctorDto doctorDto { get; set; }
        /// <summary>
        /// Defaults to true when not set, unlike the other bool properties here.
        /// </summary>
        public bool UseDoctorDto { get; set; } = true;
        public UserBundleBenefitsDto userBundleBenefitsDto { get; set; }
        public int subscriptionId { get; set; }
        public string SubscriptionStatus { get; set; }
        public DateTime? SuspensionDate { get; set; }
        public DateTime? NextPaymentDate { get; set; }
        public int? BonusConsults { get; set; }
        public int DefaultCurrencyId { get; set; }
        public int LocationCountryId { get; set; }
        public int TenantId { get; set; }
        public bool IsSubscriber { get; set; }
        public bool DisplayFullPriceTitle { get; set; }
    }
}
