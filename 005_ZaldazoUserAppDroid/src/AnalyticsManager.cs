/*
 * Sends the analytics event for a promo code attempt. Both overloads of
 * SendPromoCodeApplyAttemptEvent start from the property set built by
 * PromoCodeApplyAttemptProperties and add "Succeeded". The success overload then adds the price
 * figures from the server's response, and the failure overload adds the error text. Both track
 * under the same event name. AppsflyerManager calls the same builder, so a change to its keys
 * reaches both services.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Checkout events for the app's analytics (Analytics.Track): one event a promo code attempt,
    /// whether the server accepted the code or refused it.
    /// </summary>
    public static class AnalyticsManager
    {
        /// <summary>
        /// Both overloads send this one name; the Succeeded property tells an accepted code from a
        /// refused one.
        /// </summary>
        public const string PromoCodeApplyAttemptEvent = "Attempted Promo Code";

        public static void SendPromoCodeApplyAttemptEvent(ApplyPromoCodeRequest request, ApplyPromoCodeResponse response, ProductInfo productInfo, bool isSubscription,
            bool useCreditCard, bool useCreditCard3DSecurePayment, bool useMadaPayment, bool useApplePayPayment, bool useSMSPayment, bool useZaldazoCredit, bool useQitafPointsPayment, bool isQitafPayWallet)
        {
            var properties = PromoCodeApplyAttemptProperties(request, productInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
            properties["Succeeded"] = true;
            // With a null response, all three figures are recorded as 0 while Succeeded stays
            // true.
            properties["Discount Amount"] = response?.DiscountAmount ?? 0;
            properties["Discount Percentage"] = response?.DiscountPercentage ?? 0;
            properties["Total Price"] = response?.TotalPrice ?? 0;
            Analytics.Track(PromoCodeApplyAttemptEvent, properties);
        }

        public static void SendPromoCodeApplyAttemptEvent(ApplyPromoCodeRequest request, Exception error, ProductInfo productInfo, bool isSubscription,
            bool useCreditCard, bool useCreditCard3DSecurePayment, bool useMadaPayment, bool useApplePayPayment, bool useSMSPayment, bool useZaldazoCredit, bool useQitafPointsPayment, bool isQitafPayWallet)
        {
            var properties = PromoCodeApplyAttemptProperties(request, productInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
            properties["Succeeded"] = false;
            // A WebServiceException contributes the server's ErrorMessage; any other exception, or
            // one with no ErrorMessage, contributes its Message, and a null error gives null.
            properties["Error"] = (error as WebServiceException)?.ErrorMessage ?? error?.Message;
            Analytics.Track(PromoCodeApplyAttemptEvent, properties);
        }

        /// <summary>
        /// The properties both analytics services send for a promo code attempt. The payment method
        /// is the first selected one, in the order the checkout screen names them.
        /// </summary>
        internal static Dictionary<string, object> PromoCodeApplyAttemptProperties(ApplyPromoCodeRequest request, ProductInfo productInfo, bool isSubscription,
            bool useCreditCard, bool useCreditCard3DSecurePayment, bool useMadaPayment, bool useApplePayPayment, bool useSMSPayment, bool useZaldazoCredit, bool useQitafPointsPayment, bool isQitafPayWallet)
        {
            // Only one method is reported, and the first true flag in this chain wins. For
            // example, if both Zaldazo credit and credit card are set, the result is "Zaldazo
            // Credits". isQitafPayWallet plays no part in the choice and is sent as its own
            // property.
            string paymentMethod = useZaldazoCredit ? "Zaldazo Credits"
                : useCreditCard ? "Credit Card"
                : useCreditCard3DSecurePayment ? "Credit Card 3DSecure"
                : useMadaPayment ? "Mada Card"
                : useSMSPayment ? "SMS Payment"
                : useApplePayPayment ? "Apple Pay"
                : useQitafPointsPayment ? "Qitaf Points"
                : "None";

            return new Dictionary<string, object>
            {
                { "Promo Code", request?.PromoCode },
                { "Product Id", productInfo?.ProductId ?? request?.ProductId },
                { "Product Type", productInfo?.ProductType.ToString() },
                { "Product Price", productInfo?.ProductPrice },
                { "Seller Id", request?.SellerUserAuthId },
                { "Is Subscription", isSubscription },
                { "Payment Method", paymentMethod },
                { "Qitaf Pay Wallet", isQitafPayWallet }
            };
        }
    }
}
