/*
 * Opens the app's payment-related web pages in WebViewActivity: checkout, add card, insurance
 * eligibility, patient selection, wire transfer, balance recharge and credit top-up. Each method
 * builds a target URL and packs it into an Intent with a title and behaviour flags. It then starts
 * the activity and records an analytics event. The checkout, add-card, eligibility and
 * patient-selector URLs are signed by GetSignedUrlToken, and three pages open for result with a
 * request code from the static fields. The three payment-method pages choose a locale-specific URL
 * and are not signed, and any exception ends in a localized error alert.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    public static class PaymentsHelper
    {
        /// <summary>
        /// These request codes are passed to StartActivityForResult, and the owner activity's
        /// result callback compares against them to tell which page closed. The three must differ
        /// from each other and from any other codes that activity uses.
        /// </summary>
        public static int AsyncPaymentModalDismissRequestCode = 8814;
        public static int InsuranceEligibilityModalDismissRequestCode = 234;
        public static int PatientselectorModalDismissRequestCode = 4564;

        /// <summary>
        /// Signs a URL with a RequestSignatureValidator built on the app's request-signing secret
        /// constant. Every caller here passes null parameters and the finished URL with its query,
        /// so the signature covers exactly that string. On any exception the error is logged and
        /// the empty string is returned, so the page still opens with an empty RequestSignature.
        /// </summary>
        public static string GetSignedUrlToken(string url, Dictionary<string, string> requestParameters)
        {
            string signature = "";
            try
            {
                var requestValidator = new RequestSignatureValidator(Zaldazo.Mobile.Foundation.Constants.HttpRequestSigningSecret);

                signature = requestValidator.GetValidationSignature(url, requestParameters);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            return signature;
        }

        /// <summary>
        /// Opens the checkout page for result under AsyncPaymentModalDismissRequestCode; a null
        /// ownerActivity makes the call do nothing. The request is serialized whole into the query
        /// string and the signature is computed over that finished URL, so any change to the URL
        /// has to happen before signing.
        /// </summary>
        public static void ShowAsyncPaymentProcessorWebPage(Activity ownerActivity, ProductPurchaseRequest request, string windowTitle, Dictionary<string, object> analyticsProps, string JsScriptToExecute)
        {
            try
            {
                if (ownerActivity != null)
                {
                    Intent intent = new Intent(ownerActivity, typeof(WebViewActivity));

                    // Copies the eligibility result's Id and isEligible into flat fields on the
                    // request and clears the nested object, so only the flat fields go into the
                    // serialized query. This changes the caller's request: afterwards its
                    // InsuranceEligibiltyRequest is null.
                    if (request.InsuranceEligibiltyRequest != null)
                    {
                        request.InsuranceEligibilityResultDtoId = request.InsuranceEligibiltyRequest.Id;
                        request.InsuranceEligibilityResultDtoisEligible = request.InsuranceEligibiltyRequest.isEligible;
                        request.InsuranceEligibiltyRequest = null;
                    }

                    string paymentDataQueryString = QueryStringSerializer.SerializeToString(request);
                    string paymentUrl = PaymentBLL.PaymentProcessorUrl + "?" + paymentDataQueryString;

                    string signature = GetSignedUrlToken(paymentUrl, null);

                    intent.PutExtra("Url", paymentUrl);
                    intent.PutExtra("Title", windowTitle);
                    intent.PutExtra("DisablePullToRefresh", true);
                    intent.PutExtra("ShowProgressHudWhileLoadingResources", true);
                    intent.PutExtra("RequestSignature", signature);
                    intent.PutExtra("JsScriptToExecute", JsScriptToExecute);

                    ownerActivity.StartActivityForResult(intent, AsyncPaymentModalDismissRequestCode);

                    // Sent only after the launch call returns; if any earlier step throws, no
                    // event is recorded and the alert below is shown instead.
                    Analytics.Track("Viewed Async Checkout Payment Page", analyticsProps);
                }
            }
            catch (Exception ex)
            {
                // Logger.HandleExceptionAndGetErrorMsg supplies the message shown under the
                // localized Error title.
                DialogHelper.ShowErrorAlert(ownerActivity, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Opens the add-card page with plain StartActivity, so no result comes back to the caller.
        /// Unlike checkout, the request is serialized as given without flattening its eligibility
        /// object, and no JavaScript extra is passed.
        /// </summary>
        public static void ShowAddCreditCardModal(Context context, ProductPurchaseRequest request)
        {
            try
            {
                if (context != null)
                {
                    Intent intent = new Intent(context, typeof(WebViewActivity));

                    string paymentDataQueryString = QueryStringSerializer.SerializeToString(request);
                    string paymentUrl = PaymentBLL.PaymentProcessorUrl + "?" + paymentDataQueryString;

                    string signature = GetSignedUrlToken(paymentUrl, null);

                    intent.PutExtra("Url", paymentUrl);
                    intent.PutExtra("Title", Globalization.LocalizedString("AddCreditCardModalNavTitle"));
                    intent.PutExtra("DisablePullToRefresh", true);
                    intent.PutExtra("RequestSignature", signature);
                    intent.PutExtra("ShowProgressHudWhileLoadingResources", true);

                    context.StartActivity(intent);

                    Analytics.Track("Viewed Add Credit Card");
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Opens the insurance eligibility form for result under
        /// InsuranceEligibilityModalDismissRequestCode, using the user id read through
        /// AppPreferencesHelper under "UserId".
        /// </summary>
        public static void ShowInsuranceEligibilityCheckWebPage(Activity ownerActivity, int docId, int productId, int docSpecialtyId, int insuranceProviderId, string JsScriptToExecute, bool IsPrepaidConsult)
        {
            try
            {
                if (ownerActivity != null)
                {
                    var userId = AppPreferencesHelper.GetInt("UserId");

                    var payloadStr = string.Empty;
                    // The query is built by hand and already starts with "?", so it is appended
                    // straight to the base URL. Prepaid consults drop SpecialtyId and add
                    // IsPrepaidConsult. For example, user 12, doctor 5, product 3 and provider 7
                    // give
                    // ?UserId=12&DoctorId=5&ProductId=3&InsuranceProviderId=7&IsPrepaidConsult=True
                    // when prepaid. With specialty 9 and not prepaid they give
                    // ?UserId=12&DoctorId=5&ProductId=3&SpecialtyId=9&InsuranceProviderId=7. Only
                    // integers and a bool are inserted, so nothing needs escaping.
                    if (IsPrepaidConsult)
                    {
                        payloadStr = string.Format("?UserId={0}&DoctorId={1}&ProductId={2}&InsuranceProviderId={3}&IsPrepaidConsult={4}", userId, docId, productId, insuranceProviderId, IsPrepaidConsult);
                    }
                    else
                    {
                        payloadStr = string.Format("?UserId={0}&DoctorId={1}&ProductId={2}&SpecialtyId={3}&InsuranceProviderId={4}", userId, docId, productId, docSpecialtyId, insuranceProviderId);
                    }

                    string paymentUrl = PaymentBLL.InsuranceEligibilityCheckUrl + payloadStr;

                    var data = new UserInsuranceEligibilityCheckRequestDto
                    {
                        UserId = userId,
                        DoctorId = docId,
                        ProductId = productId,
                        InsuranceProviderId = insuranceProviderId,
                        SpecialtyId = docSpecialtyId,
                        IsPrepaidConsult = IsPrepaidConsult
                    };

                    string signature = GetSignedUrlToken(paymentUrl, null);

                    Intent intent = new Intent(ownerActivity, typeof(WebViewActivity));

                    intent.PutExtra("Title", Globalization.LocalizedString("QueryInsuranceProviderModalNavTitle"));
                    intent.PutExtra("Url", paymentUrl);
                    intent.PutExtra("RequestSignature", signature);
                    intent.PutExtra("DisablePullToRefresh", true);
                    intent.PutExtra("JsScriptToExecute", JsScriptToExecute);

                    ownerActivity.StartActivityForResult(intent, InsuranceEligibilityModalDismissRequestCode);

                    // Both branches send the same event name, and only the non-prepaid one adds
                    // SpecialtyId. DoctorId and SpecialtyId are sent as strings, while UserId and
                    // InsuranceProviderId are sent unconverted.
                    if (IsPrepaidConsult)
                    {
                        Analytics.Track("Viewed Query Insurance Provider Modal", new Dictionary<string, object>(){
                            { "UserId", userId },
                            { "DoctorId", docId.ToString() },
                            { "InsuranceProviderId", insuranceProviderId },
                            { "IsPrepaidConsult", IsPrepaidConsult }
                        });
                    }
                    else
                    {
                        Analytics.Track("Viewed Query Insurance Provider Modal", new Dictionary<string, object>(){
                            { "UserId", userId },
                            { "DoctorId", docId.ToString() },
                            { "InsuranceProviderId", insuranceProviderId },
                            { "SpecialtyId", docSpecialtyId.ToString() },
                            { "IsPrepaidConsult", IsPrepaidConsult }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(ownerActivity, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Opens the patient selector for a consultation, for result under
        /// PatientselectorModalDismissRequestCode. The query ?UserId=12&amp;ConsultationId=40, for
        /// user 12 and consultation 40, is appended to PaymentBLL.PatientSelectorForm, and the
        /// whole URL is signed.
        /// </summary>
        public static void ShowPatientSelectorWebPage(Activity ownerActivity, int consultationId, string JsScriptToExecute)
        {
            try
            {
                if (ownerActivity != null)
                {
                    var userId = AppPreferencesHelper.GetInt("UserId");

                    var payloadStr = string.Format("?UserId={0}&ConsultationId={1}", userId, consultationId);
                    string paymentUrl = PaymentBLL.PatientSelectorForm + payloadStr;

                    var data = new PatientSelectorRequestDto
                    {
                        UserId = userId,
                        ConsultationId = consultationId
                    };

                    string signature = GetSignedUrlToken(paymentUrl, null);

                    Intent intent = new Intent(ownerActivity, typeof(WebViewActivity));

                    intent.PutExtra("Title" ,  Globalization.LocalizedString("PatientSelectorNavTitle"));
                    intent.PutExtra("Url", paymentUrl);
                    intent.PutExtra("RequestSignature", signature);
                    intent.PutExtra("DisablePullToRefresh", true);
                    intent.PutExtra("JsScriptToExecute", JsScriptToExecute);

                    ownerActivity.StartActivityForResult(intent, PatientselectorModalDismissRequestCode);
                    
                    Analytics.Track("Viewed Patient Selector Modal", new Dictionary<string, object>(){
                        { "UserId", userId },
                        { "ConsultationId", consultationId.ToString() }
                    });
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(ownerActivity, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Opens the wire-transfer page unsigned and with pull-to-refresh left enabled. A null
        /// productInfoViewModel throws at its first access and ends in the error alert.
        /// </summary>
        public static void ShowWireTransferModal(Context ownerActivity, ProductInfoResponse productInfoViewModel)
        {
            try
            {
                string webUrl = "";
                // The locale picks the URL: Arabic uses WebUrl_ar, Turkish uses WebUrl_tr, and any
                // other locale uses WebUrl_en. When the user has no wire transfer method, webUrl
                // stays empty and the page still opens with that empty URL.
                if (productInfoViewModel.UserPaymentMethods?.WireTransferMethod != null)
                {
                    if (Zaldazo.Droid.Core.Globalization.ActiveLocaleId == Zaldazo.Droid.Core.Globalization.ArabicLocaleId)
                        webUrl = productInfoViewModel.UserPaymentMethods?.WireTransferMethod.WebUrl_ar;
                    else if (Zaldazo.Droid.Core.Globalization.ActiveLocaleId == Zaldazo.Droid.Core.Globalization.TurkishLocaleId)
                        webUrl = productInfoViewModel.UserPaymentMethods?.WireTransferMethod.WebUrl_tr;
                    else
                        webUrl = productInfoViewModel.UserPaymentMethods?.WireTransferMethod.WebUrl_en;
                }

                var modalTitle = Zaldazo.Droid.Core.Globalization.LocalizedString("WireTransferMethod");
                // The null-conditional chain gives null when the method is missing, and null ==
                // false is false, so the localized WireTransferMethod title is kept unless a
                // non-empty Title is present.
                if (productInfoViewModel.UserPaymentMethods?.WireTransferMethod?.Title.IsNullOrEmpty() == false)
                    modalTitle = productInfoViewModel.UserPaymentMethods?.WireTransferMethod?.Title.ToString();

                var intent = new Intent(ownerActivity, typeof(WebViewActivity));
                intent.PutExtra("Title", modalTitle);
                intent.PutExtra("Url", webUrl);
                intent.PutExtra("DisablePullToRefresh", false);
                ownerActivity.StartActivity(intent);

                Analytics.Track("Viewed Wire Transfer", new Dictionary<string, object>(){
                    { "Product Id", productInfoViewModel.ProductInfo.ProductId }
                });
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(ownerActivity, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Makes the same locale-based URL choice as the wire-transfer page, but the title falls
        /// back to the empty string, not a localized one, when there is no Title.
        /// </summary>
        public static void ShowBalanceRechargeModal(Context ownerActivity, ProductInfoResponse productInfoViewModel)
        {
            try
            {
                string webUrl = "";
                if (productInfoViewModel.UserPaymentMethods?.BalanceRechargeMethod != null)
                {
                    if (Zaldazo.Droid.Core.Globalization.ActiveLocaleId == Zaldazo.Droid.Core.Globalization.ArabicLocaleId)
                        webUrl = productInfoViewModel.UserPaymentMethods?.BalanceRechargeMethod.WebUrl_ar;
                    else if (Zaldazo.Droid.Core.Globalization.ActiveLocaleId == Zaldazo.Droid.Core.Globalization.TurkishLocaleId)
                        webUrl = productInfoViewModel.UserPaymentMethods?.BalanceRechargeMethod.WebUrl_tr;
                    else
                        webUrl = productInfoViewModel.UserPaymentMethods?.BalanceRechargeMethod.WebUrl_en;
                }

                var modalTitle = "";
                if (productInfoViewModel.UserPaymentMethods?.BalanceRechargeMethod?.Title.IsNullOrEmpty() == false)
                    modalTitle = productInfoViewModel.UserPaymentMethods?.BalanceRechargeMethod?.Title.ToString();

                var intent = new Intent(ownerActivity, typeof(WebViewActivity));
                intent.PutExtra("Title", modalTitle);
                intent.PutExtra("Url", webUrl);
                intent.PutExtra("DisablePullToRefresh", false);
                ownerActivity.StartActivity(intent);

                Analytics.Track("Viewed Balance Recharge Modal", new Dictionary<string, object>(){
                    { "Product Id", productInfoViewModel.ProductInfo.ProductId }
                });
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(ownerActivity, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Takes the payment methods directly, so a null paymentMethods leaves the URL and title
        /// empty instead of throwing. The analytics event records the chosen URL rather than a
        /// product id.
        /// </summary>
        public static void ShowCreditTopUpModal(Context ownerActivity, UserPaymentMethods paymentMethods)
        {
            try
            {
                string webUrl = "";
                if (paymentMethods?.ZaldazoCreditTopUpPaymentMethod != null)
                {
                    if (Zaldazo.Droid.Core.Globalization.ActiveLocaleId == Zaldazo.Droid.Core.Globalization.ArabicLocaleId)
                        webUrl = paymentMethods?.ZaldazoCreditTopUpPaymentMethod.WebUrl_ar;
                    else if (Zaldazo.Droid.Core.Globalization.ActiveLocaleId == Zaldazo.Droid.Core.Globalization.TurkishLocaleId)
                        webUrl = paymentMethods?.ZaldazoCreditTopUpPaymentMethod.WebUrl_tr;
                    else
                        webUrl = paymentMethods?.ZaldazoCreditTopUpPaymentMethod.WebUrl_en;
                }

                var modalTitle = "";
                if (paymentMethods?.ZaldazoCreditTopUpPaymentMethod?.Title.IsNullOrEmpty() == false)
                    modalTitle = paymentMethods?.ZaldazoCreditTopUpPaymentMethod?.Title.ToString();

                var intent = new Intent(ownerActivity, typeof(WebViewActivity));
                intent.PutExtra("Title", modalTitle);
                intent.PutExtra("Url", webUrl);
                intent.PutExtra("DisablePullToRefresh", false);
                ownerActivity.StartActivity(intent);

                Analytics.Track("Viewed Top Up Credits Modal", new Dictionary<string, object>(){
                    { "WebUrl ", webUrl }
                });
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(ownerActivity, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
    }
}
