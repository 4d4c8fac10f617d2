/*
 * Turns the server's reply to a product purchase into user-state changes, analytics events and the
 * next screen. ProcessCheckoutResult first stores the response in checkoutResult. It then branches
 * on q.Result, on request.isSubscription and on whether a ConsultationProduct came back. A
 * subscription or consultation that went through sends "Checkout Succeeded", an AppsFlyer
 * "af_purchase" event and a charge event, then ends in SetCheckoutResulButtondState, directly or
 * through an alert callback. That method reads checkoutResult, so ProcessCheckoutResult must have
 * run first. Failures track "Checkout Failed", show an error unless isAsyncMode is set, and may
 * clear SMS payment state or drop the promotion and rebind the screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidMediaPicker;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using ServiceStack;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : BaseActivity, View.IOnTouchListener
    {
        // Called when server calls the product api. This method process its response.
        private void ProcessCheckoutResult(ProductPurchaseRequest request, ProductPurchaseResponse q, bool isAsyncMode = false)
        {
            // Stored before any branching and before any early return, so
            // SetCheckoutResulButtondState always sees this response when an alert callback or a
            // direct call reaches it later.
            checkoutResult = q;
            // Check if checkout was successful
            var payloadDictionary = new Dictionary<string, object>();
            // Kept in a local so the failure branch can reach it with null checks
            // (responseStatus?.Message, responseStatus != null), while the success branches read
            // q.ResponseStatus.Message directly.
            var responseStatus = q.ResponseStatus;
            // Result true means the server accepted the request. Even so, the non-subscription,
            // non-consultation branch below still treats everything except ProductId 149 as a
            // failed checkout.
            if (q.Result)
            {
                // A subscription request is judged on q.SubscriptionResult. Any other request is
                // judged on whether q.ConsultationProduct is set.
                if (request.isSubscription)
                {
                    var subDto = q.SubscriptionResult;
                    // Without a subscription result there is nothing to apply to the user. The
                    // method shows the server message, calls LoadAndBinRemoteData when not in
                    // async mode, and returns without tracking any analytics event.
                    if(subDto == null)
                    {
                        // In async mode the result arrives without the user waiting on this
                        // screen, so the error dialog and the reload are skipped on every failure
                        // path.
                        if (!isAsyncMode)
                        {
                            DialogHelper.ShowErrorAlert(this, null, q.ResponseStatus.Message);
                            LoadAndBinRemoteData();
                        }
                        return;
                    }
                    // The server's isSubscriber flag decides success here. When it is false, the
                    // else branch shows an error and neither the user flags nor analytics change.
                    if(subDto.isSubscriber)
                    {
                        // These flags are set on the in-memory CurrentUser, so later screens that
                        // read it see the subscription at once without asking the server again.
                        CurrentUser.isSubscriber = true;
                        CurrentUser.isSubscriptionActive = true;
                        CurrentUser.CanUseSubscriptionBenefits = true;                          //New condition check
                        CurrentUser.SubscriptionStatus = subDto.SubscriptionStatus;

                        // The alert text is built in two parts: the localized
                        // "SubscriptionSuccess" text, then an optional second line.
                        var messageStr = Globalization.LocalizedString("SubscriptionSuccess");

                        string qitafMessage = "";
                        // A Qitaf success message takes precedence over the generic status
                        // message. For example, with QitafEarnPointsSuccessMsg empty and a status
                        // message "M", the second line becomes "M".
                        if (!q.QitafEarnPointsSuccessMsg.IsNullOrEmpty())
                        {
                            qitafMessage = q.QitafEarnPointsSuccessMsg;
                        }
                        else if (!q.ResponseStatus.Message.IsNullOrEmpty())
                        {
                            qitafMessage = q.ResponseStatus.Message;
                        }

                        //Append Qitaf message if any
                        if (!qitafMessage.IsNullOrEmpty())
                        {
                            // Example: with "Done" as the localized text and "Points earned" as
                            // the extra message, the result is "Done \n Points earned", so the
                            // extra text shows on its own line.
                            messageStr = $"{messageStr} \n {qitafMessage}";
                        }

                        // The purchase is finished through the alert's callback rather than here.
                        // The analytics below therefore run while the alert is up, and
                        // SetCheckoutResulButtondState only runs from the dialog.
                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("Thanks"), messageStr, () => SetCheckoutResulButtondState());

                        // Notify analytics
                        payloadDictionary = new Dictionary<string, object>()
                        {
                           {  "Doctor Name", DocName  },
                           {  "Doctor Id", ProductSellerId  },
                           {  "Doctor Specialty", DocSpecialty  },
                           {  "Doctor Specialty Id", DocSpecialtyId  },
                           {  "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId  },
                           {  "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()  },
                           {  "Parent Consultation Id", ParentConsultationId },
                           {  "Subscription Id", q.SubscriptionResult?.SubscriptionId },
                           {  "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion },
                           {  "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
                           {  "Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
                           {  "Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                           {  "Request Total Calculated Price", request?.TotalCalculatedPrice},
                           {  "Zaldazo Credits", ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance },
                           {  "Credit Card Available", isCreditCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                           {  "Mada Card Available", isMadaCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                           {  "Free Trial Offered", ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? freeTrialEnabled :  false },
                           {  "Payment Method", GetChosenPaymentMethod() },
                           {  "SMS Operator", SMSOperatorName } ,
                           {  "Used Promo Code", validPromoCodeApplied },
                           {  "Promo Code", promoCode },
                           {  "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                           {  "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}
                        };

                        // The bundle and insurance keys depend on the product's own type, not on
                        // request.isSubscription. A subscription request for a product whose
                        // ProductType is not Subscription still gets them. Dictionary.Add throws
                        // on a duplicate key, so any new key must not repeat one from the
                        // initializer above.
                        if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Subscription)
                        {
                            // True exactly when the view model carries UserBundleBenefits. The
                            // detailed B.* keys below are added only in that case.
                            payloadDictionary.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);

                            if (ProductInfoViewModel?.UserBundleBenefits != null)
                            {
                                payloadDictionary.Add("B.BundleName", ProductInfoViewModel?.UserBundleBenefits?.BundleName);
                                payloadDictionary.Add("B.BundleDescription", ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
                                payloadDictionary.Add("B.BundleCode", ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
                                payloadDictionary.Add("B.VoucherCode", ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);
                                // Nullable fields are added only when they have a value, so absent
                                // dates and counts are left out of the event rather than sent as
                                // nulls. This line, unlike its value, reads UserBundleBenefits
                                // without ?., which the enclosing null check allows.
                                if (ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate.HasValue)
                                    payloadDictionary.Add("B.VoucherRedemptionDate", ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate);
                                payloadDictionary.Add("B.VoucherCreated", ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
                                payloadDictionary.Add("B.MustLinkToDoctor", ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);
                                // The corporate name is left out when it is null or an empty
                                // string.
                                if (!ProductInfoViewModel.UserBundleBenefits.CorporateName.IsNullOrEmpty())
                                {
                                    payloadDictionary.Add("B.CorporateName", ProductInfoViewModel?.UserBundleBenefits?.CorporateName);
                                }
                                if (ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate.HasValue)
                                    payloadDictionary.Add("B.BundleBenefitsStartDate", ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate);
                                if (ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations.HasValue)
                                    payloadDictionary.Add("B.ConsumedDiscountedConsultations", ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations);
                                if (ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays.HasValue)
                                    payloadDictionary.Add("B.TotalSubscriptionsInDays", ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays);
                                if (ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount.HasValue)
                                    payloadDictionary.Add("B.SubscriptionConsultDiscount", ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount);
                                // ConsultDiscountValidToDate is reported under the key
                                // B.BundleBenefitsEndDate, and Modified below goes under
                                // B.LastActivityDate. The analytics names differ from the field
                                // names.
                                if (ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate.HasValue)
                                    payloadDictionary.Add("B.BundleBenefitsEndDate", ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate);
                                if (ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId.HasValue)
                                    payloadDictionary.Add("B.MedicalCategoryId", ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId);
                                if (ProductInfoViewModel.UserBundleBenefits.Modified.HasValue)
                                    payloadDictionary.Add("B.LastActivityDate", ProductInfoViewModel?.UserBundleBenefits?.Modified);
                                // The consultation type is compared by its string form. A text of
                                // "1" is relabelled "Consult" and "2" is relabelled "Session",
                                // each adding its own pair of quota keys. Any other text is sent
                                // unchanged and adds no type-specific keys.
                                string BundleConsultationTypeText = ProductInfoViewModel.UserBundleBenefits.ConsultationType.ToString();
                                if (BundleConsultationTypeText == "1")
                                {
                                    BundleConsultationTypeText = "Consult";
                                    // For a "Consult" bundle with quota 5 and 2 used, the event
                                    // carries B.BundleConsults=5 and B.BundleConsumedConsults=2,
                                    // and later also B.BundleQuota=5 and B.ConsumedQuota=2.
                                    payloadDictionary.Add("B.BundleConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                    payloadDictionary.Add("B.BundleConsumedConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                                }
                                else if (BundleConsultationTypeText == "2")
                                {
                                    BundleConsultationTypeText = "Session";
                                    payloadDictionary.Add("B.BundleSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                    payloadDictionary.Add("B.BundleConsumedSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                                }
                                payloadDictionary.Add("B.ConsultationType", BundleConsultationTypeText);
                                // The generic quota keys are added for every consultation type, so
                                // reports can read B.BundleQuota and B.ConsumedQuota without
                                // knowing whether the bundle counts consults or sessions.
                                payloadDictionary.Add("B.BundleQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                payloadDictionary.Add("B.ConsumedQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                            }

                            // True when AcceptedInsuranceProviders has at least one entry.
                            payloadDictionary.Add("InsuranceProvidersAccepted", (AcceptedInsuranceProviders.NullableCount() > 0));
                            // The provider codes are attached only when the codes value is not
                            // null or empty.
                            if (!AcceptedInsuranceProvidersCodes.IsNullOrEmpty())
                            {
                                payloadDictionary.Add("InsuranceProvidersOffered", AcceptedInsuranceProvidersCodes);
                            }
                            // Counts as passed only when an eligibility result exists and
                            // isInsuranceEligibilityPassed is also true. One without the other
                            // reports false.
                            payloadDictionary.Add("InsuranceEligibilityRequestPassed", (insuranceEligibilityResult != null && isInsuranceEligibilityPassed));
                            
                            if (insuranceEligibilityResult != null  && isInsuranceEligibilityPassed)
                            {
                                payloadDictionary.Add("InsuranceEligibilityProviderCode", insuranceEligibilityResult?.Code);
                                payloadDictionary.Add("InsuranceEligibilityProviderName", insuranceEligibilityResult?.Name_en);
                                // The share is stored as a fraction and sent as a percentage. For
                                // example, 0.2 becomes 20. If insuranceEligibilityResult were
                                // null, the ?. would make the whole value null.
                                payloadDictionary.Add("InsuranceEligibilityPatientSharePercentage", (insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100));
                                payloadDictionary.Add("InsuranceEligibilityMaxPatientShare", insuranceEligibilityResult?.EligibilityMaxPatientShare);
                            }

                            // The patient fields are added whether or not eligibility passed. Each
                            // is null when no eligibility result exists, so these keys are always
                            // present.
                            payloadDictionary.Add("PatientId", insuranceEligibilityResult?.PatientId);
                            payloadDictionary.Add("CapturedPatientId", insuranceEligibilityResult?.CapturedPatientId);
                            payloadDictionary.Add("PatientDOB", insuranceEligibilityResult?.PatientDOB);
                            payloadDictionary.Add("PatientGender", insuranceEligibilityResult?.PatientGender);
                            payloadDictionary.Add("PatientIsForSomeoneElse", insuranceEligibilityResult?.PatientIsForSomeoneElse);
                            payloadDictionary.Add("PatientRelationship", insuranceEligibilityResult?.PatientRelationship);
                        }

                        // Sent with the full payload after the alert is shown. The charge payload
                        // built below replaces payloadDictionary, so this call must stay before
                        // it.
                        Analytics.Track("Checkout Succeeded", payloadDictionary);

                        //New changes, track ProductPurchase 
                        try
                        {
                            // The purchase is also reported to the AppsFlyer SDK. af_price and
                            // af_revenue both carry ProductFinalPrice. Any exception is logged and
                            // swallowed, so an SDK failure does not stop the charge tracking that
                            // follows.
                            var instance = Com.Appsflyer.AppsFlyerLib.Instance;
                            var eventValues = new Dictionary<string, Java.Lang.Object>() {
                                { "af_content_id", ProductInfoViewModel?.ProductInfo?.ProductId },
                                { "af_content_type", ProductInfoViewModel?.ProductInfo?.ProductCode?.ToString() },
                                { "af_currency", ProductInfoViewModel?.ProductInfo?.TenantInfo?.PresentationCurrencyISOCode_en},
                                { "af_price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                                { "af_customer_user_id", CurrentUser.UserId},
                                { "af_revenue", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                            };
                            instance.LogEvent(this, "af_purchase", eventValues);
                        }
                        catch (Exception ex)
                        {
                            // Only logged; the user sees nothing and the purchase flow continues.
                            Logger.LogException(ex);
                        }
                        //Ends here

                        #region Charge Tracking

                        if (ProductInfoViewModel != null && ProductInfoViewModel.ProductInfo != null)
                        {
                            // The charge event uses a smaller payload. Its Payment Method is only
                            // "Credit Card" or "Zaldazo Credits", taken from useCreditCard, rather
                            // than GetChosenPaymentMethod, and "$time" is the current UTC time
                            // converted through DateTimeHelpers.
                            payloadDictionary = new Dictionary<string, object>()
                            {
                             {  "Doctor Name", DocName  },
                             {  "Doctor Specialty", DocSpecialty  },
                             {  "Doctor Specialty Id", DocSpecialtyId  },
                             {  "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId  },
                             {  "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()  },
                             {  "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion },
                             {  "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
                             {  "Payment Method", useCreditCard ? "Credit Card" : "Zaldazo Credits" },
                             {  "Promo Code", promoCode },
                             {  "$time",  DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(DateTime.UtcNow)) }
                            };

                            // Of the bundle details, only B.TreatedUnderBundleBenefits is attached
                            // to the charge event.
                            if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Subscription)
                            {
                                payloadDictionary.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);
                            }

                            // The charged amount is ProductFinalPrice, read without ?.; the
                            // surrounding null check on ProductInfoViewModel and ProductInfo is
                            // what allows that.
                            Analytics.TrackCharge(ProductInfoViewModel.ProductInfo.ProductFinalPrice, payloadDictionary);
                        }

                        #endregion
                    }
                    else
                    {
                        // The subscription's own error text is preferred, and the response status
                        // message is used only when that text is null or empty.
                        var errorTxt = subDto.ErrorMessage;
                        if (errorTxt.IsNullOrEmpty())
                            errorTxt = q.ResponseStatus.Message;

                        DialogHelper.ShowErrorAlert(this, null, errorTxt);
                    }

                }
                else
                {
                    // A non-subscription purchase counts as a consultation exactly when the server
                    // returned a ConsultationProduct. SetCheckoutResulButtondState later uses the
                    // same field to open the chat.
                    bool isConsult = q.ConsultationProduct != null;
                    // These are declared outside the inner branches because the consultation path
                    // and the ProductId 149 path both fill them and capture them in RunOnUiThread
                    // lambdas.
                    string qitafMessageTitle = "";
                    string qitafMessage = "";
                    if (isConsult)
                    {
                        //Consultation order succeeded
                        payloadDictionary = new Dictionary<string, object>()
                        {
                           {  "Doctor Name", DocName  },
                           {  "Doctor Id", ProductSellerId  },
                           {  "Doctor Specialty", DocSpecialty  },
                           {  "Doctor Specialty Id", DocSpecialtyId  },
                           {  "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId  },
                           {  "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()  },
                           {  "Parent Consultation Id", ParentConsultationId },
                           {  "Consultation Id", q.ConsultationProduct.ConsultationId },
                           {  "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion },
                           {  "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
                           {  "Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
                           {  "Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                           {  "Request Total Calculated Price", request?.TotalCalculatedPrice},
                           {  "Zaldazo Credits", ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance },
                           {  "Credit Card Available", isCreditCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                           {  "Mada Card Available", isMadaCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                           {  "Free Trial Offered", ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? freeTrialEnabled :  false },
                           {  "Payment Method", GetChosenPaymentMethod() },
                           {  "SMS Operator", SMSOperatorName } ,
                           {  "Used Promo Code", validPromoCodeApplied },
                           {  "Promo Code", promoCode },
                           {  "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                           {  "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}
                        };

                        // The same bundle and insurance keys as in the subscription branch. This
                        // payload also carries "Consultation Id" from q.ConsultationProduct, which
                        // the isConsult check guarantees is set.
                        if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Subscription)
                        {
                            payloadDictionary.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);

                            if (ProductInfoViewModel?.UserBundleBenefits != null)
                            {
                                payloadDictionary.Add("B.BundleName", ProductInfoViewModel?.UserBundleBenefits?.BundleName);
                                payloadDictionary.Add("B.BundleDescription", ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
                                payloadDictionary.Add("B.BundleCode", ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
                                payloadDictionary.Add("B.VoucherCode", ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);
                                // As before, optional bundle values are added only when present.
                                // Here CorporateName is added before VoucherCreated, but the order
                                // of Add calls does not change the keys sent.
                                if (ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate.HasValue)
                                    payloadDictionary.Add("B.VoucherRedemptionDate", ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate);
                                if (!ProductInfoViewModel.UserBundleBenefits.CorporateName.IsNullOrEmpty())
                                {
                                    payloadDictionary.Add("B.CorporateName", ProductInfoViewModel?.UserBundleBenefits?.CorporateName);
                                }
                                payloadDictionary.Add("B.VoucherCreated", ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
                                payloadDictionary.Add("B.MustLinkToDoctor", ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);
                                if (ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate.HasValue)
                                    payloadDictionary.Add("B.BundleBenefitsStartDate", ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate);
                                if (ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations.HasValue)
                                    payloadDictionary.Add("B.ConsumedDiscountedConsultations", ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations);
                                if (ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays.HasValue)
                                    payloadDictionary.Add("B.TotalSubscriptionsInDays", ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays);
                                if (ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount.HasValue)
                                    payloadDictionary.Add("B.SubscriptionConsultDiscount", ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount);
                                if (ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate.HasValue)
                                    payloadDictionary.Add("B.BundleBenefitsEndDate", ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate);
                                if (ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId.HasValue)
                                    payloadDictionary.Add("B.MedicalCategoryId", ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId);
                                if (ProductInfoViewModel.UserBundleBenefits.Modified.HasValue)
                                    payloadDictionary.Add("B.LastActivityDate", ProductInfoViewModel?.UserBundleBenefits?.Modified);
                                // The same text mapping as in the subscription branch: "1" becomes
                                // Consult, "2" becomes Session, and anything else passes through.
                                string BundleConsultationTypeText = ProductInfoViewModel.UserBundleBenefits.ConsultationType.ToString();
                                if (BundleConsultationTypeText == "1")
                                {
                                    BundleConsultationTypeText = "Consult";
                                    payloadDictionary.Add("B.BundleConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                    payloadDictionary.Add("B.BundleConsumedConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                                }
                                else if (BundleConsultationTypeText == "2")
                                {
                                    BundleConsultationTypeText = "Session";
                                    payloadDictionary.Add("B.BundleSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                    payloadDictionary.Add("B.BundleConsumedSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                                }
                                payloadDictionary.Add("B.ConsultationType", BundleConsultationTypeText);
                                payloadDictionary.Add("B.BundleQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                payloadDictionary.Add("B.ConsumedQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                            }

                            // The insurance keys follow the same rules as in the subscription
                            // branch, including the percentage scaling by 100.
                            payloadDictionary.Add("InsuranceProvidersAccepted", (AcceptedInsuranceProviders.NullableCount() > 0));
                            if (!AcceptedInsuranceProvidersCodes.IsNullOrEmpty())
                            {
                                payloadDictionary.Add("InsuranceProvidersOffered", AcceptedInsuranceProvidersCodes);
                            }
                            payloadDictionary.Add("InsuranceEligibilityRequestPassed", (insuranceEligibilityResult != null && isInsuranceEligibilityPassed));
                            
                            if (insuranceEligibilityResult != null  && isInsuranceEligibilityPassed)
                            {
                                payloadDictionary.Add("InsuranceEligibilityProviderCode", insuranceEligibilityResult?.Code);
                                payloadDictionary.Add("InsuranceEligibilityProviderName", insuranceEligibilityResult?.Name_en);
                                payloadDictionary.Add("InsuranceEligibilityPatientSharePercentage", (insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100));
                                payloadDictionary.Add("InsuranceEligibilityMaxPatientShare", insuranceEligibilityResult?.EligibilityMaxPatientShare);
                            }
                            
                            payloadDictionary.Add("PatientId", insuranceEligibilityResult?.PatientId);
                            payloadDictionary.Add("CapturedPatientId", insuranceEligibilityResult?.CapturedPatientId);
                            payloadDictionary.Add("PatientDOB", insuranceEligibilityResult?.PatientDOB);
                            payloadDictionary.Add("PatientGender", insuranceEligibilityResult?.PatientGender);
                            payloadDictionary.Add("PatientIsForSomeoneElse", insuranceEligibilityResult?.PatientIsForSomeoneElse);
                            payloadDictionary.Add("PatientRelationship", insuranceEligibilityResult?.PatientRelationship);
                        }

                        // The success event for a consultation is tracked before any dialog, so it
                        // is sent even when no Qitaf message is shown.
                        Analytics.Track("Checkout Succeeded", payloadDictionary);

                        //New changes, track ProductPurchase 
                        try
                        {
                            // The same AppsFlyer purchase event as for subscriptions, logged and
                            // swallowed on failure.
                            var instance = Com.Appsflyer.AppsFlyerLib.Instance;
                            var eventValues = new Dictionary<string, Java.Lang.Object>() {
                                { "af_content_id", ProductInfoViewModel?.ProductInfo?.ProductId },
                                { "af_content_type", ProductInfoViewModel?.ProductInfo?.ProductCode?.ToString() },
                                { "af_currency", ProductInfoViewModel?.ProductInfo?.TenantInfo?.PresentationCurrencyISOCode_en},
                                { "af_price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                                { "af_customer_user_id", CurrentUser.UserId},
                                { "af_revenue", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                            };
                            instance.LogEvent(this, "af_purchase", eventValues);
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                        //Ends here
                        #region Charge Tracking

                        if (ProductInfoViewModel != null && ProductInfoViewModel.ProductInfo != null)
                        {
                            // This charge payload also carries Doctor Tenant and Doctor Country.
                            // It reads ProductInfo without ?., which the enclosing null check
                            // allows.
                            payloadDictionary = new Dictionary<string, object>()
                            {
                             {  "Doctor Name", DocName  },
                             {  "Doctor Specialty", DocSpecialty  },
                             {  "Doctor Specialty Id", DocSpecialtyId  },
                             {  "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId  },
                             {  "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()  },
                             {  "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion },
                             {  "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
                             {  "Payment Method", useCreditCard ? "Credit Card" : "Zaldazo Credits" },
                             {  "Promo Code", promoCode },
                             {  "$time",  DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(DateTime.UtcNow)) },
                             {  "Doctor Tenant", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerTenant},
                             {  "Doctor Country", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerCountry}
                            };

                            // The charge event again gets only the bundle flag, and only for
                            // non-Subscription product types.
                            if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Subscription)
                            {
                                payloadDictionary.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);
                            }

                            // The charge is tracked with ProductFinalPrice before any dialog is
                            // shown.
                            Analytics.TrackCharge(ProductInfoViewModel.ProductInfo.ProductFinalPrice, payloadDictionary);
                        }

                        #endregion


                        // Reset here so the checks below start from empty strings.
                        qitafMessageTitle = string.Empty;
                        qitafMessage = string.Empty;

                        // The title depends on which text is present. A Qitaf success message gets
                        // the success title. Otherwise a non-empty status message gets the failure
                        // title. With both empty, both strings stay empty and no dialog is shown.
                        if (!q.QitafEarnPointsSuccessMsg.IsNullOrEmpty())
                        {
                            qitafMessageTitle = Globalization.LocalizedString("QitafEarnPointsSuccessMessageAlertTitle"); ;
                            qitafMessage = q.QitafEarnPointsSuccessMsg;
                        }
                        else if (!q.ResponseStatus.Message.IsNullOrEmpty())
                        {
                            qitafMessageTitle = Globalization.LocalizedString("QitafEarnPointsFailureMessageAlertTitle"); ;
                            qitafMessage = q.ResponseStatus.Message;
                        }

                        //Show Qitaf message if any 
                        if(!qitafMessage.IsNullOrEmpty() && !qitafMessageTitle.IsNullOrEmpty())
                        {
                            // The dialog is posted to the UI thread, and its callback finishes the
                            // purchase. The return keeps the direct SetCheckoutResulButtondState
                            // call below from also running, which would open the consultation
                            // before the user saw the message.
                            RunOnUiThread(() => {

                                DialogHelper.ShowAlert(this, qitafMessageTitle, qitafMessage, () => SetCheckoutResulButtondState());
                            });

                            return;
                        }

                        // With no message to show, the consultation is delivered at once on the UI
                        // thread.
                        RunOnUiThread(() =>
                        {
                            SetCheckoutResulButtondState();
                        });
                        return;
                    }
                    else
                    {
                        //Subscription
                         payloadDictionary = new Dictionary<string, object>()
                        {
                           {  "Doctor Name", DocName  },
                           {  "Doctor Id", ProductSellerId  },
                           {  "Doctor Specialty", DocSpecialty  },
                           {  "Doctor Specialty Id", DocSpecialtyId  },
                           {  "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId  },
                           {  "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()  },
                           {  "Parent Consultation Id", ParentConsultationId },
                           {  "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion },
                           {  "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
                           {  "Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
                           {  "Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                           {  "Request Total Calculated Price", request?.TotalCalculatedPrice},
                           {  "Zaldazo Credits", ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance },
                           {  "Credit Card Available", isCreditCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                           {  "Mada Card Available", isMadaCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                           {  "Free Trial Offered", ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? freeTrialEnabled :  false },
                           {  "Payment Method", GetChosenPaymentMethod() },
                           {  "SMS Operator", SMSOperatorName } ,
                           {  "Used Promo Code", validPromoCodeApplied },
                           {  "Promo Code", promoCode },
                           {  "Response Status", q.ResponseStatus.Message },
                           {  "Doctor Tenant", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerTenant},
                           {  "Doctor Country", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerCountry}
                        };

                        // This branch covers a non-subscription request that returned no
                        // consultation. Its payload also carries "Response Status" with the server
                        // message, and otherwise gets the same bundle and insurance keys.
                        if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Subscription)
                        {
                            payloadDictionary.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);

                            if (ProductInfoViewModel?.UserBundleBenefits != null)
                            {
                                payloadDictionary.Add("B.BundleName", ProductInfoViewModel?.UserBundleBenefits?.BundleName);
                                payloadDictionary.Add("B.BundleDescription", ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
                                payloadDictionary.Add("B.BundleCode", ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
                                payloadDictionary.Add("B.VoucherCode", ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);
                                if (ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate.HasValue)
                                    payloadDictionary.Add("B.VoucherRedemptionDate", ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate);
                                if (!ProductInfoViewModel.UserBundleBenefits.CorporateName.IsNullOrEmpty())
                                {
                                    payloadDictionary.Add("B.CorporateName", ProductInfoViewModel?.UserBundleBenefits?.CorporateName);
                                }
                                payloadDictionary.Add("B.VoucherCreated", ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
                                payloadDictionary.Add("B.MustLinkToDoctor", ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);
                                if (ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate.HasValue)
                                    payloadDictionary.Add("B.BundleBenefitsStartDate", ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate);
                                if (ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations.HasValue)
                                    payloadDictionary.Add("B.ConsumedDiscountedConsultations", ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations);
                                if (ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays.HasValue)
                                    payloadDictionary.Add("B.TotalSubscriptionsInDays", ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays);
                                if (ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount.HasValue)
                                    payloadDictionary.Add("B.SubscriptionConsultDiscount", ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount);
                                if (ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate.HasValue)
                                    payloadDictionary.Add("B.BundleBenefitsEndDate", ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate);
                                if (ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId.HasValue)
                                    payloadDictionary.Add("B.MedicalCategoryId", ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId);
                                if (ProductInfoViewModel.UserBundleBenefits.Modified.HasValue)
                                    payloadDictionary.Add("B.LastActivityDate", ProductInfoViewModel?.UserBundleBenefits?.Modified);
                                // The same "1"/"2" mapping of the consultation type as in the
                                // other branches.
                                string BundleConsultationTypeText = ProductInfoViewModel.UserBundleBenefits.ConsultationType.ToString();
                                if (BundleConsultationTypeText == "1")
                                {
                                    BundleConsultationTypeText = "Consult";
                                    payloadDictionary.Add("B.BundleConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                    payloadDictionary.Add("B.BundleConsumedConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                                }
                                else if (BundleConsultationTypeText == "2")
                                {
                                    BundleConsultationTypeText = "Session";
                                    payloadDictionary.Add("B.BundleSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                    payloadDictionary.Add("B.BundleConsumedSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                                }
                                payloadDictionary.Add("B.ConsultationType", BundleConsultationTypeText);
                                payloadDictionary.Add("B.BundleQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                                payloadDictionary.Add("B.ConsumedQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                            }

                            // The insurance keys follow the same rules as above.
                            payloadDictionary.Add("InsuranceProvidersAccepted", (AcceptedInsuranceProviders.NullableCount() > 0));
                            if (!AcceptedInsuranceProvidersCodes.IsNullOrEmpty())
                            {
                                payloadDictionary.Add("InsuranceProvidersOffered", AcceptedInsuranceProvidersCodes);
                            }
                            payloadDictionary.Add("InsuranceEligibilityRequestPassed", (insuranceEligibilityResult != null && isInsuranceEligibilityPassed));
                            
                            if (insuranceEligibilityResult != null  && isInsuranceEligibilityPassed)
                            {
                                payloadDictionary.Add("InsuranceEligibilityProviderCode", insuranceEligibilityResult?.Code);
                                payloadDictionary.Add("InsuranceEligibilityProviderName", insuranceEligibilityResult?.Name_en);
                                payloadDictionary.Add("InsuranceEligibilityPatientSharePercentage", (insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100));
                                payloadDictionary.Add("InsuranceEligibilityMaxPatientShare", insuranceEligibilityResult?.EligibilityMaxPatientShare);
                            }
                            
                            payloadDictionary.Add("PatientId", insuranceEligibilityResult?.PatientId);
                            payloadDictionary.Add("CapturedPatientId", insuranceEligibilityResult?.CapturedPatientId);
                            payloadDictionary.Add("PatientDOB", insuranceEligibilityResult?.PatientDOB);
                            payloadDictionary.Add("PatientGender", insuranceEligibilityResult?.PatientGender);
                            payloadDictionary.Add("PatientIsForSomeoneElse", insuranceEligibilityResult?.PatientIsForSomeoneElse);
                            payloadDictionary.Add("PatientRelationship", insuranceEligibilityResult?.PatientRelationship);
                        }

                        // q.Result is already true here, so only ProductId decides. This branch
                        // treats the checkout as succeeded only when ProductId equals 149; any
                        // other product falls through to "Checkout Failed". No charge event is
                        // tracked on this path.
                        if (q.Result && ProductId == 149)
                        {
                            Analytics.Track("Checkout Succeeded", payloadDictionary);

                            //New changes, track ProductPurchase 
                            try
                            {
                                // The same AppsFlyer purchase event as in the other success paths.
                                var instance = Com.Appsflyer.AppsFlyerLib.Instance;
                                var eventValues = new Dictionary<string, Java.Lang.Object>() {
                                { "af_content_id", ProductInfoViewModel?.ProductInfo?.ProductId },
                                { "af_content_type", ProductInfoViewModel?.ProductInfo?.ProductCode?.ToString() },
                                { "af_currency", ProductInfoViewModel?.ProductInfo?.TenantInfo?.PresentationCurrencyISOCode_en},
                                { "af_price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                                { "af_customer_user_id", CurrentUser.UserId},
                                { "af_revenue", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                            };
                                instance.LogEvent(this, "af_purchase", eventValues);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                            //Ends here

                            qitafMessageTitle = string.Empty;
                            // Cleared before choosing the dialog text. Unlike the consultation
                            // path, every case below produces a title, so this path always shows a
                            // dialog.
                            qitafMessage = string.Empty;

                            // A Qitaf success message gets the success title. Otherwise a
                            // non-empty status message gets the failure title. Otherwise the title
                            // is the localized "Thanks" and the body is the status message, which
                            // here is null or empty.
                            if (!q.QitafEarnPointsSuccessMsg.IsNullOrEmpty())
                            {
                                qitafMessageTitle = Globalization.LocalizedString("QitafEarnPointsSuccessMessageAlertTitle"); ;
                                qitafMessage = q.QitafEarnPointsSuccessMsg;
                            }
                            else if (!q.ResponseStatus.Message.IsNullOrEmpty())
                            {
                                qitafMessageTitle = Globalization.LocalizedString("QitafEarnPointsFailureMessageAlertTitle"); ;
                                qitafMessage = q.ResponseStatus.Message;
                            }
                            else
                            {
                                qitafMessageTitle = Globalization.LocalizedString("Thanks");
                                qitafMessage = q.ResponseStatus.Message;
                            }
                            
                            // The dialog's callback finishes the screen through
                            // SetCheckoutResulButtondState, which returns OrderItemId because no
                            // consultation exists. The return skips the failure handling below.
                            RunOnUiThread(() => {

                                DialogHelper.ShowAlert(this, qitafMessageTitle, qitafMessage, () => SetCheckoutResulButtondState());
                            });

                            return;
                        }

                        // Reached only for an accepted request that is neither a subscription, a
                        // consultation nor ProductId 149. The payload built above, including the
                        // server message, is sent as a failed checkout.
                        Analytics.Track("Checkout Failed", payloadDictionary);

                        // As in the other failure paths, the dialog and the reload are skipped in
                        // async mode.
                        if(!isAsyncMode)
                        {
                            DialogHelper.ShowErrorAlert(this, null, q.ResponseStatus.Message);
                            LoadAndBinRemoteData();
                        }
                    }

                }
            }
            else
            {
                // The rejected-request payload comes from GetAnalyticsEventPropertiesObject
                // instead of the inline dictionaries used above.
                payloadDictionary = GetAnalyticsEventPropertiesObject(request, q);
                                            
                Analytics.Track("Checkout Failed", payloadDictionary);

                
                if (!isAsyncMode)
                {
                    // Reads the message through responseStatus?., so a response without a status
                    // shows the alert with a null message instead of throwing.
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("CheckoutFailed"), responseStatus?.Message);
                }

                // When the server flags the SMS payment itself as the problem, every SMS payment
                // field and the Qitaf points option are cleared, so the next attempt starts
                // without the old PIN, transaction id or number.
                if (q.SmsPaymentError)
                {
                    //Reset SMS payment parameters
                    this.useSMSPayment = false;
                    this.useQitafPointsPayment = false;
                    this.SMSOperatorName = "";
                    this.SMSPinCode = "";
                    this.SMSTransactionId = "";
                    this.MSISDN = "";
                }
                
                // The reload is skipped in async mode, and it happens after the SMS fields are
                // cleared.
                if(!isAsyncMode)
                {
                    LoadAndBinRemoteData();
                } 

                // For error code "212", the product promotion is ignored from now on, the payment
                // section is shown again and the local data is rebuilt and bound. This runs even
                // in async mode and after LoadAndBinRemoteData has been called.
                if (responseStatus != null && responseStatus.ErrorCode == "212")
                {
                    // Set before UpdateLocalData and BindData so both run with the promotion
                    // already switched off.
                    ignoreProductPromotion = true;
                    UnHidePaymentSection();
                    UpdateLocalData();
                    BindData();
                }

            }
        }

        /// <summary>
        /// The last purchase response, read by SetCheckoutResulButtondState once the user has
        /// seen the result.
        /// </summary>
        ProductPurchaseResponse checkoutResult;

        /// <summary>
        /// Ends a successful checkout: the product counts as delivered and the checkout button is
        /// disabled so the order cannot be placed twice. A bought consultation is opened; any
        /// other product closes the screen and hands its order item to the screen that opened
        /// the checkout for a result (extra "OrderItemId").
        /// </summary>
        void SetCheckoutResulButtondState()
        {
            // Both the flag and the disabled button are set before navigating, so a second
            // callback or tap during the transition cannot start another order.
            productDelivered = true;
            btnCheckout.Enabled = false;

            // checkoutResult is the response stored by ProcessCheckoutResult. A returned
            // consultation means the purchase is handed over by opening its chat instead of
            // returning a result.
            if (checkoutResult?.ConsultationProduct != null)
            {
                DeliverConsultationProduct(checkoutResult.ConsultationProduct);
            }
            else
            {
                var result = new Intent();
                // Falls back to 0 when no response is stored or it has no OrderItemId, so the
                // caller always gets an int extra. For example, a null OrderItemId sends 0.
                result.PutExtra("OrderItemId", checkoutResult?.OrderItemId ?? 0);
                // Result.Ok with the intent only reaches a caller that started this screen for a
                // result. Finish closes the checkout right after setting it.
                SetResult(Result.Ok, result);
                Finish();
            }
        }

        /// <summary>
        /// Opens the chat of the consultation the purchase created and closes the checkout.
        /// </summary>
        void DeliverConsultationProduct(Zaldazo.Backend.Service.ServiceModel.Types.ConsultationSessionDto consultation)
        {
            // The chat screen gets the consultation as JSON in the "ViewModel" extra.
            var intent = new Intent(this, typeof(ConsultationChatActivity));
            // Serialized with ServiceStack.Text, so the chat activity must deserialize the same
            // ConsultationSessionDto shape from this string.
            intent.PutExtra("ViewModel", ServiceStack.Text.JsonSerializer.SerializeToString(consultation));
            StartActivity(intent);
            // Finish after StartActivity closes the checkout, so back navigation from the chat
            // skips the completed checkout.
            Finish();
        }
    }
}
