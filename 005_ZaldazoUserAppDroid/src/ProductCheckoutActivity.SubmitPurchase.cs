/*
 * Confirms a product checkout: it records an analytics event, builds a purchase request from the
 * payment choice the screen holds, and either submits the request here or hands it to an
 * asynchronous checkout flow. The analytics dictionary always carries product, seller and
 * payment-availability data; bundle and insurance details are added only for products that are not
 * subscription slots. A zero total forces the Zaldazo-credit path by rewriting the activity's
 * payment flags, and the if/else chain then picks the first true flag, in a fixed order, to set
 * the request's Use flags. Mada, 3-D Secure card, STC Pay and Apple Pay go to
 * NavigateToAsyncCheckoutProcessing. Every other method is posted through
 * PaymentBLL.PurshaseProduct behind a progress dialog, and its result or error is handled by
 * ProcessCheckoutResult or by an alert followed by LoadAndBinRemoteData.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using ServiceStack;
using Exception = System.Exception;
using View = Android.Views.View;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : BaseActivity, View.IOnTouchListener
    {
        /// <summary>
        /// Needs ProductInfoViewModel and its ProductInfo to be loaded first. The "Free Trial
        /// Offered" entry and the request initializer read ProductInfo without null checks, so
        /// calling this earlier throws a NullReferenceException before anything is tracked or sent.
        /// </summary>
        void SubmitPurchaseRequest()
        {
            // send analytics event
            var eventParams = new Dictionary<string, object>
                    {
                        { "Doctor Name", DocName},
                        {"Doctor Id", ProductSellerId},
                        {"Doctor Specialty", DocSpecialty},
                        {"Doctor Specialty Id", DocSpecialtyId},
                        {"Product Id", ProductInfoViewModel?.ProductInfo?.ProductId},
                        {"Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString()},
                        {"Parent Consultation Id", ParentConsultationId},
                        {"Free Trial Offered", ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? freeTrialEnabled:false},
                        {"Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
                        {"Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                        {"Zaldazo Credits", ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance},
                        {"Credit Card Available", isCreditCardAvailable(ProductInfoViewModel?.UserPaymentMethods)},
                        {"Mada Card Available", isMadaCardAvailable(ProductInfoViewModel?.UserPaymentMethods)},
                        {"Payment Method", GetChosenPaymentMethod() },
                        { "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant },
                        { "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry }
                    };

            // product type
            if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.SubscriptionSlot)
            {
                // Added for every product that is not a subscription slot, as true or false; the
                // B.* keys below appear only when it is true. Dictionary.Add throws on a repeated
                // key, so each key added here must stay distinct.
                eventParams.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);

                // Everything inside this block uses bundle fields that exist only when the user
                // has bundle benefits.
                if (ProductInfoViewModel?.UserBundleBenefits != null)
                {
                    // These four keys are added even when their values are null, so the event
                    // still lists them.
                    eventParams.Add("B.BundleName", ProductInfoViewModel?.UserBundleBenefits?.BundleName);
                    eventParams.Add("B.BundleDescription", ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
                    eventParams.Add("B.BundleCode", ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
                    eventParams.Add("B.VoucherCode", ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);

                    // Each optional bundle field is added only when it is set, so a missing value
                    // leaves no key at all instead of a null entry.
                    if (ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate != null)
                    {
                        eventParams.Add("B.VoucherRedemptionDate", ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate);
                    }

                    // A null or empty corporate name leaves no key.
                    if (!ProductInfoViewModel.UserBundleBenefits.CorporateName.IsNullOrEmpty())
                    {
                        eventParams.Add("B.CorporateName", ProductInfoViewModel?.UserBundleBenefits?.CorporateName);
                    }

                    eventParams.Add("B.VoucherCreated", ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
                    eventParams.Add("B.MustLinkToDoctor", ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);

                    if (ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate != null)
                    {
                        eventParams.Add("B.BundleBenefitsStartDate", ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate);
                    }

                    if (ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations != null)
                    {
                        eventParams.Add("B.ConsumedDiscountedConsultations", ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations);
                    }

                    if (ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays != null)
                    {
                        eventParams.Add("B.TotalSubscriptionsInDays", ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays);
                    }

                    if (ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount != null)
                    {
                        eventParams.Add("B.SubscriptionConsultDiscount", ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount);
                    }

                    // The analytics key is B.BundleBenefitsEndDate, but its value comes from
                    // ConsultDiscountValidToDate.
                    if (ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate != null)
                    {
                        eventParams.Add("B.BundleBenefitsEndDate", ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate);
                    }

                    if (ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId != null)
                    {
                        eventParams.Add("B.MedicalCategoryId", ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId);
                    }

                    // The bundle's Modified value is sent under the key B.LastActivityDate.
                    if (ProductInfoViewModel.UserBundleBenefits.Modified != null)
                    {
                        eventParams.Add("B.LastActivityDate", ProductInfoViewModel?.UserBundleBenefits?.Modified);
                    }

                    // The quota keys depend on the string form of ConsultationType. "1" becomes
                    // "Consult" and adds B.BundleConsults and B.BundleConsumedConsults. "2"
                    // becomes "Session" and adds the matching Sessions keys. Any other string is
                    // sent unchanged and adds no extra keys.
                    var consultationType = ProductInfoViewModel.UserBundleBenefits.ConsultationType.ToString();

                    if (consultationType == "1")
                    {
                        consultationType = "Consult";
                        eventParams.Add("B.BundleConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                        eventParams.Add("B.BundleConsumedConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                    }
                    else if (consultationType == "2")
                    {
                        consultationType = "Session";
                        eventParams.Add("B.BundleSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                        eventParams.Add("B.BundleConsumedSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                    }

                    eventParams.Add("B.ConsultationType", consultationType);
                    // Quota and consumed counts are also sent under generic keys whatever the
                    // type, so for types "1" and "2" the same numbers appear twice under different
                    // keys.
                    eventParams.Add("B.BundleQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                    eventParams.Add("B.ConsumedQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                }

                // Insurance
                eventParams.Add("InsuranceProvidersAccepted", AcceptedInsuranceProviders.NullableCount() > 0);

                // The list of offered provider codes is sent only when it has at least one entry.
                if (!AcceptedInsuranceProvidersCodes.IsNullOrEmpty())
                {
                    eventParams.Add("InsuranceProvidersOffered", AcceptedInsuranceProvidersCodes);
                }

                // Both conditions must hold. If an eligibility result is stored but the check did
                // not pass, this key is false and the provider details below are not sent.
                eventParams.Add("InsuranceEligibilityRequestPassed", insuranceEligibilityResult != null && isInsuranceEligibilityPassed);

                if (insuranceEligibilityResult != null && isInsuranceEligibilityPassed)
                {
                    eventParams.Add("InsuranceEligibilityProviderCode", insuranceEligibilityResult?.Code);
                    eventParams.Add("InsuranceEligibilityProviderName", insuranceEligibilityResult?.Name_en);
                    // The share is scaled by 100 for reporting, so a stored 0.2 is sent as 20.
                    eventParams.Add("InsuranceEligibilityPatientSharePercentage", insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100f);
                    eventParams.Add("InsuranceEligibilityMaxPatientShare", insuranceEligibilityResult?.EligibilityMaxPatientShare);
                }

                // These patient keys are added whether or not an eligibility result exists. With a
                // null result, each value becomes null through the null-conditional access.
                eventParams.Add("PatientId", insuranceEligibilityResult?.PatientId);
                eventParams.Add("CapturedPatientId", insuranceEligibilityResult?.CapturedPatientId);
                eventParams.Add("PatientDOB", insuranceEligibilityResult?.PatientDOB);
                eventParams.Add("PatientGender", insuranceEligibilityResult?.PatientGender);
                eventParams.Add("PatientIsForSomeoneElse", insuranceEligibilityResult?.PatientIsForSomeoneElse);
                eventParams.Add("PatientRelationship", insuranceEligibilityResult?.PatientRelationship);
            }

            // Tracking happens before the zero-price override below, so "Payment Method" records
            // the method the user chose, not the forced credit path.
            Analytics.Track("Clicked Confirm Checkout", eventParams);


            // A free total, such as a fully discounted product, routes payment through Zaldazo
            // credit. All other flags are cleared so the credit branch is the first to match
            // below. These are activity fields, so the change persists after this call.
            if (totalPrice == 0)
            {
                SelectedPaymentProviderCode = PaymentProviderCodeEnum.z;
                SelectedPaymentMethod = Zaldazo.Backend.Service.ServiceModel.PaymentMethods.ZaldazoCredit;
                useZaldazoCredit = true; // use credit only
                useCreditCard = false;
                useSMSPayment = false;
                useWirePayment = false;
                useQitafPointsPayment = false;
                useCreditCard3DSecurePayment = false;
                useMadaPayment = false;
                useApplePayPayment = false;
                useSTCPayPayment = false;
                useBalanceRechargePayment = false;
            }

            // ProductType is always sent as WalkInClinic here, whatever ProductInfo.ProductType
            // holds. The eligibility result is attached only when the check passed.
            request = new ProductPurchaseRequest
            {
                BuyerUserAuthId = AppPreferencesHelper.GetInt("UserId"),
                ProductType = Zaldazo.Backend.Service.ServiceModel.ProductTypes.WalkInClinic,
                ProductId = ProductInfoViewModel.ProductInfo.ProductId,
                SellerUserAuthId = ProductSellerId,
                ParentConsultationId = ParentConsultationId,
                ProductCountryID = ProductCountryID,
                ProductPriceShownInCurrencyID = ProductPriceShownInCurrencyID,
                PaymentMethod = SelectedPaymentMethod,
                PaymentProviderCode = SelectedPaymentProviderCode,
                InsuranceEligibiltyRequest = isInsuranceEligibilityPassed ? insuranceEligibilityResult : null,
                PresentationCurrencyISOCode_en = ProductInfoViewModel?.ProductInfo?.TenantInfo?.PresentationCurrencyISOCode_en
            };

            // The branches are tested in a fixed order, and only the first true flag applies.
            // Hiding the payment methods section also forces credit. If no flag is true and the
            // section is shown, no branch runs, and the request keeps whatever its initializer and
            // type defaults give.
            if (useZaldazoCredit || hidePaymentMethodsSection)
            {
                request.UseZaldazoCredit = true; // use credit only
                request.UseCreditCard = false;
                request.UseSMSPayment = false;
                request.UseQitafPoints = false;
                request.UseApplePayPayment = false;
                request.UseMadaPayment = false;
                request.UseCreditCard3DSecurePayment = false;
                request.UseSTCPayPayment = false;
                // A reply without a balance entry counts as a zero balance, as on the screen.
                request.ZaldazoCreditBalance = ProductInfoViewModel.UserPaymentMethods.ZaldazoBalance?.ZaldazoCreditBalance ?? 0;
                request.isSubscription = isSubscription;
            }
            else if (useCreditCard)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = true;
                request.UseSMSPayment = false;
                request.UseQitafPoints = false;
                request.UseApplePayPayment = false;
                request.UseMadaPayment = false;
                request.UseCreditCard3DSecurePayment = false;
                request.UseSTCPayPayment = false;
                // CreditCard itself is read without a null check. Only missing card details are
                // tolerated, and then no CreditCardId is set.
                if (ProductInfoViewModel.UserPaymentMethods.CreditCard.CardDetails != null)
                {
                    request.CreditCardId = ProductInfoViewModel.UserPaymentMethods.CreditCard.CardDetails.Id;
                }
                request.isSubscription = isSubscription;
            }
            else if (useSMSPayment)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = false;
                request.UseSMSPayment = true;
                request.UseQitafPoints = false;
                request.UseApplePayPayment = false;
                request.UseMadaPayment = false;
                request.UseCreditCard3DSecurePayment = false;
                request.UseSTCPayPayment = false;
                request.isSubscription = isSubscription;

                // A subscription SMS confirmation also carries the subscription contract id and
                // the current user's id. A one-off purchase sends only the MSISDN, PIN and
                // transaction id as direct billing info.
                if (isSubscription)
                {
                    request.SMSSubscriptionPaymentInfo = new SMSPaymentSubscriptionConfirmationRequest
                    {
                        MSISDN = MSISDN,
                        PinCode = SMSPinCode,
                        Transactionid = SMSTransactionId,

                        SubscriptionContractId = SubscriptionContractId,
                        UserAuthId = CurrentUser.UserId
                    };
                }
                else
                {
                    request.SMSDirectBillingInfo = new DirectSMSPaymentConfirmationRequest
                    {
                        MSISDN = MSISDN,
                        PinCode = SMSPinCode,
                        Transactionid = SMSTransactionId
                    };
                }
            }
            else if (useQitafPointsPayment)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = false;
                request.UseSMSPayment = false;
                request.UseQitafPoints = true;
                request.UseApplePayPayment = false;
                request.UseMadaPayment = false;
                request.UseCreditCard3DSecurePayment = false;
                request.UseSTCPayPayment = false;
                request.isSubscription = isSubscription;

                // Qitaf attaches the SMS direct-billing data only for one-off purchases. For
                // subscriptions the request carries no extra confirmation data.
                if (!isSubscription)
                {
                    request.SMSDirectBillingInfo = new DirectSMSPaymentConfirmationRequest
                    {
                        MSISDN = MSISDN,
                        PinCode = SMSPinCode,
                        Transactionid = SMSTransactionId
                    };
                }
            }
            else if (useMadaPayment)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = false;
                request.UseSMSPayment = false;
                request.UseQitafPoints = false;
                request.UseMadaPayment = true;
                request.UseCreditCard3DSecurePayment = false;
                request.UseApplePayPayment = false;
                request.UseSTCPayPayment = false;

                // Unlike the plain card branch, this one tolerates a missing Mada method as well
                // as missing card details. In either case CreditCardId stays unset.
                if (ProductInfoViewModel.UserPaymentMethods.MadaPaymentMethod?.CardDetails != null)
                {
                    request.CreditCardId = ProductInfoViewModel.UserPaymentMethods.MadaPaymentMethod.CardDetails.Id;
                }
                request.isSubscription = isSubscription;
            }
            else if (useCreditCard3DSecurePayment)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = false;
                request.UseSMSPayment = false;
                request.UseQitafPoints = false;
                request.UseCreditCard3DSecurePayment = true;
                request.UseMadaPayment = false;
                request.UseApplePayPayment = false;
                request.UseSTCPayPayment = false;

                // A stored 3-D Secure card is referenced by id when present; otherwise no card id
                // is sent.
                if (ProductInfoViewModel.UserPaymentMethods.CreditCard3DSecurePaymentMethod?.CardDetails != null)
                {
                    request.CreditCardId = ProductInfoViewModel.UserPaymentMethods.CreditCard3DSecurePaymentMethod.CardDetails.Id;
                }
                request.isSubscription = isSubscription;
            }
            else if (useSTCPayPayment)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = false;
                request.UseSMSPayment = false;
                request.UseQitafPoints = false;
                request.UseSTCPayPayment = true;
                request.UseCreditCard3DSecurePayment = false;
                request.UseMadaPayment = false;
                request.UseApplePayPayment = false;

                request.isSubscription = isSubscription;
            }
            else if (useApplePayPayment)
            {
                request.UseZaldazoCredit = false;
                request.UseCreditCard = false;
                request.UseSMSPayment = false;
                request.UseQitafPoints = false;
                request.UseApplePayPayment = true;
                request.UseSTCPayPayment = false;
                request.UseCreditCard3DSecurePayment = false;
                request.UseMadaPayment = false;

                request.isSubscription = isSubscription;
            }

            // The promo code is attached only when the screen marked it valid. Otherwise
            // PromoCodeApplied and PromoCode keep their defaults.
            if (validPromoCodeApplied)
            {
                request.PromoCodeApplied = true;
                request.PromoCode = promoCode;
            }

            // This only ever sets the flag to true and never clears it, so it is left at its
            // default when promotions apply.
            if (ignoreProductPromotion)
            {
                request.IgnoreProductPromotion = true;
            }

            // The server receives the client-computed total, cast to float. It reflects the
            // zero-price case above when that applied.
            request.TotalCalculatedPrice = (float)totalPrice;

            // These four methods complete through a separate processing flow. They return here,
            // before the progress dialog and the direct purchase call, and take the request, a
            // display name and the same analytics parameters with them.
            if (useMadaPayment || useCreditCard3DSecurePayment || useSTCPayPayment || useApplePayPayment)
            {
                // "Payment" is only the starting value. Inside this block one of the four flags is
                // always true, so a localized name always replaces it.
                var displayName = "Payment";

                if (useMadaPayment)
                {
                    displayName = Globalization.LocalizedString("MadaCard");
                }
                else if (useCreditCard3DSecurePayment)
                {
                    displayName = Globalization.LocalizedString("CreditCard");
                }
                else if (useSTCPayPayment)
                {
                    displayName = Globalization.LocalizedString("STCPay");
                }
                else if (useApplePayPayment)
                {
                    displayName = Globalization.LocalizedString("ApplePay");
                }

                NavigateToAsyncCheckoutProcessing(request, displayName, eventParams);
                return;
            }

            // The dialog is dismissed in both the success and error callbacks, so either outcome
            // closes it.
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"), true, false);
            PaymentBLL.PurshaseProduct(request)
                .Success(q =>
                {
                    dialog?.Dismiss();

                    // The request is passed along with the reply, so result handling can see what
                    // was submitted.
                    ProcessCheckoutResult(request, q, false);
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();

                    // The error text comes from Logger.HandleExceptionAndGetErrorMsg, which turns
                    // the exception into the message the user sees.
                    DialogHelper.ShowErrorAlert(this,
                        Globalization.LocalizedString("Error"),
                        Logger.HandleExceptionAndGetErrorMsg(ex));

                    // After a failed purchase the screen's remote data is loaded and bound again
                    // through LoadAndBinRemoteData.
                    LoadAndBinRemoteData();
                });
        }
    }
}
