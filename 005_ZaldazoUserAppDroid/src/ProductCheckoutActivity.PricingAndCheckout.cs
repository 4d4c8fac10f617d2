/*
 * Computes the price shown at checkout and handles the confirm-checkout button.
 * UpdatePricePerProviderFees turns the product price, promotion percentage, provider fees and
 * optional VAT into a rounded ProductFinalPrice. UpdatePricePerPromoCode feeds a promo discount
 * into that calculation and then refreshes local data and the bound views. CheckoutBtnClicked
 * first requires a payment method unless that section is hidden. Wire transfer only records an
 * analytics event and shows instructions, and every other method asks for confirmation before
 * SubmitPurchaseRequest runs.
 */
using Android.Views;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Java.Interop;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : Zaldazo.Droid.Core.BaseActivity, View.IOnTouchListener
    {
        public void UpdatePricePerProviderFees()
        {
            // Starts from the list price, which is used unchanged when no promotion applies.
            float priceBeforeDiscounts = this.ProductInfoViewModel.ProductInfo.ProductPrice;

            // The percentage is used as a fraction, so 0.1 takes 10% off. A price of 100 with 0.1
            // becomes 90, and zero or negative values leave the price untouched.
            if (this.ProductInfoViewModel.ProductInfo.PromotionDiscountPercentage > 0)
            {
                priceBeforeDiscounts = this.ProductInfoViewModel.ProductInfo.ProductPrice -
                    (this.ProductInfoViewModel.ProductInfo.ProductPrice * this.ProductInfoViewModel.ProductInfo.PromotionDiscountPercentage);
            }

            // A product that is free after discount carries no provider fee. There is no else
            // branch, so a non-zero price keeps whatever PaymentProviderFees already holds.
            if (priceBeforeDiscounts == 0)
            {
                this.PaymentProviderFees = 0;
            }

            // A non-null VATValue decides whether VAT applies at all. The stored value is then
            // overwritten on every call with a figure recomputed from VATPercentage.
            if (this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.VATValue != null)
            {
                // VAT is charged on the discounted price plus fees. For example, 90 plus 5 in fees
                // at 0.15 gives a VATValue of 14.25.
                this.ProductInfoViewModel.ProductInfo.TenantInfo.VATValue = (priceBeforeDiscounts + this.PaymentProviderFees) * this.ProductInfoViewModel.ProductInfo.TenantInfo.VATPercentage;
                this.ProductInfoViewModel.ProductInfo.ProductFinalPrice = priceBeforeDiscounts + this.PaymentProviderFees + this.ProductInfoViewModel.ProductInfo.TenantInfo.VATValue.Value;
                // Rounds to a whole amount with halves going up in magnitude. Continuing the
                // example, 109.25 becomes 109, while 109.5 would become 110.
                this.ProductInfoViewModel.ProductInfo.ProductFinalPrice = (float)Math.Round(this.ProductInfoViewModel.ProductInfo.ProductFinalPrice, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Without VAT the final price is only the discounted price plus fees, rounded the
                // same way.
                this.ProductInfoViewModel.ProductInfo.ProductFinalPrice = priceBeforeDiscounts + this.PaymentProviderFees;
                this.ProductInfoViewModel.ProductInfo.ProductFinalPrice = (float)Math.Round(this.ProductInfoViewModel.ProductInfo.ProductFinalPrice, 0, MidpointRounding.AwayFromZero);
            }
        }

        public void UpdatePricePerPromoCode()
        {
            // The promo code's percentage replaces any promotion percentage the product already
            // had rather than stacking with it.
            this.ProductInfoViewModel.ProductInfo.PromotionDiscountPercentage = this.promoCodeDiscountPercentage;
            // The price is recomputed before UpdateLocalData and BindData so both see the new
            // final price.
            UpdatePricePerProviderFees();
            UpdateLocalData();
            BindData();
        }

        /// <summary>
        /// Flags are checked in a fixed order and the first true one wins. If several flags are
        /// set, the earlier label is returned, and "None" means no flag is set.
        /// </summary>
        public string GetChosenPaymentMethod()
        {
            if (this.useZaldazoCredit)
                return "Zaldazo Credits";
            if (this.useCreditCard)
                return "Credit Card";
            if (this.useCreditCard3DSecurePayment)
                return "Credit Card 3DSecure";
            if (this.useMadaPayment)
                return "Mada Card";
            if (this.useSMSPayment)
                return "SMS Payment";
            if (this.useWirePayment)
                return "Wire Transfer";
            if (this.useSTCPayPayment)
                return "STC Pay";
            if (this.useApplePayPayment)
                return "Apple Pay";
            if (this.useBalanceRechargePayment)
                return "Balance Recharge";
            if (this.useQitafPointsPayment)
                return "Qitaf Points";

            return "None";
        }

        /// <summary>
        /// The Export attribute exposes the method to Java under this name, so a layout click
        /// handler can reach it.
        /// </summary>
        [Export("CheckoutBtnClicked")]
        public void CheckoutBtnClicked(View v)
        {
            // Validation
            if (!this.hidePaymentMethodsSection
               && !this.useZaldazoCredit && !this.useCreditCard && !this.useSMSPayment && !this.useWirePayment
                && !this.useQitafPointsPayment && !this.useApplePayPayment && !this.useMadaPayment && !this.useCreditCard3DSecurePayment
                && !this.useSTCPayPayment && !this.useBalanceRechargePayment)
            {
                // Shows the error and stops before any analytics or purchase step runs.
                DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("MustSelectPaymentMethod"));
                return;
            }

            Dictionary<string, object> analyticsAttributes;
            // The wire transfer path never reaches the confirmation dialog or
            // SubmitPurchaseRequest. It only tracks the click and shows transfer instructions.
            if (useWirePayment == true)
            {
                // Most values use null-conditional access, so a missing view model part is
                // recorded as null rather than skipped. Free trial is reported as offered only for
                // subscription products.
                analyticsAttributes = new Dictionary<string, object> {
                    { "Doctor Name", this.DocName},
                    { "Doctor Id", this.ProductSellerId},
                    { "Doctor Specialty", this.DocSpecialty},
                    { "Doctor Specialty Id", this.DocSpecialtyId},
                    { "Product Id", this.ProductInfoViewModel?.ProductInfo?.ProductId },
                    { "Parent Consultation Id", this.ParentConsultationId},
                    { "Product Type", this.ProductInfoViewModel?.ProductInfo?.ProductType.ToString()},
                    { "Product Price", this.ProductInfoViewModel?.ProductInfo?.ProductPrice},
                    { "Free Trial Offered", this.ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? this.freeTrialEnabled : false},
                    { "Product Final Price", this.ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
                    { "Zaldazo Credits", this.ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance},
                    { "Credit Card Available", isCreditCardAvailable(this.ProductInfoViewModel?.UserPaymentMethods) },
                    { "Mada Card Available", isMadaCardAvailable(this.ProductInfoViewModel?.UserPaymentMethods) },
                    { "Payment Method", GetChosenPaymentMethod()},
                    { "Doctor Tenant", this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
                    { "Doctor Country", this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}
                };
                // Bundle and insurance details are attached only when the product being bought is
                // not itself a bundle subscription.
                if (this.ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.BundleSubscription)
                {
                    analyticsAttributes.Add("B.TreatedUnderBundleBenefits", (this.ProductInfoViewModel?.UserBundleBenefits != null));
                    if (this.ProductInfoViewModel?.UserBundleBenefits != null)
                    {
                        analyticsAttributes.Add("B.BundleName", this.ProductInfoViewModel?.UserBundleBenefits?.BundleName);
                        analyticsAttributes.Add("B.BundleDescription", this.ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
                        analyticsAttributes.Add("B.BundleCode", this.ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
                        analyticsAttributes.Add("B.VoucherCode", this.ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);
                        // Optional bundle fields are added only when present, so their keys are
                        // absent rather than null.
                        if (this.ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate != null)
                            analyticsAttributes.Add("B.VoucherRedemptionDate", this.ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate);
                        analyticsAttributes.Add("B.VoucherCreated", this.ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
                        analyticsAttributes.Add("B.MustLinkToDoctor", this.ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);
                        // The comparison with true makes a null bundle or a null or empty
                        // corporate name skip this key.
                        if (!this.ProductInfoViewModel?.UserBundleBenefits?.CorporateName.IsNullOrEmpty() == true)
                        {
                            analyticsAttributes.Add("B.CorporateName", this.ProductInfoViewModel?.UserBundleBenefits?.CorporateName);
                        }
                        if (this.ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate != null)
                            analyticsAttributes.Add("B.BundleBenefitsStartDate", this.ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate);
                        if (this.ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations != null)
                            analyticsAttributes.Add("B.ConsumedDiscountedConsultations", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations);
                        if (this.ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays != null)
                            analyticsAttributes.Add("B.TotalSubscriptionsInDays", this.ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays);
                        if (this.ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount != null)
                            analyticsAttributes.Add("B.SubscriptionConsultDiscount", this.ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount);
                        // The consult discount end date is recorded under the
                        // BundleBenefitsEndDate key.
                        if (this.ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate != null)
                            analyticsAttributes.Add("B.BundleBenefitsEndDate", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate);
                        if (this.ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId != null)
                            analyticsAttributes.Add("B.MedicalCategoryId", this.ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId);
                        // The Modified timestamp is recorded as the last activity date.
                        if (this.ProductInfoViewModel.UserBundleBenefits.Modified != null)
                            analyticsAttributes.Add("B.LastActivityDate", this.ProductInfoViewModel?.UserBundleBenefits?.Modified);
                        var consultationType = this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationType;
                        // The string form of the consultation type picks the label. "1" becomes
                        // Consult and "2" becomes Session, each with its own quota keys. Any other
                        // value keeps its raw string and gets no type-specific quota keys.
                        var consultationTypebyName = consultationType.ToString();
                        if (consultationTypebyName == "1")
                        {
                            consultationTypebyName = "Consult";
                            analyticsAttributes.Add("B.BundleConsults", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                            analyticsAttributes.Add("B.BundleConsumedConsults", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                        }
                        else if (consultationTypebyName == "2")
                        {
                            consultationTypebyName = "Session";
                            analyticsAttributes.Add("B.BundleSessions", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                            analyticsAttributes.Add("B.BundleConsumedSessions", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                        }
                        analyticsAttributes.Add("B.ConsultationType", consultationTypebyName);
                        // The generic quota and consumed counts are added for every consultation
                        // type, alongside any type-specific keys above.
                        analyticsAttributes.Add("B.BundleQuota", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                        analyticsAttributes.Add("B.ConsumedQuota", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                    }
                    // True only when at least one accepted insurance provider is present.
                    analyticsAttributes.Add("InsuranceProvidersAccepted", this.AcceptedInsuranceProviders.NullableCount() > 0);
                    if (!this.AcceptedInsuranceProvidersCodes.IsNullOrEmpty())
                    {
                        analyticsAttributes.Add("InsuranceProvidersOffered", this.AcceptedInsuranceProvidersCodes);
                    }
                    // Eligibility counts as passed only when a result exists and the passed flag
                    // is set. The same test gates the provider details below.
                    analyticsAttributes.Add("InsuranceEligibilityRequestPassed", this.insuranceEligibilityResult != null && this.isInsuranceEligibilityPassed);
                    if (this.insuranceEligibilityResult != null && this.isInsuranceEligibilityPassed)
                    {
                        analyticsAttributes.Add("InsuranceEligibilityProviderCode", this.insuranceEligibilityResult?.Code);
                        analyticsAttributes.Add("InsuranceEligibilityProviderName", this.insuranceEligibilityResult?.Name_en);
                        // The patient share is stored as a fraction and scaled by 100 here, so 0.2
                        // is recorded as 20.
                        analyticsAttributes.Add("InsuranceEligibilityPatientSharePercentage", this.insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100);
                        analyticsAttributes.Add("InsuranceEligibilityMaxPatientShare", this.insuranceEligibilityResult?.EligibilityMaxPatientShare);
                    }
                    // Patient fields are added whether or not eligibility passed, and become null
                    // when there is no eligibility result.
                    analyticsAttributes.Add("PatientId", this.insuranceEligibilityResult?.PatientId);
                    analyticsAttributes.Add("CapturedPatientId", this.insuranceEligibilityResult?.CapturedPatientId);
                    analyticsAttributes.Add("PatientDOB", this.insuranceEligibilityResult?.PatientDOB);
                    analyticsAttributes.Add("PatientGender", this.insuranceEligibilityResult?.PatientGender);
                    analyticsAttributes.Add("PatientIsForSomeoneElse", this.insuranceEligibilityResult?.PatientIsForSomeoneElse);
                    analyticsAttributes.Add("PatientRelationship", this.insuranceEligibilityResult?.PatientRelationship);
                }

                Zaldazo.Droid.Core.Analytics.Track("Clicked Confirm Checkout", analyticsAttributes);
                // This informational alert has no callback, so the purchase flow ends here for
                // wire transfers.
                DialogHelper.ShowAlert(this, null, Globalization.LocalizedString("WireTransferPurchaseInstruction"));
                return;
            }

            // This is the default prompt for one-off purchases. Subscriptions replace it below
            // with a free-trial or regular subscription prompt.
            String confirmAlertMessage = Globalization.LocalizedString("PurchaseConfirm");

            if (this.isSubscription)
            {
                if (this.freeTrialEnabled)
                {
                    confirmAlertMessage = Globalization.LocalizedString("SubscriptionPurchaseConfirmFreeTrial");
                }
                else
                {
                    confirmAlertMessage = Globalization.LocalizedString("SubscriptionPurchaseConfirm");
                }
            }

            String message = "";

            // The free-trial prompt is used as written, with no price inserted into it.
            if (this.isSubscription && this.freeTrialEnabled)
            {
                message = confirmAlertMessage;
            }
            else
            {
                // Other prompts act as format strings that receive totalPrice, formatted in the
                // presentation currency and app language. This is a separate value from
                // ProductFinalPrice.
                message = String.Format(confirmAlertMessage, PriceFormatter.GetPriceWithCurrencyInAppLanguage(totalPrice, this.PresentationCurrencyShortName));
            }

            // The purchase request is sent only when the user accepts. The null cancel action
            // means dismissing the dialog does nothing further.
            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), message,
            () =>
            {
                SubmitPurchaseRequest();
            }, null);

        }
    }
}
