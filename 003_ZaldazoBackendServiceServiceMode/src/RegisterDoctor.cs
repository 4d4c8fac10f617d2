/*
 * A single POST DTO for registering a doctor. It carries names in plain and _ar-suffixed forms,
 * specialty and licence details, push and VoIP device tokens with their endpoint values, and
 * account credentials and login options.
 */
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Requests and Responses
    [Route("/RegisterDoctor/", "POST")]
    public class RegisterDoctor : IReturn<RegisterDoctorResponse>
    {        
        public int Id{ get; set; }        
        public string FirstName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public string Gender { get; set; }
        public string MobileNumber { get; set; }
        public string ProfilePic { get; set; }
        public string PrimaryEducation { get; set; }
        /// <summary>
        /// The specialty is sent twice, as an id and as text.
        /// </summary>
        public int PrimarySpecialtyId { get; set; }
        public string PrimarySpecialty { get; set; }
        public string MedicalLicenseNumber { get; set; }
        public string NationalityIsoCode { get; set; }
        public string LicenseCountryISOCode { get; set; }
        public String DeviceToken { get; set; }
        public String SNSEndPointArn { get; set; }
        public String VoIPDeviceToken { get; set; }
        public String SNSVoIPEndPointArn { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Nullable, so leaving it out can be told apart from an explicit false.
        /// </summary>
        public Boolean? AutoLogin { get; set; }
        public string Continue { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted birth date arrives as DateTime.MinValue.
        /// </summary>
        public DateTime Birthdate { get; set; }
    }
    #endregion
}
