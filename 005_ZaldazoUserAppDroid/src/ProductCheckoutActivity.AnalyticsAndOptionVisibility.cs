/*
 * Builds the property dictionary for a product purchase analytics event, and shows or hides
 * payment-option and price rows on the checkout screen. GetAnalyticsEventPropertiesObject reads
 * the product view model, the purchase request and response, and activity state such as the chosen
 * payment method, promo code, SMS operator and insurance eligibility result. It adds
 * bundle-benefit and insurance keys only when the product is not a bundle. Each Show/Hide method
 * sets a boolean field and the visibility of a row, and usually that row's separator, so the field
 * and the screen stay in step.
 */
using System;
using System.Collections.Generic;

using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

using Zaldazo.Droid.Core;
using Zaldazo.UserApp.Droid;

using PCLStorage;

using ServiceStack;

using static Android.Views.View;

using Color = Android.Graphics.Color;
using Exception = System.Exception;
using Type = System.Type;
using Uri = Android.Net.Uri;
using Environment = System.Environment;
using RadioButton = Android.Widget.RadioButton;
using System.Security.Cryptography;
using Android.Runtime;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : BaseActivity, IOnTouchListener
    {
        #region Payment
        /// <summary>
        /// Returns a new dictionary of event properties on each call. Request and response are read
        /// through null-conditional access, so when either is null their values are stored as null
        /// instead of throwing. ProductInfoViewModel.ProductInfo is dereferenced directly for the
        /// free-trial and tenant entries, so it must be set before this is called.
        /// </summary>
        public Dictionary<string, object> GetAnalyticsEventPropertiesObject(ProductPurchaseRequest request, ProductPurchaseResponse response)
        {
            // The collection initializer calls Add for each pair, which throws on a repeated key,
            // so every key here must stay distinct from the others and from those added below.
            // "Free Trial Offered" is false for any non-subscription product, whatever
            // freeTrialEnabled holds.
            var result = new Dictionary<string, object>
            {
                { "Doctor Name", DocName },
                { "Doctor Id", ProductSellerId },
                { "Doctor Specialty", DocSpecialty },
                { "Doctor Specialty Id", DocSpecialtyId },

                { "Product Id" , ProductInfoViewModel?.ProductInfo?.ProductId },
                { "Product Type" , ProductInfoViewModel?.ProductInfo?.ProductType.ToString() },
                { "Parent Consultation Id" , ParentConsultationId },
                { "Product In Promotion" , ProductInfoViewModel?.ProductInfo?.ProductInPromotion },
                { "Product Promotion Discount" , ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage },
                { "Product Price" , ProductInfoViewModel?.ProductInfo?.ProductPrice },
                { "Product Final Price" , ProductInfoViewModel?.ProductInfo?.ProductFinalPrice },

                { "Request Total Calculated Price" , request?.TotalCalculatedPrice },
                { "Zaldazo Credits" , ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance },

                { "Credit Card Available" , isCreditCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },
                { "Mada Card Available" , isMadaCardAvailable(ProductInfoViewModel?.UserPaymentMethods) },

                { "Free Trial Offered" , ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? freeTrialEnabled : false },

                { "Payment Method" , GetChosenPaymentMethod() },
                { "SMS Operator" , SMSOperatorName },
                { "Used Promo Code", validPromoCodeApplied },
                { "Promo Code", promoCode },
                { "Response Status", response?.ResponseStatus?.Message },

                { "Doctor Tenant", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerTenant },
                { "Doctor Country", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerCountry }
            };

            // A null ProductInfo or ProductType compares unequal to Bundle, so those cases also
            // receive the bundle-benefit and insurance keys below. Only a confirmed bundle
            // purchase skips them.
            if (ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Bundle)
            {
                // This key is written even when it is false, so every non-bundle event carries it
                // and can be filtered on. The detailed "B." keys follow only when benefits exist.
                result.Add("B.TreatedUnderBundleBenefits", ProductInfoViewModel?.UserBundleBenefits != null);
                if (ProductInfoViewModel?.UserBundleBenefits != null)
                {
                    result.Add("B.BundleName", ProductInfoViewModel?.UserBundleBenefits?.BundleName);
                    result.Add("B.BundleDescription", ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
                    result.Add("B.BundleCode", ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
                    result.Add("B.VoucherCode", ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);
                    // Optional fields are added only when non-null, so an absent value leaves the
                    // key out rather than storing null. The unconditional fields around them are
                    // always present once benefits exist.
                    if (ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate != null) { result.Add("B.VoucherRedemptionDate", ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate); }
                    if (!ProductInfoViewModel.UserBundleBenefits.CorporateName.IsNullOrEmpty()) { result.Add("B.CorporateName", ProductInfoViewModel?.UserBundleBenefits?.CorporateName); }
                    result.Add("B.VoucherCreated", ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
                    result.Add("B.MustLinkToDoctor", ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);
                    if (ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate != null) { result.Add("B.BundleBenefitsStartDate", ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate); }
                    if (ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations != null) { result.Add("B.ConsumedDiscountedConsultations", ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations); }
                    if (ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays != null) { result.Add("B.TotalSubscriptionsInDays", ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays); }
                    if (ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount != null) { result.Add("B.SubscriptionConsultDiscount", ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount); }
                    if (ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate != null) { result.Add("B.BundleBenefitsEndDate", ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate); }
                    if (ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId != null) { result.Add("B.MedicalCategoryId", ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId); }
                    if (ProductInfoViewModel.UserBundleBenefits.Modified != null) { result.Add("B.LastActivityDate", ProductInfoViewModel?.UserBundleBenefits?.Modified); }
                    // The enum value is converted to its name and compared with the names of
                    // ConsultationType members. For example, a Consult benefit has its name
                    // replaced by the EnumExtensions Consult name, and its quota and consumption
                    // are stored under the consult-specific keys. Any other type keeps its own
                    // name and gets only the generic keys added after this block.
                    var consultationType = ProductInfoViewModel.UserBundleBenefits.ConsultationType.ToString();
                    if (consultationType == ConsultationType.Consult.ToString())
                    {
                        consultationType = EnumExtensions.ConsultationTypeEnum.Consult.ToString();
                        result.Add("B.BundleConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                        result.Add("B.BundleConsumedConsults", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                    }
                    else if (consultationType == ConsultationType.Session.ToString())
                    {
                        consultationType = EnumExtensions.ConsultationTypeEnum.Session.ToString();
                        result.Add("B.BundleSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                        result.Add("B.BundleConsumedSessions", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                    }

                    // These generic keys are added for every consultation type. For Consult and
                    // Session the same quota and consumed values therefore appear twice, under
                    // both the type-specific and the generic names.
                    result.Add("B.ConsultationType", consultationType);
                    result.Add("B.BundleQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
                    result.Add("B.ConsumedQuota", ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
                }
                // True only when the accepted-provider list holds at least one entry. The provider
                // codes are added only when that list is non-empty, so the key is absent
                // otherwise.
                result.Add("InsuranceProvidersAccepted", AcceptedInsuranceProviders.NullableCount() > 0);
                if (!AcceptedInsuranceProvidersCodes.IsNullOrEmpty()) { result.Add("InsuranceProvidersOffered", AcceptedInsuranceProvidersCodes); }
                // Eligibility counts as passed only when a result object exists and the pass flag
                // is set. A set flag with a null result still reports false here and skips the
                // provider details.
                result.Add("InsuranceEligibilityRequestPassed", insuranceEligibilityResult != null && isInsuranceEligibilityPassed);
                if (insuranceEligibilityResult != null && isInsuranceEligibilityPassed)
                {
                    result.Add("InsuranceEligibilityProviderCode", insuranceEligibilityResult?.Code);
                    result.Add("InsuranceEligibilityProviderName", insuranceEligibilityResult?.Name_en);
                    // The share is held as a fraction and reported as a percentage: 0.2 becomes
                    // 20. A null share stays null through the multiplication.
                    result.Add("InsuranceEligibilityPatientSharePercentage", insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100);
                    result.Add("InsuranceEligibilityMaxPatientShare", insuranceEligibilityResult?.EligibilityMaxPatientShare);
                }
                // The patient keys are added even when eligibility failed or no result exists. In
                // that case each value is null because of the null-conditional access.
                result.Add("PatientId", insuranceEligibilityResult?.PatientId);
                result.Add("CapturedPatientId", insuranceEligibilityResult?.CapturedPatientId);
                result.Add("PatientDOB", insuranceEligibilityResult?.PatientDOB);
                result.Add("PatientGender", insuranceEligibilityResult?.PatientGender);
                result.Add("PatientIsForSomeoneElse", insuranceEligibilityResult?.PatientIsForSomeoneElse);
                result.Add("PatientRelationship", insuranceEligibilityResult?.PatientRelationship);
            }
            return result;
        }
        /// <summary>
        /// True when the buyer has an enabled card method with a saved card.
        /// </summary>
        bool isCreditCardAvailable(UserPaymentMethods paymentMethods)
        {
            // The checks run left to right, and && stops at the first false one. This keeps
            // CreditCard from being dereferenced when it is null, so a missing payment-methods
            // object simply yields false.
            return paymentMethods?.CreditCard != null && paymentMethods.CreditCard.isEnabled && paymentMethods.CreditCard.CardDetails != null;
        }

        /// <summary>
        /// True when the buyer has an enabled mada method with a saved mada card.
        /// </summary>
        bool isMadaCardAvailable(UserPaymentMethods paymentMethods)
        {
            // Same short-circuit order as the card check, but applied to the mada method. A null
            // paymentMethods or a method without saved card details yields false.
            return paymentMethods?.MadaPaymentMethod != null && paymentMethods.MadaPaymentMethod.isEnabled && paymentMethods.MadaPaymentMethod.CardDetails != null;
        }

        /// <summary>
        /// The flag is set before the views change, so the field agrees with the screen once the
        /// method returns. ViewStates.Gone, used by the Hide methods, removes a row and its
        /// separator from layout entirely rather than leaving blank space as Invisible would.
        /// </summary>
        void ShowWireTransferPaymentMethod()
        {
            isWireTransferEnabled = true;
            WireTransferPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorWire.Visibility = ViewStates.Visible;
        }

        void HideWireTransferPaymentMethod()
        {
            isWireTransferEnabled = false;
            WireTransferPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorWire.Visibility = ViewStates.Gone;
        }

        void ShowQitafPointsPaymentMethod()
        {
            isQitafPointsEnabled = true;
            QitafPointsPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorQitaf.Visibility = ViewStates.Visible;
        }

        void HideQitafPointsPaymentMethod()
        {
            isQitafPointsEnabled = false;
            QitafPointsPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorQitaf.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// The SMS option follows the same pattern, but its flag records whether SMS payment is
        /// supported rather than enabled.
        /// </summary>
        void ShowSMSPaymentOption()
        {
            isSMSPaymentSupported = true;
            SMSPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorSMS.Visibility = ViewStates.Visible;
        }

        void HideSMSPaymentOption()
        {
            isSMSPaymentSupported = false;
            SMSPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorSMS.Visibility = ViewStates.Gone;
        }

        void ShowCreditCardPaymentOption()
        {
            isCreditCardPaymentEnabled = true;
            creditCardRow.Visibility = ViewStates.Visible;
            viewSeparatorCreditCard.Visibility = ViewStates.Visible;
        }

        void HideCreditCardPaymentOption()
        {
            isCreditCardPaymentEnabled = false;
            creditCardRow.Visibility = ViewStates.Gone;
            viewSeparatorCreditCard.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The 3-D Secure card row has its own flag and views, separate from the plain credit card
        /// row. Showing or hiding one leaves the other unchanged.
        /// </summary>
        void ShowCreditCard3DSecurePaymentOption()
        {
            isCreditCard3DSecurePaymentEnabled = true;
            CreditCard3DsPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorCreditCard3Ds.Visibility = ViewStates.Visible;
        }

        void HideCreditCard3DSecurePaymentOption()
        {
            isCreditCard3DSecurePaymentEnabled = false;
            CreditCard3DsPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorCreditCard3Ds.Visibility = ViewStates.Gone;
        }

        void ShowMadaPaymentOption()
        {
            isMadaPaymentEnabled = true;
            MadaCardPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorMada.Visibility = ViewStates.Visible;
        }

        void HideMadaPaymentOption()
        {
            isMadaPaymentEnabled = false;
            MadaCardPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorMada.Visibility = ViewStates.Gone;
        }

        void ShowSTCPayPaymentOption()
        {
            isSTCPayPaymentEnabled = true;
            STCPayPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorSTCPay.Visibility = ViewStates.Visible;
        }
        void HideSTCPayPaymentOption()
        {
            isSTCPayPaymentEnabled = false;
            STCPayPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorSTCPay.Visibility = ViewStates.Gone;
        }
        void ShowApplePayPaymentOption()
        {
            isApplePayPaymentEnabled = true;
            ApplePayPaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorApplePay.Visibility = ViewStates.Visible;
        }
        void HideApplePayPaymentOption()
        {
            isApplePayPaymentEnabled = false;
            ApplePayPaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorApplePay.Visibility = ViewStates.Gone;
        }

        void ShowBalanceRechargePaymentOption()
        {
            isBalanceRechargePaymentEnabled = true;
            BalanceRechargePaymentRow.Visibility = ViewStates.Visible;
            viewSeparatorBalanceaRechage.Visibility = ViewStates.Visible;
        }

        void HideBalanceRechargePaymentOption()
        {
            isBalanceRechargePaymentEnabled = false;
            BalanceRechargePaymentRow.Visibility = ViewStates.Gone;
            viewSeparatorBalanceaRechage.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Unlike the payment flags above, this field has the inverted sense. Showing the credit
        /// row sets hideZaldazoCreditPaymentOption to false, and hiding it sets it to true.
        /// </summary>
        void ShowZaldazoCreditPaymentOption()
        {
            hideZaldazoCreditPaymentOption = false;
            zaldazoCreditRow.Visibility = ViewStates.Visible;
            viewSeparatorZaldazoCredit.Visibility = ViewStates.Visible;
        }

        void HideZaldazoCreditPaymentOption()
        {
            hideZaldazoCreditPaymentOption = true;
            zaldazoCreditRow.Visibility = ViewStates.Gone;
            viewSeparatorZaldazoCredit.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Uses the same inverted flag sense as the credit row. Only the section container is
        /// hidden, as the promo section has no separator of its own.
        /// </summary>
        void HidePromoCodeSection()
        {
            hidePromoCodeSection = true;
            promoCodeSectionContainer.Visibility = ViewStates.Gone;
        }

        void ShowPromoCodeSection()
        {
            hidePromoCodeSection = false;
            promoCodeSectionContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Hides the unit price and discount rows together with two separators.
        /// priceAndDiscountHidden is set to true so the hidden state is recorded in a field.
        /// </summary>
        void HideUnitPriceAndDiscount()
        {
            priceAndDiscountHidden = true;
            viewSeparator1.Visibility = ViewStates.Gone;
            viewSeparator2.Visibility = ViewStates.Gone;
            rowUnitPrice.Visibility = ViewStates.Gone;
            rowDiscount.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// providerFeesHidden is also a hide-sense flag, so showing the fees row sets it to false.
        /// The row and viewSeparator9 are always toggled together.
        /// </summary>
        void ShowPaymentProviderFees()
        {
            providerFeesHidden = false;
            rowProviderFees.Visibility = ViewStates.Visible;
            viewSeparator9.Visibility = ViewStates.Visible;
        }

        void HidePaymentProviderFees()
        {
            providerFeesHidden = true;
            rowProviderFees.Visibility = ViewStates.Gone;
            viewSeparator9.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Unlike the other methods, this sets no field. The only record that VAT is hidden is the
        /// view state of rowVat and viewSeparator6.
        /// </summary>
        void HideValueAddedTaxRow()
        {
            rowVat.Visibility = ViewStates.Gone;
            viewSeparator6.Visibility = ViewStates.Gone;
        }
        #endregion
    }
}
