/*
 * Two insurance data shapes. One is the outcome of an eligibility check for a user and patient
 * against a provider; the other is the insurance details kept for a patient. The result carries
 * provider code and names in three language variants (_ar, _en, _tr), member and policy identity
 * with dates, and the eligibility flag. It also holds the patient-share and fee figures, each cap
 * paired with a currency id, plus an error message and flag.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class InsuranceEligibilityResultDto
    {
        public int Id { get; set; }
        public int UserAuthId { get; set; }
        public int InsuranceProviderId { get; set; }
        /// <summary>
        /// PatientId and CapturedPatientId are both nullable, so a result can refer to either, both
        /// or neither.
        /// </summary>
        public int? PatientId { get; set; }
        public int? CapturedPatientId { get; set; }
        public string OfficalIdNumber { get; set; }
        public string PatientGender { get; set; }
        public DateTime? PatientDOB { get; set; }
        public bool PatientIsForSomeoneElse { get; set; }
        public string PatientRelationship { get; set; }
        public string FullName { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        public string Code { get; set; }
        public int LegalConsentId { get; set; }

        public string MemberId { get; set; }
        public string MemberClass { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicyHolderName { get; set; }
        public DateTime? PolicyStartDate { get; set; }
        public DateTime? PolicyEndDate { get; set; }
        /// <summary>
        /// isEligible and isError are independent bools that both default to false, so an unfilled
        /// result reads as neither eligible nor in error.
        /// </summary>
        public bool isEligible { get; set; }
        /// <summary>
        /// The share percentage and caps are nullable floats, so an unset figure stays null rather
        /// than 0. The currency id beside each cap names the currency of that amount.
        /// </summary>
        public float? EligibilityPatientSharePercentage { get; set; }
        public float? EligibilityMaxPatientShare { get; set; }
        public int? EligibilityMaxPatientShareCurrencyId { get; set; }
        public float? EligibilityMaxConsultFee { get; set; }
        public int? EligibilityMaxConsultFeeCurrencyId { get; set; }
        public int? DetailedTransactionIdWaseel { get; set; }
        public string InsuranceBenefitsDescriptionText { get; set; }

        public string dedPolyClinic { get; set; }

        public string ErrorMessage { get; set; }
        public bool isError { get; set; }

    }

    /// <summary>
    /// Holds the provider, patient and policy fields of the result above, without the eligibility
    /// figures. It adds a link to the detailed eligibility request and created and modified
    /// timestamps.
    /// </summary>
    public class InsuranceCashMemberPatientInsuranceDetailsDto
    {
        public int Id { get; set; }
        public int UserAuthId { get; set; }
        public int InsuranceProviderId { get; set; }
        public int? PatientId { get; set; }
        public int? CapturedPatientId { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        public string Code { get; set; }
        public string MemberId { get; set; }
        public string MemberClass { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicyHolderName { get; set; }
        public DateTime? PolicyStartDate { get; set; }
        public DateTime? PolicyEndDate { get; set; }
        /// <summary>
        /// Nullable, so a details record need not point at a detailed eligibility request.
        /// </summary>
        public int? DetailedInsuranceEligibilityRequestId { get; set; }
        public DateTime? Modified { get; set; }
        public DateTime? Created { get; set; }
    }
}
