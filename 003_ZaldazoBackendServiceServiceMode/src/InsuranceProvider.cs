/*
 * Insurance provider shapes at three sizes. The smallest is an id, code and names. The full
 * provider record adds its consultation products, user and doctor terms documents, eligibility
 * limits, logos and display settings. The last is a wrapper stating whether insurance is accepted,
 * with the list of accepted providers.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class InsuranceProviderBasicInfo
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
    }
    public class InsuranceProvider
    {
        public int Id { get; set; }
        public int CountryId { get; set; }
        /// <summary>
        /// The consultation product id is required, while the prepaid product id is nullable, so a
        /// provider can have no prepaid product.
        /// </summary>
        public int ConsultationProductId { get; set; }
        public int? PrePaidConsultationProductId { get; set; }
        public string Code { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        /// <summary>
        /// Each terms document is a legal doc id, a version and text in three language variants;
        /// only the user terms also carry a document type id.
        /// </summary>
        public int UsersTermsAndConditionsLegalDocId { get; set; }
        public int UsersTC_DocumentTypeId { get; set; }
        public string UsersTC_DocumentVersionNumber { get; set; }
        public string UsersTC_DocumentText_ar { get; set; }
        public string UsersTC_DocumentText_en { get; set; }
        public string UsersTC_DocumentText_tr { get; set; }
        public int DoctorsTermsAndConditionsLegalDocId { get; set; }
        public string DoctorsTC_DocumentVersionNumber { get; set; }
        public string DoctorsTC_DocumentText_ar { get; set; }
        public string DoctorsTC_DocumentText_en { get; set; }
        public string DoctorsTC_DocumentText_tr { get; set; }
        public bool isEnabled { get; set; }
        /// <summary>
        /// Both eligibility limit fields are plain ints, so they read 0 when unset.
        /// </summary>
        public int PatientEligibilityThreshold { get; set; }
        public int PatientEligibilityPerXMonths { get; set; }
        public string Logo { get; set; }
        public string LogoThumbnail { get; set; }
        public DateTime? Created { get; set; }
        public bool isNoInsuranceItem { get; set; }
        public int UIOrder { get; set; }
        public bool NoInsuranceItemText { get; set; }
        public bool PreSelected { get; set; }
        public string InsuranceBenefitsDescriptionText { get; set; }
    }

    /// <summary>
    /// AcceptedInsuranceProviders has no initializer, so it is null unless set, even when
    /// isInsuranceAccepted is true.
    /// </summary>
    public class InsuranceProvidersInfo
    {
        public bool isInsuranceAccepted { get; set; }
        public List<InsuranceProvider> AcceptedInsuranceProviders { get; set; }
    }
}
