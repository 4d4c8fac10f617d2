/*
 * Builds the insurance-provider list and the order summary of the product checkout screen, and
 * applies promo codes. CreateInsuranceProviders inflates one row per accepted provider and wires
 * each row's tap to NavigateToInsuranceProviderEligibilityQuery. That method either clears the
 * insurance selection and reloads remote data, or opens the eligibility check web page for the
 * tapped provider. BindData reads shared activity fields (prices, VAT, discount, subscription and
 * trial flags, payment-method flags, saved card text) and writes them into the views, so it must
 * run after those fields change. ApplyPromoCodeBtnClicked sends the entered code to the backend,
 * copies the returned pricing into those fields and calls BindData to redraw.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using System;
using Zaldazo.Droid.Core;
using Android.Widget;
using Android.Views;
using Zaldazo.Backend.Service.ServiceModel;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content;
using Zaldazo.Backend.Service;
using ServiceStack;
using Android.Graphics.Fonts;
using Android.Text.Style;
using Android.Text;
using Android.Provider;
using Java.Text;
using Java.Interop;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : BaseActivity, View.IOnTouchListener
    {
        /// <summary>
        /// Rebuilds the insurance rows from scratch on each call, so it can run again after the
        /// selection or eligibility state changes. The loop counter is also each row's index: it is
        /// stored in the row's tag and compared with selectedInsuranceProviderRowIndexPath to
        /// decide which row is checked.
        /// </summary>
        void CreateInsuranceProviders()
        {
            try
            {
                // Clearing first keeps repeated calls from appending a second copy of every row.
                insuranceList?.RemoveAllViews();

                LayoutInflater inflater = (LayoutInflater)GetSystemService(LayoutInflaterService);

                int count = 0;

                // When NullableCount reports zero providers, the container stays empty after the
                // clear above and no rows are added.
                if (AcceptedInsuranceProviders.NullableCount() == 0)
                    return;

                foreach (var item in AcceptedInsuranceProviders)
                {
                    // Inflated with a null parent, so the row joins the list only through the
                    // AddView call at the end of this iteration.
                    LinearLayout insuranceItem = (LinearLayout)inflater.Inflate(Resource.Layout.Product_Checkout_Insurance, null);

                    ImageView imgViewInsurance = insuranceItem.FindViewById<ImageView>(Resource.Id.imgViewInsuranceList);
                    TextView tvInsuranceProviderName = insuranceItem.FindViewById<TextView>(Resource.Id.tvInsuranceProviderName);
                    TextView insuranceBenefitsDescription = insuranceItem.FindViewById<TextView>(Resource.Id.insuranceBenefitsDescription);
                    View separator = insuranceItem.FindViewById<View>(Resource.Id.viewSeparatorInsuranceList);

                    // Only rows after the first are switched to visible, so row 0 keeps whatever
                    // separator visibility the layout declares.
                    if (count > 0)
                    {
                        separator.Visibility = ViewStates.Visible;
                    }

                    if (item.LogoThumbnail != null)
                    {
                        RemoteImageHelper.Display(this, item.LogoThumbnail, imgViewInsurance);
                    }

                    // The name falls back to English when neither Arabic nor Turkish is active,
                    // and Arabic wins if both flags are set.
                    tvInsuranceProviderName.Text = Globalization.isArabic ? item.Name_ar : Globalization.isTurkish ? item.Name_tr : item.Name_en;

                    // Because of the count == 0 test, this branch can only check the first row,
                    // and only when the stored selection is 0. Every other row starts with its
                    // checkmark hidden. For example, with selection 2, row 2 stays unchecked here
                    // and depends on the eligibility block below.
                    if (selectedInsuranceProviderRowIndexPath == count && count == 0)
                    {
                        insuranceItem.FindViewById<ImageView>(Resource.Id.imgViewSelectInsuracneCheckmark).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        insuranceItem.FindViewById<ImageView>(Resource.Id.imgViewSelectInsuracneCheckmark).Visibility = ViewStates.Invisible;
                    }
                    
                    // A selected row other than row 0 gets its checkmark only after eligibility
                    // has passed. With selection 2 and isInsuranceEligibilityPassed false, no row
                    // shows a checkmark. The benefits text is set only on the selected row, so
                    // other rows keep the layout's default for that view.
                    if (selectedInsuranceProviderRowIndexPath == count && isInsuranceEligibilityPassed)
                    {
                        if (!string.IsNullOrEmpty(InsuranceBenefitsDescriptionText))
                        {
                            insuranceBenefitsDescription.Text = InsuranceBenefitsDescriptionText;
                            insuranceBenefitsDescription.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            insuranceBenefitsDescription.Text = string.Empty;
                            // Gone rather than Invisible, so an empty description takes no space
                            // in the row.
                            insuranceBenefitsDescription.Visibility = ViewStates.Gone;
                        }

                        insuranceItem.FindViewById<ImageView>(Resource.Id.imgViewSelectInsuracneCheckmark).Visibility = ViewStates.Visible;
                    }

                    // The lambda captures this pass's item and insuranceItem. Because foreach
                    // gives a fresh variable on each pass, each row navigates with its own
                    // provider.
                    insuranceItem.Click +=  (sender, e) =>
                    {
                        try
                        {
                            // Checkmarks are toggled directly in the view tree so the tap shows at
                            // once, before the navigation call changes any state.
                            for (int i = 0; i < insuranceList.ChildCount; i++)
                            {
                                var childView = ((LinearLayout)insuranceList.GetChildAt(i));

                                childView.FindViewById<ImageView>(Resource.Id.imgViewSelectInsuracneCheckmark).Visibility = ViewStates.Invisible;
                            }
                        
                            insuranceItem.FindViewById<ImageView>(Resource.Id.imgViewSelectInsuracneCheckmark).Visibility = ViewStates.Visible;
                            
                            // The index is read back from the tag set below. The handler runs only
                            // on a later tap, after SetTag has already stored the count.
                            int rowIndex = (int)insuranceItem.GetTag(Resource.String.Tag);
                            
                            NavigateToInsuranceProviderEligibilityQuery(rowIndex, item);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex);
                        }
                    };

                    // Stores the zero-based position that the click handler passes on as the row
                    // index.
                    insuranceItem.SetTag(Resource.String.Tag, count);

                    insuranceList.AddView(insuranceItem);

                    count++;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Handles a tapped insurance row. The no-insurance item resets all insurance state to row
        /// 0 and reloads data. Any other provider starts the eligibility check in a web page, but
        /// only when its position differs from the current selection. Tapping the already selected
        /// provider does nothing here, so the click handler's checkmark change is the only effect.
        /// </summary>
        public void NavigateToInsuranceProviderEligibilityQuery(int position, InsuranceProvider item)
        {
            try
            {
                // A null provider is ignored and the selection is left unchanged.
                if (item == null)
                    return;

                if (item.isNoInsuranceItem) 
                {
                    // This branch writes selection 0 for the no-insurance choice, and row 0 is the
                    // only row CreateInsuranceProviders checks without a passed eligibility.
                    // Clearing the result and the description keeps benefits text from showing for
                    // a provider the user has left.
                    selectedInsuranceProviderRowIndexPath = 0;
                    isInsuranceEligibilityPassed = false;
                    insuranceEligibilityResult = null;
                    InsuranceBenefitsDescriptionText = string.Empty;

                    // Runs after the reset above, so the cleared fields are already in place when
                    // data is fetched and bound again.
                    LoadAndBinRemoteData();
                }
                else
                {
                    // This method does not record position as the new selection, so the comparison
                    // uses whatever selection was stored before the tap.
                    if (selectedInsuranceProviderRowIndexPath != position && AcceptedInsuranceProviders.NullableCount() > 0)
                    {
                        // The provider is looked up by position in the view model's list, not
                        // taken from item. Position must therefore index that list in the same
                        // order in which the rows were built.
                        var insuranceItem = ProductInfoViewModel.ProductInfo.InsuranceProvidersInfo.AcceptedInsuranceProviders[position];

                        InsuranceProductId = insuranceItem.ConsultationProductId;

                        // The string argument is a script call expression handed to the web page
                        // helper. The final flag is true only when ProductId is 149.
                        PaymentsHelper.ShowInsuranceEligibilityCheckWebPage(this, ProductSellerId, ProductId, DocSpecialtyId, insuranceItem.Id, "GetInsuranceEligibilityJsonResult();", (ProductId == 149) ? true : false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        /// <summary>
        /// Copies the current pricing and payment state into the views and only reads fields, so
        /// callers such as ApplyPromoCodeBtnClicked must update those fields first. Several views
        /// are written only on some branches, so they keep the text from an earlier call when their
        /// condition is false.
        /// </summary>
        public void BindData()
        {
            // show product Details  ------------->
            tvNotesLabel.Text = Globalization.LocalizedString("NotesLabel"); 
            
            // The base price is written first because the subscription block below appends
            // suffixes to this same text.
            tvPriceValue.Text = $"{PriceFormatter.GetPriceWithCurrencyInAppLanguage(price, PresentationCurrencyShortName)}";
           
            tvProductTitleValue.Text = ProductInfoViewModel?.ProductInfo?.ProductTitle;

            // vatValue decides whether the row is shown. vatPercentage is read with .Value, so it
            // must hold a value whenever vatValue does. A percentage of 0.15 appears as 15 in the
            // label.
            if (vatValue != null)
            {
                ShowValueAddedTaxRow();

                tvVatValue.Text = $"{PriceFormatter.GetPriceWithCurrencyInAppLanguage((float)vatValue, PresentationCurrencyShortName)}";

                tvVatLabel.Text = $"{Globalization.LocalizedString("VatLabel")} ( {PriceFormatter.GetPriceWithoutCurrencyInAppLanguage(vatPercentage.Value * 100)} %)";
            }
            else
            {
                HideValueAddedTaxRow();
            }
            
            // Fees of zero or less leave the value view untouched, so it keeps whatever text it
            // had before.
            if(PaymentProviderFees > 0)
            {
                tvProviderFeesValue.Text = $"{PriceFormatter.GetPriceWithCurrencyInAppLanguage(PaymentProviderFees, PresentationCurrencyShortName)}";
            }

            // For a subscription with a free trial, the price reads as the formatted price, then
            // the per-month suffix, then a space and the after-trial text.
            if (isSubscription)
            { // Subscriptions
                tvPriceValue.Text += Globalization.LocalizedString("PerMonth");

                if (freeTrialEnabled)
                {
                    var afetrFreeTrialText = Globalization.LocalizedString("AfterFreeTrial");
                    tvPriceValue.Text += $" {afetrFreeTrialText}";
                }

                // SalesEmailAddress is reached through null-conditional steps, so a missing tenant
                // or address is passed as null, which string.Format writes as empty text.
                var text = string.Format(Globalization.LocalizedString("SubscriptionTerms"), ProductInfoViewModel?.ProductInfo?.TenantInfo?.TenantEmailAddresses?.SalesEmailAddress);
                
                tvPurchaseNotes.Text = text;
            }
            else
            {
                tvPurchaseNotes.Text = string.Format(Globalization.LocalizedString("DirectBillingTerms"), ProductInfoViewModel?.ProductInfo?.TenantInfo?.TenantEmailAddresses?.SalesEmailAddress);
            }

            // update item order ------------------------------>
            tvDiscountLabel.Text = string.Format(Globalization.LocalizedString("DiscountWithAmount"), PriceFormatter.FormatPercentageRespectAppLanguage(discountPercentage));
            
            // The discount is always shown with a leading minus sign, even when discountAmount is
            // zero.
            tvDiscountValue.Text = $"-{PriceFormatter.GetPriceWithCurrencyInAppLanguage(discountAmount, PresentationCurrencyShortName)}";

            // A total of exactly zero gets the localized FREE suffix after the formatted amount.
            if (totalPrice == 0)
            {
                tvOrderTotalValue.Text = $"{PriceFormatter.GetPriceWithCurrencyInAppLanguage(totalPrice, PresentationCurrencyShortName)} ({Globalization.LocalizedString("FREE")})";
            }
            else
            {
                tvOrderTotalValue.Text = $"{PriceFormatter.GetPriceWithCurrencyInAppLanguage(totalPrice, PresentationCurrencyShortName)}";
            }
            
            // Unlike the price line, the total puts the after-trial text on a new line.
            if (isSubscription)
            { // Subscriptions                
                tvOrderTotalValue.Text += Globalization.LocalizedString("PerMonth");

                if (freeTrialEnabled)
                {
                    var afetrFreeTrialText = Globalization.LocalizedString("AfterFreeTrial");
                    tvOrderTotalValue.Text += $"\n{afetrFreeTrialText}";
                }
            }
            
            // update payment methods
            if (isSMSPaymentSupported) // If is SMS Payment Supported
            {
                SMSPaymentRow.Visibility = ViewStates.Visible;
                viewSeparatorSMS.Visibility = ViewStates.Visible;
            }
            else
            {
                SMSPaymentRow.Visibility = ViewStates.Gone;
                viewSeparatorSMS.Visibility = ViewStates.Gone;
            }
            
            // Only one of the two subtitle views is refreshed per call: the Qitaf row when Qitaf
            // is the selected method, and the SMS row otherwise.
            if (SelectedPaymentMethod == PaymentMethods.QitafPoints) // If is QitafPointsPayment
            {
                if(MSISDNAuthenticatedByQitaf == true && !MSISDN.IsNullOrEmpty())
                {
                    // The phone number is appended directly to the localized prefix, with no
                    // separator added here.
                    tvQitafPointsPaymentValue.Text = Globalization.LocalizedString("SMSPaymentFromMobile") + MSISDN;
                }
                else
                {
                    tvQitafPointsPaymentValue.Text = Globalization.LocalizedString("QitafRowSubTitleDesc");
                }
            }
            else
            {
                if (MSISDNAuthenticatedBySMSProvider == true && !MSISDN.IsNullOrEmpty())
                {
                    tvSMSPaymentValue.Text = Globalization.LocalizedString("SMSPaymentFromMobile") + MSISDN;
                }
                else
                {
                    tvSMSPaymentValue.Text = SupportedCarriers;
                }
            }

            // Once a code has been applied, the entry is locked: the button is disabled and
            // hidden, and the applied code appears as the field hint. Nothing in this method
            // unlocks it when validPromoCodeApplied is false.
            if (validPromoCodeApplied == true)
            {
                btnApplyPromoCode.Enabled = false;
                btnApplyPromoCode.Visibility = ViewStates.Invisible;
                etPromoCode.Hint = promoCode;
                etPromoCode.Enabled = false;
            }

            // The balance is formatted with its own currency field rather than
            // PresentationCurrencyShortName, which the prices use.
            tvZaldazoCreditBalanceValue.Text = $"{Globalization.LocalizedString("Balance")} : {PriceFormatter.GetPriceWithCurrencyInAppLanguage(creditBalance, ZaldazoCreditCurrencyShortName)}";

            // The flags are checked in a fixed priority order: Zaldazo credit, Apple Pay, Mada,
            // credit card, 3-D Secure card, SMS, wire transfer, balance recharge, Qitaf, STC Pay.
            // The first true flag gets the only visible checkmark. For example, with both
            // useCreditCard and useSMSPayment true, only the credit card row is checked. With none
            // true, all ten checkmarks are hidden.
            if (useZaldazoCredit)
            {
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Visible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useApplePayPayment)
            {
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useMadaPayment)
            {
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useCreditCard)
            {
                imgViewCreditCardCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useCreditCard3DSecurePayment)
            {
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useSMSPayment)
            {
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useWirePayment)
            {
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useBalanceRechargePayment)
            {
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useQitafPointsPayment)
            {
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else if (useSTCPayPayment)
            {
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Visible;
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }
            else
            {
                imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
                imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
                imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
                imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;
            }

            // Labels for these two methods come from the user's payment-method data and are set
            // only when that method is enabled. Otherwise the views keep their existing text.
            if ((ProductInfoViewModel?.UserPaymentMethods?.WireTransferMethod?.isEnabled == true))
            {
                tvWireTransferPaymentLabel.Text = ProductInfoViewModel?.UserPaymentMethods?.WireTransferMethod?.Title;
                tvWireTransferPaymentValue.Text = ProductInfoViewModel?.UserPaymentMethods?.WireTransferMethod?.SubTitle; 
            }

            if ((ProductInfoViewModel?.UserPaymentMethods?.BalanceRechargeMethod?.isEnabled == true))
            {
                tvBalanceRechargePaymentLabel.Text = ProductInfoViewModel?.UserPaymentMethods?.BalanceRechargeMethod?.Title;
                tvBalanceRechargePaymentValue.Text = ProductInfoViewModel?.UserPaymentMethods?.BalanceRechargeMethod?.SubTitle; 
            }
            
            // Both card rows show the saved card details when present, and otherwise the list of
            // supported cards.
            if (!creditCardDetails.IsNullOrEmpty())
            {
                tvCreditCardValue.Text = creditCardDetails;
            }
            else
            {
                tvCreditCardValue.Text = SupportedCreditCards;
            }

            if (!creditCardDetails.IsNullOrEmpty())
            {
                tvCreditCard3DsValue.Text = creditCardDetails;
            }
            else
            {
                tvCreditCard3DsValue.Text = SupportedCreditCards;
            }

            // With no saved Mada details, the Mada subtitle is removed from the layout instead of
            // showing fallback text.
            if (!creditCardMadaDetails.IsNullOrEmpty())
            {
                tvMadaCardValue.Visibility = ViewStates.Visible;
                tvMadaCardValue.Text = creditCardMadaDetails;
            }
            else
            {
                tvMadaCardValue.Visibility = ViewStates.Gone;
                tvMadaCardValue.Text = "";
            }

            // The tip about deleting or updating a saved card appears only for one-time purchases
            // that have saved card or Mada details.
            if ((!string.IsNullOrEmpty(creditCardDetails) || !string.IsNullOrEmpty(creditCardMadaDetails)) && !isSubscription)
            {
                tvCreditCardDeleteUpdateTip.Visibility = ViewStates.Visible;
            }
            else
            {
                tvCreditCardDeleteUpdateTip.Visibility = ViewStates.Gone;

            }
            
            if (isSubscription)
            {
                btnCheckout.Text = Globalization.LocalizedString("SubscribeNow");
            }
            else
            {
                btnCheckout.Text = Globalization.LocalizedString("Checkout");
            }
        }
        
        /// <summary>
        /// Export publishes the method to Java under this name so a layout can bind it as a click
        /// handler, so the name and the View parameter must match that binding. The method checks
        /// the entered code and sends it with buyer, product, country and seller ids. On success it
        /// replaces the local pricing fields with the server's figures before redrawing.
        /// </summary>
        [Export("ApplyPromoCodeBtnClicked")]
        public void ApplyPromoCodeBtnClicked(View sender)
        {
            // Surrounding spaces are dropped, so a code typed with a trailing space is still sent
            // and stored without it.
            string promoCode = etPromoCode.Text.Trim();

            // An empty or whitespace-only entry shows an error and sends no request.
            if (promoCode.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("PromoCodeEmpty"), null);
                return;
            }

            ApplyPromoCodeRequest request = new ApplyPromoCodeRequest();
            request.BuyerUserAuthId = AppPreferencesHelper.GetInt("UserId");
            request.PromoCode = promoCode;
            request.ProductId = ProductInfoViewModel.ProductInfo.ProductId;
            request.TargetedCountryID = ProductCountryID;
            request.SellerUserAuthId = ProductSellerId;

            // IgnoreProductPromotion is assigned only when true, so otherwise the request keeps
            // its default value.
            if (ignoreProductPromotion)
            {
                request.IgnoreProductPromotion = ignoreProductPromotion;
            }

            // Both the success and the error callbacks dismiss this dialog as their first step.
            var dialog = ProgressHud.Show(this, null, null, true);

            PaymentBLL.ApplyPromoCode(request)
                .Success(response =>
                { 
                       dialog?.Dismiss();

                    // The amounts below are taken from the response as they are, with no
                    // recomputation on the device. For example, a response with price 100,
                    // discount 20 and total 80 is shown exactly so by BindData.
                    validPromoCodeApplied = true;

                    // localy updated data
                    creditBalance = response.NewBalance;
                    discountAmount = response.DiscountAmount;
                    discountPercentage = response.DiscountPercentage;
                    promoCodeDiscountPercentage = response.DiscountPercentage;
                    totalPrice = response.TotalPrice;
                    price = response.Price;
                    notes = response.Notes;
                    vatValue = response.VatValue;
                    vatPercentage = response.VatPercentage;
                    // this.promoCode stores the trimmed local value, which BindData then shows as
                    // the hint of the locked field.
                    this.promoCode = promoCode;
                    IsFixedRatePromoCode = response.IsFixedRatePromoCode;

                    // BindData runs only after every field above is assigned, so the redraw sees
                    // one consistent set of amounts.
                    BindData();
                
                    // Both analytics calls get the request, the response and the current payment
                    // flags, after the screen has been updated.
                    AppsflyerManager.SendPromoCodeApplyAttemptEvent(request, response, ProductInfoViewModel.ProductInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
                    AnalyticsManager.SendPromoCodeApplyAttemptEvent(request, response, ProductInfoViewModel.ProductInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
                })
                .Error(ex =>
                { 
                    dialog?.Dismiss();

                    // A WebServiceException carries a server error message, which is shown to the
                    // user. Other failures get a generic alert and are logged.
                    if (ex is WebServiceException webServiceEx)
                    {
                        // The flag is cleared on failure, but amounts from an earlier successful
                        // apply are left as they were.
                        validPromoCodeApplied = false;

                        DialogHelper.ShowErrorAlert(this, webServiceEx.ErrorMessage, null);
                        
                        AppsflyerManager.SendPromoCodeApplyAttemptEvent(request, webServiceEx, ProductInfoViewModel.ProductInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
                        AnalyticsManager.SendPromoCodeApplyAttemptEvent(request, webServiceEx, ProductInfoViewModel.ProductInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
                    }
                    else
                    {
                        validPromoCodeApplied = false;

                        DialogHelper.ShowErrorAlert(this);
                        
                        AppsflyerManager.SendPromoCodeApplyAttemptEvent(request, ex, ProductInfoViewModel.ProductInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);
                        AnalyticsManager.SendPromoCodeApplyAttemptEvent(request, ex, ProductInfoViewModel.ProductInfo, isSubscription, useCreditCard, useCreditCard3DSecurePayment, useMadaPayment, useApplePayPayment, useSMSPayment, useZaldazoCredit, useQitafPointsPayment, isQitafPayWallet);

                        Logger.Log(ex);
                    }
                });
        }
    }       
}
