/*
 * Drives the checkout screen once product data has been loaded: it shows the layout, binds prices,
 * toggles the payment and promo-code sections and sends an analytics event describing the checkout
 * state. BindCheckoutData runs BindData, asks for re-pricing when a promo code is already applied,
 * and hides payment when the total is zero. ApplyPromoCodeBtnClicked posts the entered code to the
 * backend through the payment client. On success it stores the discount, switches off SMS payment
 * and insurance, and calls UpdatePricePerPromoCode. The activity fields validPromoCodeApplied,
 * promoCodeDiscountPercentage, totalPrice and hidePaymentMethodsSection carry this state between
 * the calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using AndroidX.AppCompat.Widget;

using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Zaldazo.UserApp.Droid;
using ServiceStack;
using static Android.Views.View;
using static Zaldazo.Droid.Core.Globalization;

namespace Zaldazo.UserApp.Droid
{
	public partial class ProductCheckoutActivity : BaseActivity, IOnTouchListener
	{
		private string creditCardDetails = string.Empty;
		private string creditCardMadaDetails = string.Empty;
		private string ZaldazoCreditCurrencyShortName = string.Empty;
		/// <summary>
		/// Code entered by the user; ApplyPromoCodeBtnClicked shows an alert and returns without
		/// any request while this is null or empty.
		/// </summary>
		private string promoCode = string.Empty;

		int? selectedInsuranceProviderRowIndexPath = 0;
		string InsuranceBenefitsDescriptionText = string.Empty;
		string SupportedCreditCards = $"VISA | MasterCard";

		string SMSOperatorName = "";

		/// <summary>
		/// The VAT row and its separator are made visible together, so the divider never appears
		/// without the row it separates.
		/// </summary>
		void ShowValueAddedTaxRow()
        {
			this.rowVat.Visibility = ViewStates.Visible;
			this.viewSeparator6.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// The flag is set alongside the visibility change so other code can test it without
		/// reading view state. The promo section is hidden with the payment methods, so no further
		/// code can be entered until UnHidePaymentSection reverses both.
		/// </summary>
		void HidePaymentSection()
		{
			this.hidePaymentMethodsSection = true;

			this.paymentMethodsSectionContainer.Visibility = ViewStates.Gone;
			this.promoCodeSectionContainer.Visibility = ViewStates.Gone;
		}

		void UnHidePaymentSection()
		{
			this.hidePaymentMethodsSection = false;

			this.paymentMethodsSectionContainer.Visibility = ViewStates.Visible;
			this.promoCodeSectionContainer.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// The root layout is made visible before binding. The zero-total check comes after the
		/// re-pricing call, and when it applies BindData runs a second time with
		/// hidePaymentMethodsSection already set.
		/// </summary>
		void BindCheckoutData()
		{
			this.rootLayout.Visibility = ViewStates.Visible;

			this.BindData();

			// The points note appears only when that payment method object exists and is enabled;
			// otherwise it is set to Gone, so binding again also clears a note that was shown
			// earlier.
			if (this.ProductInfoViewModel.UserPaymentMethods.QitafPoints != null && this.ProductInfoViewModel.UserPaymentMethods.QitafPoints.isEnabled)
            {
				this.tvQitafNotes.Visibility = ViewStates.Visible;
				this.tvQitafNotes.Text = LocalizedString("QitafNotesDesc");
			}
			else
				this.tvQitafNotes.Visibility = ViewStates.Gone;

			if (this.validPromoCodeApplied)
			{
				// if there is valid promo code call API to recalculate cost
				this.UpdatePricePerPromoCode();
			}

			if (this.totalPrice == 0)
			{
				this.HidePaymentSection();
				this.BindData();
			}

			// Entries reached through ?. go into the event as null values rather than being left
			// out; "Free Trial Offered" is false for any product that is not a subscription.
			var properties = new Dictionary<string, object> {
				{ "Doctor Name", this.DocName},
				{ "Doctor Id", this.ProductSellerId},
				{ "Doctor Specialty", this.DocSpecialty},
				{ "Doctor Specialty Id", this.DocSpecialtyId},
				{ "Parent Consultation Id", this.ParentConsultationId },
				{ "Product Id", this.ProductInfoViewModel?.ProductInfo?.ProductId},
				{ "Product Type", this.ProductInfoViewModel?.ProductInfo?.ProductType.ToString()},
				{ "Free Trial Offered", (this.ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? this.freeTrialEnabled : false)},
				{ "Product Price", this.ProductInfoViewModel?.ProductInfo?.ProductPrice},
				{ "Product Final Price", this.ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
				{ "Product In Promotion", this.ProductInfoViewModel?.ProductInfo?.ProductInPromotion},
				{ "Product Promotion Discount", this.ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
				{ "User Can Utilize Promotion", this.ProductInfoViewModel?.ProductInfo?.UserCantBenefitFromProductPromotion},
				{ "Zaldazo Credits", this.ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance},
				{ "Credit Card Available", isCreditCardAvailable(this.ProductInfoViewModel?.UserPaymentMethods)},
				{ "Mada Card Available", isMadaCardAvailable(this.ProductInfoViewModel?.UserPaymentMethods)},
				{ "Doctor Tenant", this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
				{ "Doctor Country", this.ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}
			};

			// Bundle products get only the base properties; bundle-benefit, insurance and patient
			// keys are added only for other product types.
			if (this.ProductInfoViewModel?.ProductInfo?.ProductType != ProductTypes.Bundle)
			{
				// True whenever a bundle-benefits object exists, and the B.* detail keys below are
				// added only in that case.
				properties.Add("B.TreatedUnderBundleBenefits", this.ProductInfoViewModel?.UserBundleBenefits != null);

				if (this.ProductInfoViewModel?.UserBundleBenefits != null)
				{
					properties.Add("B.BundleName", this.ProductInfoViewModel?.UserBundleBenefits?.BundleName);
					properties.Add("B.BundleDescription", this.ProductInfoViewModel?.UserBundleBenefits?.BundleDescription);
					properties.Add("B.BundleCode", this.ProductInfoViewModel?.UserBundleBenefits?.BundleCode);
					properties.Add("B.VoucherCode", this.ProductInfoViewModel?.UserBundleBenefits?.VoucherCode);

					// Optional benefit fields are added only when present, so the event omits them
					// instead of sending empty or null entries.
					if (!string.IsNullOrEmpty(this.ProductInfoViewModel.UserBundleBenefits.CorporateName))
						properties.Add("B.CorporateName", this.ProductInfoViewModel?.UserBundleBenefits?.CorporateName);

					if (this.ProductInfoViewModel.UserBundleBenefits.VoucherRedemptionDate.HasValue)
						properties.Add("B.VoucherRedemptionDate", this.ProductInfoViewModel?.UserBundleBenefits?.VoucherRedemptionDate);

					properties.Add("B.VoucherCreated", this.ProductInfoViewModel?.UserBundleBenefits?.VoucherCreated);
					properties.Add("B.MustLinkToDoctor", this.ProductInfoViewModel?.UserBundleBenefits?.MustLinkToDoctor);

					if (this.ProductInfoViewModel.UserBundleBenefits.BundleBenefitsStartDate.HasValue)
						properties.Add("B.BundleBenefitsStartDate", this.ProductInfoViewModel?.UserBundleBenefits?.BundleBenefitsStartDate);

					if (this.ProductInfoViewModel.UserBundleBenefits.ConsumedDiscountedConsultations.HasValue)
						properties.Add("B.ConsumedDiscountedConsultations", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedDiscountedConsultations);

					if (this.ProductInfoViewModel.UserBundleBenefits.TotalSubscriptionsInDays.HasValue)
						properties.Add("B.TotalSubscriptionsInDays", this.ProductInfoViewModel?.UserBundleBenefits?.TotalSubscriptionsInDays);

					if (this.ProductInfoViewModel.UserBundleBenefits.SubscriptionConsultDiscount.HasValue)
						properties.Add("B.SubscriptionConsultDiscount", this.ProductInfoViewModel?.UserBundleBenefits?.SubscriptionConsultDiscount);

					if (this.ProductInfoViewModel.UserBundleBenefits.ConsultDiscountValidToDate.HasValue)
						properties.Add("B.BundleBenefitsEndDate", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultDiscountValidToDate);

					if (this.ProductInfoViewModel.UserBundleBenefits.MedicalCategoryId.HasValue)
						properties.Add("B.MedicalCategoryId", this.ProductInfoViewModel?.UserBundleBenefits?.MedicalCategoryId);

					if (this.ProductInfoViewModel.UserBundleBenefits.Modified.HasValue)
						properties.Add("B.LastActivityDate", this.ProductInfoViewModel?.UserBundleBenefits?.Modified);

					// The consultation type is compared as a string. A value of "1" becomes
					// "Consult" and adds B.BundleConsults, while "2" becomes "Session" and adds
					// B.BundleSessions, each from ConsultationQuota. Any other value is sent as
					// its raw text with no type-specific keys.
					string consultationType = this.ProductInfoViewModel.UserBundleBenefits.ConsultationType.ToString();
					if (consultationType == "1")
					{
						consultationType = "Consult";
						properties.Add("B.BundleConsults", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
						properties.Add("B.BundleConsumedConsults", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
					}
					else if (consultationType == "2")
					{
						consultationType = "Session";
						properties.Add("B.BundleSessions", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
						properties.Add("B.BundleConsumedSessions", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
					}

					properties.Add("B.ConsultationType", consultationType);
					// These generic quota keys are added for every consultation type, so "1" and
					// "2" send each quota twice under different names.
					properties.Add("B.BundleQuota", this.ProductInfoViewModel?.UserBundleBenefits?.ConsultationQuota);
					properties.Add("B.ConsumedQuota", this.ProductInfoViewModel?.UserBundleBenefits?.ConsumedConsultations);
				}

				// True when the accepted-provider collection has at least one entry.
				properties.Add("InsuranceProvidersAccepted", this.AcceptedInsuranceProviders.NullableCount() > 0);

				if (!string.IsNullOrEmpty(this.AcceptedInsuranceProvidersCodes))
					properties.Add("InsuranceProvidersOffered", this.AcceptedInsuranceProvidersCodes);

				// The check needs both a stored eligibility result and the passed flag; the
				// provider details below are added under the same condition.
				properties.Add("InsuranceEligibilityRequestPassed", this.insuranceEligibilityResult != null && this.isInsuranceEligibilityPassed);

				if (this.insuranceEligibilityResult != null && this.isInsuranceEligibilityPassed)
				{
					properties.Add("InsuranceEligibilityProviderCode", this.insuranceEligibilityResult?.Code);
					properties.Add("InsuranceEligibilityProviderName", this.insuranceEligibilityResult?.Name_en);
					// The share is scaled by 100 for reporting, so a stored 0.2 is sent as 20.
					properties.Add("InsuranceEligibilityPatientSharePercentage", this.insuranceEligibilityResult?.EligibilityPatientSharePercentage * 100f);
					properties.Add("InsuranceEligibilityMaxPatientShare", this.insuranceEligibilityResult?.EligibilityMaxPatientShare);
				}

				// Patient fields are added whether or not eligibility passed; with no eligibility
				// result each one is sent as null.
				properties.Add("PatientId", this.insuranceEligibilityResult?.PatientId);
				properties.Add("CapturedPatientId", this.insuranceEligibilityResult?.CapturedPatientId);
				properties.Add("PatientDOB", this.insuranceEligibilityResult?.PatientDOB);
				properties.Add("PatientGender", this.insuranceEligibilityResult?.PatientGender);
				properties.Add("PatientIsForSomeoneElse", this.insuranceEligibilityResult?.PatientIsForSomeoneElse);
				properties.Add("PatientRelationship", this.insuranceEligibilityResult?.PatientRelationship);
			}

			// The event is sent with whatever keys the product type and benefit data produced
			// above.
			Analytics.Track("Viewed Product Checkout", properties);
		}

		/// <summary>
		/// Because the method is async void, failures are handled by the catch below rather than
		/// passed back to the caller. The applied flag is cleared before the request, so it stays
		/// false after an invalid code or a failed call.
		/// </summary>
		async void ApplyPromoCodeBtnClicked()
		{
			if (string.IsNullOrEmpty(this.promoCode))
			{
				DialogHelper.ShowAlert(this, null, LocalizedString("PleaseEnterVoucherCodeBeforeApplying"), null);
				return;
			}
			
			this.validPromoCodeApplied = false;

			ProgressDialog dialog = null;

			try
			{
				// The progress dialog is dismissed after the response arrives, or in the catch
				// block when the call throws.
				dialog = ProgressDialog.Show(this, LocalizedString("ValidatingVoucherCode"), LocalizedString("ValidatingVoucherCodeSub"));

				var service = CreateService();

				var response = await service.PostAsync(new ValidatePromoCodeRequest()
				{
					productId = this.ProductInfoViewModel.ProductInfo.ProductId,
					promoCode = this.promoCode
				});

				dialog?.Dismiss();

				// Validate promo code
				var validationResult = response.Result;

				// valid - Message with green background with check mark icon: Valid voucher code
				// invalid - Message with red background with cross x icon : Invalid voucher code
				if (validationResult.isValidPromoCode)
				{
					// The alert shows the discount returned by the server, formatted as a
					// percentage for the app language.
					string message = string.Format(LocalizedString("ValidPromoCodeWithDiscount"), PriceFormatter.FormatPercentageRespectAppLanguage(validationResult.PromotionDiscountPercentage));

					DialogHelper.ShowAlert(
						this, 
						null,
						message,
						null);

					this.promoCodeDiscountPercentage = validationResult.PromotionDiscountPercentage;
					this.validPromoCodeApplied = true;
					this.promoCode = this.promoCode;

					// An applied promo code excludes SMS payment and insurance. Any SMS selection
					// and its provider fee are dropped, and the insurance providers, eligibility
					// result and provider views are cleared and hidden, so re-pricing starts
					// without them.
					if (this.validPromoCodeApplied)
					{
						if (this.useSMSPayment)
						{
							this.useSMSPayment = false;
							this.PaymentProviderFees = 0f;
						}

						this.isSMSPaymentSupported = false;
						this.AcceptedInsuranceProviders = null;
						this.AcceptedInsuranceProvidersData = null;
						this.isInsuranceEligibilityPassed = false;
						this.insuranceEligibilityResult = null;
						this.insuranceList?.RemoveAllViews();
						if (this.insuranceContainer != null)
						{
							this.insuranceContainer.Visibility = ViewStates.Gone;
						}
					}

					// The price is recalculated only after SMS and insurance state have been
					// reset, so the new total reflects the promo discount alone.
					this.UpdatePricePerPromoCode();

					// V.1.5.0 - Track applied promo code
					Analytics.Track("Applied Promo Code", new Dictionary<string, object> {
						{ "Doctor Name", this.DocName},
						{ "Doctor Id", this.ProductSellerId},
						{ "Doctor Specialty", this.DocSpecialty},
						{ "Doctor Specialty Id", this.DocSpecialtyId},
						{ "Product Id", this.ProductInfoViewModel?.ProductInfo?.ProductId},
						{ "Product Type", this.ProductInfoViewModel?.ProductInfo?.ProductType.ToString()},
						{ "Parent Consultation Id", this.ParentConsultationId },
						{ "Free Trial Offered", (this.ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? this.freeTrialEnabled : false)},
						{ "Product Price", this.ProductInfoViewModel?.ProductInfo?.ProductPrice},
						{ "Promo Code", this.promoCode},
						{ "Promo Code Discount", validationResult.PromotionDiscountPercentage},
						{ "Product Final Price", this.ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
						{ "Zaldazo Credits", this.ProductInfoViewModel?.UserPaymentMethods?.ZaldazoBalance?.ZaldazoCreditBalance},
						{ "Credit Card Available", isCreditCardAvailable(this.ProductInfoViewModel?.UserPaymentMethods)},
						{ "Mada Card Available", isMadaCardAvailable(this.ProductInfoViewModel?.UserPaymentMethods)},
						{ "Doctor Tenant", this.ProductInfoViewModel.ProductInfo.TenantInfo?.SellerTenant},
						{ "Doctor Country", this.ProductInfoViewModel.ProductInfo.TenantInfo?.SellerCountry}
					});
					// Track end
					
					// Hide payment section if total price is 0
					if (this.discountPercentage == 1.0f && this.totalPrice == 0.0f)
					{
						// A discount of 1.0 that brings the total to exactly 0 hides the payment
						// and promo sections, and the screen is bound again afterwards.
						this.HidePaymentSection();
						this.BindData();
					}
				}
				else
				{
					// When the code is rejected, the server's error message is shown as given and
					// no discount is applied.
					DialogHelper.ShowErrorAlert(this, null, validationResult.ErrorMsg);
					this.validPromoCodeApplied = false;
				}
			}
			catch (Exception ex)
			{
				dialog?.Dismiss();
				// The message shown to the user comes from Logger.HandleExceptionAndGetErrorMsg
				// for the caught exception.
				DialogHelper.ShowErrorAlert(this, LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
		}

		/// <summary>
		/// The payment API client that PaymentBLL uses.
		/// </summary>
		JsonHttpClient CreateService()
		{
			// No client is built here; whatever PaymentBLL.ServiceClient holds at call time is
			// returned.
			return PaymentBLL.ServiceClient;
		}

		void SubmitBtnClicked()
		{
			// The button only forwards to SubmitPurchaseRequest; that method carries the purchase
			// logic.
			this.SubmitPurchaseRequest();
		}

		bool IsSMSOperatorCodeFiltered(MobileOperator op)
		{
			// Match predicate for operators that compares OperatorCode with the text form of the
			// selected provider code; for example, a code of 3 matches an operator whose
			// OperatorCode is "3".
			return op.OperatorCode == this.SelectedPaymentProviderCode.ToString();
		}

		bool IsInsuranceProviderFiltered(InsuranceProvider op)
		{
			// Needs insuranceEligibilityResult to be set before it is used, because its
			// InsuranceProviderId is read with no null check.
			return op.Id == this.insuranceEligibilityResult.InsuranceProviderId;
		}
	}
}
