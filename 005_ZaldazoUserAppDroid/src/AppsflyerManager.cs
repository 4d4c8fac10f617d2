/*
 * Sends the promo code attempt to AppsFlyer. Both overloads take their properties from
 * AnalyticsManager's builder and add Succeeded; on success they also add the total price, but not
 * the discount figures or error text that AnalyticsManager sends. LogEvent converts every value to
 * a Java string, adds the customer id and logs the event, catching any failure.
 */
using System;
using System.Collections.Generic;
using Com.Appsflyer;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Checkout events for AppsFlyer: the same promo code attempt that AnalyticsManager tracks,
    /// logged as an in-app event of the signed-in customer.
    /// </summary>
    public static class AppsflyerManager
    {
        /// <summary>
        /// This name is separate from AnalyticsManager's event name.
        /// </summary>
        public const string PromoCodeApplyAttemptEvent = "promo_code_apply_attempt";

        public static void SendPromoCodeApplyAttemptEvent(ApplyPromoCodeRequest request, ApplyPromoCodeResponse response, ProductInfo productInfo, bool isSubscription,
            bool useCreditCard, bool useCreditCard3DSecurePayment, bool useMadaPayment, bool useApplePayPayment, bool useSMSPayment, bool useZaldazoCredit, bool useQitafPointsPayment, bool isQitafPayWallet)
        {
            var properties = AnalyticsManager.PromoCodeApplyAttemptProperties(request, productInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
            properties["Succeeded"] = true;
            // A null response records the total as 0.
            properties["Total Price"] = response?.TotalPrice ?? 0;
            LogEvent(properties);
        }

        public static void SendPromoCodeApplyAttemptEvent(ApplyPromoCodeRequest request, Exception error, ProductInfo productInfo, bool isSubscription,
            bool useCreditCard, bool useCreditCard3DSecurePayment, bool useMadaPayment, bool useApplePayPayment, bool useSMSPayment, bool useZaldazoCredit, bool useQitafPointsPayment, bool isQitafPayWallet)
        {
            var properties = AnalyticsManager.PromoCodeApplyAttemptProperties(request, productInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
            properties["Succeeded"] = false;
            LogEvent(properties);
        }

        /// <summary>
        /// AppsFlyer takes Java values: each property is sent as its text, and empty ones are left
        /// out. A failure to log is only written to the log.
        /// </summary>
        static void LogEvent(Dictionary<string, object> properties)
        {
            try
            {
                var eventValues = new Dictionary<string, Java.Lang.Object>();
                foreach (var property in properties)
                {
                    // Null values are dropped, so a missing promo code is never sent. The rest
                    // become their ToString text, so booleans go as "True" or "False".
                    if (property.Value != null)
                        eventValues.Add(property.Key, new Java.Lang.String(property.Value.ToString()));
                }
                // Add would throw if the properties already held this key; the shared builder
                // never sets it.
                eventValues.Add("af_customer_user_id", new Java.Lang.String(CurrentUser.UserId.ToString()));
                // The application's global context is used because the class is static and has no
                // activity.
                AppsFlyerLib.Instance.LogEvent(MainApplicationBase.GlobalContext, PromoCodeApplyAttemptEvent, eventValues);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so they never reach the checkout code that called in.
                Logger.LogException(ex);
            }
        }
    }
}
