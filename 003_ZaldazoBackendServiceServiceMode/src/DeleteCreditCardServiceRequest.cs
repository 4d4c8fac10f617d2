/*
 * Asks to remove one saved card, named by CardId and owner UserId, through POST /CreditCards/. The
 * response reports a success flag, a message, and ServiceStack error details.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/CreditCards/", "POST")]
    public class DeleteCreditCardRequest : IReturn<DeleteCreditCardResponse>
    {
        public int CardId { get; set; }

        public int UserId { get; set; }

        public Dictionary<string, string> Meta { get; set; }
    }

    public class DeleteCreditCardResponse : IHasResponseStatus
    {
        public string Message { get; set; }


        public bool Result { get; set; }


        public ResponseStatus ResponseStatus { get; set; }
    }
}
