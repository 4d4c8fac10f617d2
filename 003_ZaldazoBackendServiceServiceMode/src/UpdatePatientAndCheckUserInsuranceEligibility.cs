/*
 * Data carried through an insurance eligibility check. A form-style request names the user,
 * doctor, product, provider and specialty. It then picks a patient from an existing list, or
 * describes someone else by name, id, birth date, gender and relationship, with the lists to
 * choose from and a terms agreement. A narrower request and response check an existing patient of
 * the same user and return an InsuranceEligibilityResultDto with messages. PatientDto is the shape
 * the patient lists hold.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class UserInsuranceEligibilityCheckRequestDto
    {
        public int UserId { get; set; }
        public int DoctorId { get; set; }
        public int ProductId { get; set; }
        public int InsuranceProviderId { get; set; }
        public int SpecialtyId { get; set; }
        public bool IsPrepaidConsult { get; set; }
        //============================
        //free text
        public List<PatientDto> PatientsList { get; set; }
        /// <summary>
        /// SelectedPatientId and isForSomeoneElse are nullable, so each can be true-valued,
        /// false-valued or simply not answered.
        /// </summary>
        public Nullable<int> SelectedPatientId { get; set; }
        public string patientGrp { get; set; }
        //============================

        //========== ISFORSOMEONEELSE
        //SECTION====================
        public Nullable<bool> isForSomeoneElse { get; set; }
        public List<RelationshipDto> SomeoneElseRelationshipList { get; set; }

        public List<OfficialIdTypeDto> PatientOfficialIdTypesList { get; set; }
        /// <summary>
        /// The chosen relationship, id type and gender ids are plain ints that read 0 when nothing
        /// is picked.
        /// </summary>
        public int SomeoneElseRelationshipId { get; set; }
        public string PatientName { get; set; }
        public int PatientOfficialIdTypeId { get; set; }
        public string PatientIdNumber { get; set; }
        public DateTime? PatientDOB { get; set; }

        public List<GenderViewModel> PatientGenderList { get; set; }
        public int PatientGenderId { get; set; }


        //==============
        //Terms and conditions
        public bool AgreeToTerms { get; set; }
        public bool CanExecuteJs { get; set; }
    }



    /// <summary>
    /// Names an existing patient of the user by id, together with the provider to check against.
    /// </summary>
    public class UserInsuranceEligibilityCheckForSameUserRequestDto
    {
        public int UserId { get; set; }
        public int PatientId { get; set; }
        public int InsuranceProviderId { get; set; }
    }

    public class UserInsuranceEligibilityCheckForSameUserResponse
    {
        /// <summary>
        /// Errors starts as an empty list, so the service can append messages and callers can read
        /// Count without a null check.
        /// </summary>
        public UserInsuranceEligibilityCheckForSameUserResponse()
        {
            Errors = new List<string>();
        }
        public bool Result { get; set; }
        public InsuranceEligibilityResultDto InsuranceEligibilityResultDto { get; set; }
        public string successMessage { get; set; }
        public List<string> Errors { get; set; }
    }

    public class PatientDto
    {
        public int Id { get; set; }
        public string OfficalIdNumber { get; set; }
        public int? OfficialIdType { get; set; }
        public DateTime? OfficialIdExpiryDate { get; set; }
        public string FullName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Gender { get; set; }
        public string MobileNumber { get; set; }
        public float? WeightInKilograms { get; set; }
        public int AddedByUserAuthId { get; set; }  //who added this item (which possibly not the user itself) 
        public int OwnerUserAuthId { get; set; }  //Owner of the item (the person it belongs to)
        public int? RelationshipIdToOwnerUserAuthId { get; set; }  //If this is null then the user is not a user, otherwise it is a patient belonging to a user
        /// <summary>
        /// Computed, not stored. With RelationshipIdToOwnerUserAuthId null it returns true; with 3
        /// it returns false. It has no setter, so no input value can set it.
        /// </summary>
        public bool isPatientSameUser { get { return !RelationshipIdToOwnerUserAuthId.HasValue; } }
    }

    public class GenderViewModel
    {
        public int Id { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }

    }

    public class RelationshipDto
    {
        public int Id { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        public bool isSelected { get; set; }
    }

    public class OfficialIdTypeDto
    {
        public int Id { get; set; }
        public string Name_ar { get; set; }
        public string Name_en { get; set; }
        public string Name_tr { get; set; }
        public bool isSelected { get; set; }
    }


    /// <summary>
    /// Pairs the original request with the outcome. CoPayPercentage and MaxContribution are
    /// non-nullable floats, so they read 0 unless set.
    /// </summary>
    public class EligibilityCheckResponseDto
    {
        public UserInsuranceEligibilityCheckRequestDto Request { get; set; }
        public bool isEligible { get; set; }
        public float CoPayPercentage { get; set; }
        public float MaxContribution { get; set; }
    }
}
