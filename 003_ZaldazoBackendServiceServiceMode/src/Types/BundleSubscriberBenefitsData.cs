/*
 * Gathers everything a bundle subscriber's benefits view needs into one object. Consult usage
 * comes in two shapes, one keyed to a patient and one to the user, next to savings with currency
 * labels and the sponsoring organization and linked doctor in three languages. The subscription,
 * medical category, insurer, benefit list and next payment date come last.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class BundleSubscriberBenefitsData
    {
        // the "patient" scenario
        public int? PatientId { get; set; }
        public string PatientOfficalIdNumber { get; set; }
        public string PatientName { get; set; }
        /// <summary>
        /// Plain int counters, so an unset count reads 0, while PatientId above is nullable and can
        /// be left null.
        /// </summary>
        public int PatientConsultsMadePerMonth { get; set; }
        // the "user" scenario
        public int UserConsultsMadePerMonth { get; set; }
        public int UsedConsults { get; set; }
        public float TotalSaved { get; set; }
        public string Currency_en { get; set; }
        public string Currency_ar { get; set; }
        // organization sponsor info
        public string OrgNameEn { get; set; }
        public string OrgNameAr { get; set; }
        public string OrgNameTr { get; set; }
        public int? OrgInsuranceProviderId { get; set; }

        // related doctor
        public string LinkedDoctorNameEn { get; set; }
        public string LinkedDoctorNameAr { get; set; }
        public string LinkedDoctorNameTr { get; set; }

        // common info
        public UserBundleBenefitsDto DefaultBundleBenefit { get; set; }
        public UserSubscriptionDto UserSubscription { get; set; }
        public MedicalCategoryDto Medicalcategory { get; set; }
        public InsuranceProviderDto InsuranceProvider { get; set; }
        /// <summary>
        /// The full benefit list; DefaultBundleBenefit is a separate reference and nothing here
        /// ties it to an entry in this list.
        /// </summary>
        public List<UserBundleBenefitsDto> BundleBenefits { get; set; }
        /// <summary>
        /// Nullable, so a subscription with no scheduled payment reads null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? NextPaymentDate { get; set; }
    }
}
