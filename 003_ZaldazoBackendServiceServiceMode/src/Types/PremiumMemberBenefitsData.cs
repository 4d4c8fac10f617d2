/*
 * A premium member's usage view: monthly consults against the monthly limit, bonus and used
 * consults, total saved with currency labels, the subscription and the next payment date.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class PremiumMemberBenefitsData
    {
        public int UserConsultsMadePerMonth { get; set; }
        public int UserConsultsPerMonthLimit { get; set; }
        public int ConsumedBonusConsult { get; set; }
        public int UsedConsults { get; set; }
        public float TotalSaved { get; set; }
        public string Currency_en { get; set; }
        public string Currency_ar { get; set; }
        public SubscriptionDto PremiumSubscription { get; set; }
        public DateTime? NextPaymentDate { get; set; }

    }
}
