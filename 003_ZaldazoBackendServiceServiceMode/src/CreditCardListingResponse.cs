/*
 * Defines two response shapes: one returns a saved card with a message, the other a user's payment
 * methods and subscription plan. Both implement IHasResponseStatus, so ServiceStack can fill
 * ResponseStatus with error details.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class CreditCardListingResponse : IHasResponseStatus
    {
        public CreditCardDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
        public string Message { get; set; }
    }

    public class UserPaymentMethodListingResponse : IHasResponseStatus
    {
        public UserPaymentMethods Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public UserSubscriptionDto SubscriptionPlan { get; set; }
    }
}
