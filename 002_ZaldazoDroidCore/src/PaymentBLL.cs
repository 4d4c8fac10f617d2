/*
 * Wraps the payment backend's typed ServiceStack requests for an Android app and builds in-app web
 * URLs for bundles and wellness programs. A static constructor sets the global JSON date rules and
 * creates one shared JsonHttpClient. A per-request filter on that client stamps client-identity,
 * location, language and cookie headers on every call. Most call methods first run SignRequest,
 * which puts an X-RequestSignature header on the same shared client, and then send the request.
 * The overloads differ only in their request and response types.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Diagnostics;
using System.Threading.Tasks;

using Xamarin.Android.Net;

using ServiceStack;
using ServiceStack.Text;
using ServiceStack.Web;

using Zaldazo.Mobile.Foundation;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
 
namespace Zaldazo.Droid.Core
{
	/// <summary>
	/// Field initializers run before the static constructor body, so HostUri is already resolved
	/// when the client is created from it.
	/// </summary>
	public static class PaymentBLL
	{
        /// <summary>
        /// The environment variable wins when set; otherwise the fixed default base address is
        /// used.
        /// </summary>
        public static string HostUri = System.Environment.GetEnvironmentVariable("ZALDAZO_PAYMENT_URL") ?? "https://payment.zaldazo.example/api";
        public static string HostDomain = "payment.zaldazo.example";
        public static string PaymentProcessorUrl = "https://payment.zaldazo.example/PaymentProcessor";
        public static string InsuranceEligibilityCheckUrl = "https://payment.zaldazo.example/InsuranceEligibility";
        public static string PatientSelectorForm = "https://payment.zaldazo.example/ConsultationPatientSelector";
        public static string BundleBrowserUrl = "https://zaldazo.example/{0}/bundles?inapp=true";
        public static string SingleBundleUrl = "https://zaldazo-sa.example/{0}/bundles/{1}";
        public static string SingleWellnessProgramUrl = "https://zaldazo-sa.example/{0}/wellness/{1}";
        /// <summary>
        /// Read only once, in the static constructor, so later changes do not reach the client's
        /// timeout.
        /// </summary>
        public static double DefaultTimeOutSeconds = 100;
        /// <summary>
        /// Shared by every call in the process; the signature header set on it applies to whatever
        /// request is sent next.
        /// </summary>
        public static JsonHttpClient ServiceClient
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Runs once, before the first use of any static member, and configures process-wide state
        /// that every later request depends on.
        /// </summary>
        static PaymentBLL()
		{
			//Force EN locale for arabic and any other languages unspecified Doubles values as it brokes the generated URL
			ThreadingHelper.ForceEnLocaleOnRunningThread();

			//Note that Android default date serialization and deserialization changed to be 
			//  consistent with iOS and the rest of the server date handling
			ServiceStack.Text.JsConfig.DateHandler = ServiceStack.Text.DateHandler.ISO8601;
			// These JsConfig settings are global to ServiceStack.Text, so they also change how any
			// other code in the process serializes dates.
			ServiceStack.Text.JsConfig.AlwaysUseUtc = true;
			ServiceStack.Text.JsConfig.AssumeUtc = true;

			// Built from HostUri as it stands at this moment; reassigning HostUri later changes
			// the URL that gets signed but not the address the client sends to.
			ServiceClient = new JsonHttpClient (HostUri);
			// Uses the Android native HTTP stack instead of the default managed handler.
			ServiceClient.HttpMessageHandler = new Xamarin.Android.Net.AndroidClientHandler ();

			//Set the X-ClientId == App's Package name
			var appID = string.Empty;
			// With a context, the package name picks the client ID; an unmatched package leaves
			// appID as the empty string.
			if (MainApplicationBase.context != null)
			{
				var packageName = MainApplicationBase.context.PackageName;
				if (packageName == "com.cyrovo.zaldazo.userapp.droid")
				{
					appID = "Zaldazo.UserApp.Droid";
				}
				else if (packageName == "com.cyrovo.zaldazo.doctorapp.droid")
				{
					appID = "Zaldazo.DoctorApp.Droid";
				}
			}
			else
			{
				//This is meant for local production debugging where the 'Application.Context' is null or not initialized
				var method = new StackTrace().GetFrame(1).GetMethod();
				appID = method.ReflectedType.ToString();

				// A type name that matches neither app keeps the full type name as the client ID.
				if (appID.Contains("Zaldazo.UserApp.Droid"))
				{
					appID = "Zaldazo.UserApp.Droid";
				}
				else if (appID.Contains("Zaldazo.DoctorApp.Droid"))
				{
					appID = "Zaldazo.DoctorApp.Droid";
				}
			}

			//Moved down here because we need the above to be initialized first
			var appVersion = AppPreferencesHelper.Get("X-ClientVersion");
			//Add ApiKey shared header: allows us to throttle API usage by third parties
			ServiceClient.RequestFilter = req =>
			{
				//Added these three headers here instead of the DroidClientsBase() because
				//we want to avoid double-setting the header which could assign more than 1 value
				req.Headers.Add("X-ApiKey", ("YOUR_API_KEY")/*reusing the UserApp key*/);
				// appID and appVersion are captured once, here, so every request carries the
				// values that were current when the class was initialized.
				req.Headers.Add("X-ClientId", appID);
				req.Headers.Add("X-ClientVersion", appVersion);

				//Used to avoid overriding it up in the DroidClientBase() code
				req.Headers.Remove("Accept-Language");
				// Headers.Add appends, so each header is removed before it is added again; without
				// this a header set earlier could end up with two values.
				req.Headers.Remove("X-LocationCountry");
				req.Headers.Remove("X-LocationCity");
				req.Headers.Remove("X-LocationLongitude");
				req.Headers.Remove("X-LocationLatitude");
                req.Headers.Remove("Cookie");

				try
				{
					//Add X-Location headers
					req.Headers.Add("X-LocationLongitude", AppPreferencesHelper.Get("Longitude"));
					// If any preference read throws, the location headers after it are skipped,
					// but the language and cookie headers below are still added.
					req.Headers.Add("X-LocationLatitude", AppPreferencesHelper.Get("Latitude"));
					req.Headers.Add("X-LocationCountry", AppPreferencesHelper.Get("LocationCountryISOCode"));
					req.Headers.Add("X-LocationCity", AppPreferencesHelper.Get("LocationCity"));
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}

				//Setting Accept-Language to our preferred language will allow us to serve language-sensitive
				//data and messages from the client app itself.
				req.Headers.Add("Accept-Language", Java.Util.Locale.Default.Language);

                //Attach cookie session ID so we can ensure changes are not needed in website after transferring to community care
                req.Headers.Add("Cookie", AppPreferencesHelper.Get("CookiesValue"));
			};

            // Applies to the HttpClient behind the shared JsonHttpClient, so every call times out
            // after 100 seconds unless the value was changed before initialization.
            ServiceClient.GetHttpClient().Timeout = TimeSpan.FromSeconds(DefaultTimeOutSeconds);
        }
        /// <summary>
        /// Signs the absolute URL, HostUri plus the relative route, together with the request's
        /// fields. If signing throws, the error is logged and the request still goes out, carrying
        /// whatever signature header was already on the client.
        /// </summary>
        public static void SignRequest(string relativeUrl, Dictionary<string, string> requestParameters)
        {
            try
            {
                var signatureValidator = new RequestSignatureValidator(Constants.HttpRequestSigningSecret);
                var validationSignature = signatureValidator.GetValidationSignature(HostUri + relativeUrl,
                                                                     requestParameters);
                // Remove before Add keeps a single signature value on the shared header
                // collection.
                ServiceClient.Headers.Remove("X-RequestSignature");
                ServiceClient.Headers.Add("X-RequestSignature", validationSignature);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        public static async Task<ProductInfoResponse> GetProductInfo(ProductInfoRequest request)
        {
            // GET calls sign the GET form of the route and POST calls sign the POST form, so the
            // signed URL matches the verb that is actually used.
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }
		/// <summary>
		/// Builds the request from separate arguments instead of taking a prepared DTO.
		/// </summary>
		public static async Task<FeaturePricingResponse> GetFeaturePricing(MarketingTypeEnum marketingType, int productSellerId, int buyerUserAuthId)
        {
			var request = new FeaturePricingRequest ();
			request.MarketingType = marketingType;
			request.ProductSellerId = productSellerId;
			request.BuyerUserAuthId = buyerUserAuthId;

			SignRequest(request.ToGetUrl(), request.ToStringDictionary());

			return await ServiceClient.GetAsync(request);
        }
        public static async Task<ProductPurchaseResponse> PurshaseProduct(ProductPurchaseRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<ProductPurchaseResponse>(request);
        }
        public static async Task<ApplyPromoCodeResponse> ApplyPromoCode(ApplyPromoCodeRequest request)
        {
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }
        public static async Task<UserPaymentMethodListingResponse> GetUserPaymentMethods(CreditCardListingRequest request)
        {
            // No SignRequest call here, so this call does not compute a fresh signature before it
            // is sent.
            return await ServiceClient.GetAsync<UserPaymentMethodListingResponse>(request);
        }
        public static async Task<TransactionHistoryResponse> GetUserTransactionHistory(TransactionHistoryRequest request)
        {
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }
        public static async Task<DeleteCreditCardResponse> DeleteUserCreditCard(DeleteCreditCardRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<DeleteCreditCardResponse>(request);
        }
        public static async Task<DirectSMSPaymentInitResponse> InitializeDirectBilling(DirectSMSPaymentInitRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }    
        public static async Task<SMSPaymentSubscriptionInitResponse> InitializeSubscriptionContract(SMSPaymentSubscriptionInitRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }
        public static async Task<ResendVerificationPinResponse> ReSendSMSPinCode(ResendVerificationPinRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<ResendVerificationPinResponse>(request);
        }
        public async static Task<SubscriptionCancellationResponse> CancelSubscription(SubscriptionCancellationRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }
        public static async Task<VoucherCodeRedemptionResponse> RedeemVoucherCode(VoucherCodeRedemptionRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<VoucherCodeRedemptionResponse>(request);
        }
        public async static Task<WireTransferSenderInfoSaveResponse> SendWireTransferInfo(WireTransferSenderInfoSaveRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }
        public async static Task<GetBundleUrlResponse> GetBundleUrlAsync(GetBundleUrlRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        /// <summary>
        /// This method is not async and returns the client's task directly. Exceptions from
        /// SignRequest are already logged inside it, and errors from the send surface only when the
        /// caller awaits.
        /// </summary>
        public static  Task<ZainSMSDirectPaymentInitResponse> InitializeDirectBilling(ZainSMSDirectPaymentInitRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return ServiceClient.PostAsync(request);
        }

        public static async Task<ZainSMSPaymentSubscriptionInitWithPinResponse> InitializeSubscriptionContract(ZainSMSPaymentSubscriptionInitWithPinRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<ZainSMSPaymentSubscriptionInitWithPinResponse>(request);
        }

        public static string GetWellnessProgramUrl(string bundleCode)
        {
            try
            {
                return string.Format(SingleWellnessProgramUrl, Globalization.ActiveLocaleId, bundleCode);
            }

            catch (Exception exception)
            {
                Logger.LogException(exception);
                return null;
            }
        }

        /// <summary>
        /// Uses the same {0} locale and {1} code scheme as GetWellnessProgramUrl, with the bundles
        /// path, and also returns null after logging a formatting failure.
        /// </summary>
        public static string GetBundleUrl(string bundleCode)
        {
            try
            {
                return string.Format(SingleBundleUrl, Globalization.ActiveLocaleId, bundleCode);
            }

            catch (Exception exception)
            {
                Logger.LogException(exception);
                return null;
            }
        }

        /// <summary>
        /// Like the other non-async overload, this one passes the client's task straight through
        /// after signing.
        /// </summary>
        public static Task<QitafPointsInitResponse> InitializeDirectBilling(QitafPointsInitRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return ServiceClient.PostAsync(request);
        }
    }
}
