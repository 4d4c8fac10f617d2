/*
 * Declares the POST contract for mobile-number login from a web SDK host app, plus two response
 * shapes that carry organization fields. The request declares no IReturn, so typed clients must
 * name the response type. Because the verb is POST, the mobile number and pin code travel in the
 * body rather than in the URL.
 */
using Zaldazo.Backend.Service.ServiceModel.Shared;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/TryLoginByMobileZaldazoWebSdkHostAppCustomer/", "POST")]
    [RequestThrottle(requestLimit: 200, minutes: 1)]
    public class LoginByMobileZaldazoWebSdkHostAppCustomer
    {
        public string MobileNumber { get; set; }
        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public string VoIPDeviceToken { get; set; }
        public string SNSVoIPEndPointArn { get; set; }
        /// <summary>
        /// OrganizationId is a string in this request and in both responses, unlike the nullable
        /// int used in the activation responses.
        /// </summary>
        public string OrganizationId { get; set; }
        public string PinCode { get; set; }
        public string PinCodeRequestId { get; set; }
    }

    public class RegisterOrLoginZaldazoWebSdkHostAppCustomerResponse : IHasResponseStatus
    {
        public bool Result { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// Typed as object, so the serializer writes whatever runtime value the service assigns,
        /// and clients get no fixed schema for it.
        /// </summary>
        public object UserSessionResponse { get; set; }

        public string CountryName_en { get; set; }

        public string TenantName_en { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName_en { get; set; }
        public string OrganizationType { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Has the same fields as the response above, minus UserSessionResponse.
    /// </summary>
    public class RegisterCustomerResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string UserId { get; set; }

        public string CountryName_en { get; set; }

        public string TenantName_en { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName_en { get; set; }
        public string OrganizationType { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
