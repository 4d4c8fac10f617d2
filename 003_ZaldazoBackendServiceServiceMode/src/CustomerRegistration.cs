/*
 * Declares the POST contract for customer registration and its response. The response implements
 * IHasResponseStatus, so ServiceStack can fill ResponseStatus with error details when the service
 * throws.
 */
using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/CustomerRegistration/", "POST")]
    public class CustomerRegistration : IReturn<CustomerRegistrationResponse>
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Birthdate is a non-nullable DateTime, so a body that omits it yields DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime Birthdate { get; set; }
        public string Gender { get; set; }
        public string MobileNumber { get; set; }
        public int LocationCountryId { get; set; }
        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public string VoIPDeviceToken { get; set; }
        public string SNSVoIPEndPointArn { get; set; }
    }

    public class CustomerRegistrationResponse : IHasResponseStatus
    {
        public bool Result { get; set; }

        public string CountryName_en { get; set; }

        public string TenantName_en { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
