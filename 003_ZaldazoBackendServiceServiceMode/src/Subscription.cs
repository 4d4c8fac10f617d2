/*
 * Describes a user's subscription state and the POST /Subscription/Cancel exchange.
 * UserSubscriptionDto is shared: UserPaymentMethodListingResponse,
 * SubscriptionCancellationResponse, VoucherCodeRedemptionResponse and ProductPurchaseResponse all
 * return it. The cancellation request names a user and a subscription. The response reports
 * whether it was cancelled, an SMS contract id, and the subscription state afterwards.
 */
using System;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class UserSubscriptionDto
    {
        public int UserAuthId { get; set; }

        public bool isSubscriber { get; set; }

        public int SubscriptionId { get; set; }

        public string SubscriptionStatus { get; set; }

        /// <summary>
        /// Determines wither the subscription Balance Still Live Based on the Due Dates.
        /// </summary>
        public bool isSubscriptionActive { get; set; }

        public bool CanUseSubscriptionBenefits { get; set; }

        public string PaymentMethod { get; set; }

        /// <summary>
        /// The three billing dates are non-nullable DateTime values, so an unset date arrives as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SubscriptionDate { get; set; }

        public DateTime NextBillingDate { get; set; }

        public DateTime LastBillingDate { get; set; }

        public bool DidConsumeAFreeTrialBefore { get; set; }

        public string Type { get; set; }

        public BundleBenefits BundleBenefits { get; set; }
        public string ErrorMessage { get; set; }

    }

    [Route("/Subscription/Cancel", "POST")]
    public class SubscriptionCancellationRequest : IReturn<SubscriptionCancellationResponse>
    {
        public int UserAuthId { get; set; }
        public int SubscriptionId { get; set; }
    }

    public class SubscriptionCancellationResponse : IHasResponseStatus
    {
        public int SubscriptionId { get; set; }
        public bool SubscriptionCancelled { get; set; }
        public string SMSSubscriptionContractId { get; set; }

        public UserSubscriptionDto LastSubscripitonStatus { get; set; }

        public string ErrorMessage { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
