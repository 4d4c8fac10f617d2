/*
 * Declares the POST contract for doctor registration and its response. Names come in a default
 * form and an _ar form. The primary specialty is carried both as PrimarySpecialtyId and as
 * PrimarySpecialty text, and the two are not linked by the type.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/DoctorRegistration/", "POST")]
    public class DoctorRegistration : IReturn<DoctorRegistrationResponse>
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public string Gender { get; set; }
        public string MobileNumber { get; set; }
        public string ProfilePic { get; set; }
        public string PrimaryEducation { get; set; }
        /// <summary>
        /// An int, so an omitted id reads 0 rather than null.
        /// </summary>
        public int PrimarySpecialtyId { get; set; }
        public string PrimarySpecialty { get; set; }
        public string MedicalLicenseNumber { get; set; }
        public string LicenseCountryISOCode { get; set; }
        public string NationalityIsoCode { get; set; }
        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public string VoIPDeviceToken { get; set; }
        public string SNSVoIPEndPointArn { get; set; }
    }

    public class DoctorRegistrationResponse : IHasResponseStatus
    {
        /// <summary>
        /// UserId is a string here, while the activation responses in this namespace carry UserId
        /// as an int.
        /// </summary>
        public string UserId { get; set; }
        public bool Result { get; set; }

        public string TenantName_en { get; set; }

        public string CountryName_en { get; set; }
        public string Nationality_en { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
