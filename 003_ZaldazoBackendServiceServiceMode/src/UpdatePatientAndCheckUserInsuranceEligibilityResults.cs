/*
 * Patient selection for a consultation. The request mirrors the patient part of the eligibility
 * check request but is tied to a ConsultationId instead of doctor, product and provider. The
 * result names the chosen PatientId and CapturedPatientId, or an error.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class PatientSelectorRequestDto
    {
        public int UserId { get; set; }
        public int ConsultationId { get; set; }
        public List<PatientDto> PatientsList { get; set; }
        public int? SelectedPatientId { get; set; }
        public string patientGrp { get; set; }
        public bool? isForSomeoneElse { get; set; }
        public List<RelationshipDto> SomeoneElseRelationshipList { get; set; }
        public List<OfficialIdTypeDto> PatientOfficialIdTypesList { get; set; }
        public int SomeoneElseRelationshipId { get; set; }
        public string PatientName { get; set; }
        public int PatientOfficialIdTypeId { get; set; }
        public string PatientIdNumber { get; set; }
        public DateTime? PatientDOB { get; set; }
        public List<GenderViewModel> PatientGenderList { get; set; }
        public int PatientGenderId { get; set; }
        public bool AgreeToTerms { get; set; }
        public bool CanExecuteJs { get; set; }
    }

    /// <summary>
    /// PatientId and CapturedPatientId are plain ints here, so an unset one reads 0 rather than
    /// null as in InsuranceEligibilityResultDto.
    /// </summary>
    public class ConsultationPatientSelectorResultDto
    {
        public int UserId { get; set; }
        public int ConsultationId { get; set; }
        public int PatientId { get; set; }
        public int CapturedPatientId { get; set; }
        public string ErrorMessage { get; set; }
        public bool isError { get; set; }
    }
}
