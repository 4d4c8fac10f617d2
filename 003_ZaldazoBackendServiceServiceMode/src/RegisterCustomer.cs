using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Creates a customer account with its sign-in credentials and profile; CustomerRegistration
    /// registers the profile alone.
    /// </summary>
    [Route("/RegisterCustomer/", "POST")]
    public class RegisterCustomer : IReturn<RegisterCustomerResponse>
    {
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public DateTime Birthdate { get; set; }
        public string MobileNumber { get; set; }
        public int LocationCountryId { get; set; }
        public string DeviceToken { get; set; }
    }
}
