/*
 * Request and response contracts for patient records and their vital-signs tests: fetch a
 * patient's test result with demographic details, add a test, add a patient, and fetch a patient.
 * Each route attribute binds its path placeholders, then query or body values, onto request
 * properties by name. Each response that implements IHasResponseStatus carries a ResponseStatus,
 * which ServiceStack fills with error details when the service throws.
 */
using System;
using Zaldazo.Backend.Service.ServiceModel.Shared;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Only PatientId is in the path. It must parse as an int from that segment, or binding fails
    /// before the service runs.
    /// </summary>
    [Route("/Patient/{PatientId}/" ,"GET")]
    public class PatientVitalSignsTestResultRequest : IReturn<PatientVitalSignsTestResultResponse>
    {
        public int PatientId { get; set; }
    }

    public class PatientVitalSignsTestResultResponse : IHasResponseStatus
    {
        public PatientVitalSignsTestDto Result { get; set; }

        //patient information
        public string FullName { get; set; }
        /// <summary>
        /// The nullable fields stay null when the patient record lacks them. Avatar is a plain int,
        /// so it reads 0 when unset.
        /// </summary>
        public DateTime? BirthDate { get; set; }
        public int? IDType { get; set; }
        public string IDNumber { get; set; }
        public string Gender { get; set; }
        public float? WeightInKilograms { get; set; }
        public float? HeightInCM { get; set; }
        public int Avatar { get; set; }        

        public ResponseStatus ResponseStatus { get; set; }
    }


    [Route("/AddPatientTest", "POST")]
    public class AddPatientVitalSignsTestRequest : IReturn<AddPatientVitalSignsTestResponse>
    {
        public PatientVitalSignsTestDto PatientVitalSignsTestDto { get; set;}
    }

    public class AddPatientVitalSignsTestResponse : IHasResponseStatus
    {
        public int PatientId { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// AddPatientRequest derives from AddPatientResponse rather than declaring IReturn, so the
    /// request type itself also carries a ResponseStatus property.
    /// </summary>
    [Route("/AddPatient", "POST")]
    public class AddPatientRequest : AddPatientResponse
    {       
        public string FullName { get; set; }
        /// <summary>
        /// BirthDate arrives here as a long but is returned as DateTime? by the get responses, so
        /// whatever stores it has to convert between the two.
        /// </summary>
        public long BirthDate { get; set; }
        public int IDType { get; set; }
        public string IDNumber { get; set; }
        public string Gender { get; set; }
        public float? WeightInKilograms { get; set; }
        public float? HeightInCM { get; set; }
        /// <summary>
        /// Avatar is an enum on input but an int in the responses; an enum value maps to its
        /// underlying integer.
        /// </summary>
        public EnumExtensions.AvatarImages Avatar { get; set; }
    }

    public class AddPatientResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/GetPatient", "GET")]
    public class GetPatientRequest : IReturn<GetPatientRequestResponse>
    {
        public int PatientId { get; set; }
    }

    public class GetPatientRequestResponse : IHasResponseStatus
    {
        public string FullName { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? IDType { get; set; }
        public string IDNumber { get; set; }
        public string Gender { get; set; }
        public float? WeightInKilograms { get; set; }
        public float? HeightInCM { get; set; }
        public int Avatar { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
