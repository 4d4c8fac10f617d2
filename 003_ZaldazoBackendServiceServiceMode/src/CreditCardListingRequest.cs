/*
 * Requests a user's saved cards via GET /CreditCards/; IReturn ties it to
 * CreditCardListingResponse for typed ServiceStack clients.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/CreditCards/", "GET")]
    public class CreditCardListingRequest : IReturn<CreditCardListingResponse>
    {
        public int UserId { get; set; }

        public Dictionary<string, string> Meta { get; set; }
    }
}
