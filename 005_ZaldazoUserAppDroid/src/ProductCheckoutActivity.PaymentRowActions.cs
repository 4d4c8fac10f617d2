/*
 * Handles taps on the checkout screen's payment-method rows and the results of the dialogs those
 * rows open. Each row handler shows only its own checkmark, sets SelectedPaymentProviderCode and
 * SelectedPaymentMethod, and clears the other use flags, so at most one flag is true. When the fee
 * line is involved, a handler stores the fee, then recomputes the price, refreshes local data and
 * rebinds. The SMS, wire transfer and Qitaf rows first open a modal with request code 102, 103 or
 * 204. OnActivityResult stores the returned values in shared fields and calls the same row handler
 * again with a null view, which now takes its selecting branch. OnActivityResult also takes the
 * insurance eligibility result and the asynchronous payment page result.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Zaldazo.UserApp.Droid.Activities;
using Java.Interop;
using ServiceStack;
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : BaseActivity, View.IOnTouchListener
    {
        #region UI Actions

        #region Qitaf Points button row action


        /// <summary>
        /// Handles a tap on the Qitaf points row, and is also called with a null view after the
        /// Qitaf dialog returns (request 204). Selection needs a mobile number, pin code and
        /// transaction id, with MSISDNAuthenticatedBySMSProvider false. A 204 result sets that flag
        /// false and a 102 result sets it true, so after an SMS authentication a tap here opens the
        /// Qitaf dialog again instead of reusing the SMS values.
        /// </summary>
        [Export("btnQitafPointsPaymentRowClicked")]
        public void btnQitafPointsPaymentRowClicked(View v)
        {
            // The checkmark is shown before the branch below, so it stays visible even when the
            // dialog is opened and no Qitaf selection is made yet.
            imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Visible;

            imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;

            // Example: after a 204 result with number, pin and transaction id all non-empty, this
            // branch selects Qitaf; if any of the three is empty, or the SMS flag is true, the
            // else branch opens the dialog.
            if (!MSISDNAuthenticatedBySMSProvider && (!MSISDN.IsNullOrEmpty() && !SMSPinCode.IsNullOrEmpty() && !SMSTransactionId.IsNullOrEmpty()))
            {
                SelectedPaymentProviderCode = PaymentProviderCodeEnum.SellValuTechServices_QitafPoints;
                SelectedPaymentMethod = PaymentMethods.QitafPoints;
                useSMSPayment = false;
                useZaldazoCredit = false;
                useWirePayment = false;
                useCreditCard = false;
                useQitafPointsPayment = true;
                useApplePayPayment = false;
                useMadaPayment = false;
                useCreditCard3DSecurePayment = false;
                useSTCPayPayment = false;
                useBalanceRechargePayment = false;

                // The fee is read from the operator record in the view model, so a positive
                // OperatorFees overwrites whatever PaymentProviderFees the dialog returned.
                MobileOperator mObj = ProductInfoViewModel?.UserPaymentMethods?.QitafPoints?.MobileOperator;
                // Example: OperatorFees of 2.5 sets the fee to 2.5, shows the fee line if it was
                // hidden and reprices. With a null operator or a fee of 0, the fee line is hidden
                // and the fee zeroed only when the line was showing; if it was already hidden,
                // nothing is repriced here.
                if (mObj != null && mObj.OperatorFees > 0)
                {
                    PaymentProviderFees = mObj.OperatorFees;

                    if (providerFeesHidden)
                    {
                        ShowPaymentProviderFees();
                    }

                    // The fee is stored before UpdatePricePerProviderFees so the recomputed price
                    // includes it; the data refresh and rebind follow in the same order every row
                    // uses.
                    UpdatePricePerProviderFees();
                    UpdateLocalData();
                    BindData();
                }
                else if (!providerFeesHidden)
                {
                    // The fee is set to 0 before repricing so the total falls back to the fee-free
                    // price.
                    HidePaymentProviderFees();
                    PaymentProviderFees = 0;
                    UpdatePricePerProviderFees();
                    UpdateLocalData();
                    BindData();
                }
            }
            else
            {
                // No method is usable until the dialog returns. All flags are cleared, and the
                // provider falls back to NBE with TradeCard and no fee.
                useZaldazoCredit = false;
                useSMSPayment = false;
                useWirePayment = false;
                useCreditCard = false;
                useQitafPointsPayment = false;
                useApplePayPayment = false;
                useMadaPayment = false;
                useCreditCard3DSecurePayment = false;
                useSTCPayPayment = false;
                useBalanceRechargePayment = false;

                SelectedPaymentProviderCode = PaymentProviderCodeEnum.NBE;
                SelectedPaymentMethod = PaymentMethods.TradeCard;
                PaymentProviderFees = 0;

                Intent myIntent = new Intent(this, typeof(QitafPaymentModalActivity));
                // The operator record is passed to the dialog as a JSON string built with
                // ServiceStack.Text.
                string mobileOperatorStr = ServiceStack.Text.JsonSerializer.SerializeToString(ProductInfoViewModel?.UserPaymentMethods?.QitafPoints?.MobileOperator);
                myIntent.PutExtra("MobileOperator", mobileOperatorStr);
                myIntent.PutExtra("ProductCountryISOCode", ProductInfoViewModel?.ProductInfo?.TenantInfo.ProductCountryISOCode);
                // With null-conditional access, the extra is null when the view model or product
                // info is missing; the price id and product id are sent as strings.
                myIntent.PutExtra("ProductPricingID", ProductInfoViewModel?.ProductInfo?.TenantInfo.ProductPriceID.ToString());
                myIntent.PutExtra("Zaldazo_ProductId", ProductInfoViewModel?.ProductInfo?.ProductId.ToString());
                myIntent.PutExtra("Zaldazo_ProductName", ProductInfoViewModel?.ProductInfo?.ProductTitle);
                myIntent.PutExtra("isSubscriptionProduct", ProductInfoViewModel.ProductInfo.isSubscriptionProudct);
                // The price currently shown goes to the dialog as text.
                myIntent.PutExtra("TotalDisplayedPrice", totalPrice.ToString());
                // Request code 204 must match the Qitaf branch in OnActivityResult, which stores
                // the returned values and calls this handler again.
                StartActivityForResult(myIntent, 204);
            }
        }


        #endregion



        /// <summary>
        /// Selects the STCPay row directly, with no dialog. The row carries no provider fee, so the
        /// fee line is hidden and the price recomputed only when the fee line is currently showing.
        /// </summary>
        [Export("btnSTCPayPaymentRowClicked")]
        public void btnSTCPayPaymentRowClicked(View v)
        {
            imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Visible;

            imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
            imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;

            SelectedPaymentProviderCode = PaymentProviderCodeEnum.SellValuTechServices_STCPay;
            SelectedPaymentMethod = PaymentMethods.STCPay;
            useSTCPayPayment = true;
            useZaldazoCredit = false;
            useCreditCard = false;
            useSMSPayment = false;
            useWirePayment = false;
            useQitafPointsPayment = false;
            useApplePayPayment = false;
            useMadaPayment = false;
            useCreditCard3DSecurePayment = false;
            useBalanceRechargePayment = false;

            if (!providerFeesHidden)
            {
                HidePaymentProviderFees();
                PaymentProviderFees = 0;
                UpdatePricePerProviderFees();
                UpdateLocalData();
                BindData();
            }
        }
        #region Balance Recharge
        /// <summary>
        /// Every method flag is cleared, useBalanceRechargePayment included, and the provider falls
        /// back to NBE with TradeCard and no fee before PaymentsHelper.ShowBalanceRechargeModal is
        /// called. This handler does no repricing or rebind.
        /// </summary>
        [Export("btnBalanceRechargePaymentRowClicked")]
        public void btnBalanceRechargePaymentRowClicked(View v)
        {
            imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Visible;

            imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;

            useZaldazoCredit = false;
            useSMSPayment = false;
            useWirePayment = false;
            useCreditCard = false;
            useQitafPointsPayment = false;
            useApplePayPayment = false;
            useMadaPayment = false;
            useCreditCard3DSecurePayment = false;
            useSTCPayPayment = false;
            useBalanceRechargePayment = false;


            SelectedPaymentProviderCode = PaymentProviderCodeEnum.NBE;
            SelectedPaymentMethod = PaymentMethods.TradeCard;
            PaymentProviderFees = 0;
            PaymentsHelper.ShowBalanceRechargeModal(this, ProductInfoViewModel);
        }
        #endregion

        #region Credit and card button row actions

        /// <summary>
        /// Selects the Zaldazo credit balance; the server refuses the purchase when the balance does not cover the total. Like STC Pay, it
        /// carries no provider fee.
        /// </summary>
        [Export("btnZaldazoCreditRowClicked")]
        public void btnZaldazoCreditRowClicked(View v)
        {
            SelectFeeFreePaymentRow(imgViewZaldazoCreditCheckmark, PaymentProviderCodeEnum.ZaldazoCredit, PaymentMethods.ZaldazoCredit, () => useZaldazoCredit = true);
        }

        /// <summary>
        /// Selects the saved credit card; its id goes with the purchase request. Like STC Pay, it
        /// carries no provider fee.
        /// </summary>
        [Export("btnCreditCardRowClicked")]
        public void btnCreditCardRowClicked(View v)
        {
            SelectFeeFreePaymentRow(imgViewCreditCardCheckmark, PaymentProviderCodeEnum.CreditCard, PaymentMethods.CreditCard, () => useCreditCard = true);
        }

        /// <summary>
        /// Selects the 3-D Secure card; the payment is completed on the payment processor page. Like STC Pay, it
        /// carries no provider fee.
        /// </summary>
        [Export("btnCreditCard3DsPaymentRowClicked")]
        public void btnCreditCard3DsPaymentRowClicked(View v)
        {
            SelectFeeFreePaymentRow(imgViewCreditCard3DsPaymentCheckmark, PaymentProviderCodeEnum.CreditCard3DSecure, PaymentMethods.CreditCard3DSecure, () => useCreditCard3DSecurePayment = true);
        }

        /// <summary>
        /// Selects the mada card; the payment is completed on the payment processor page. Like STC Pay, it
        /// carries no provider fee.
        /// </summary>
        [Export("btnMadaCardPaymentRowClicked")]
        public void btnMadaCardPaymentRowClicked(View v)
        {
            SelectFeeFreePaymentRow(imgViewMadaCardPaymentCheckmark, PaymentProviderCodeEnum.Mada, PaymentMethods.Mada, () => useMadaPayment = true);
        }

        /// <summary>
        /// Selects Apple Pay; the payment is completed on the payment processor page. Like STC Pay, it
        /// carries no provider fee.
        /// </summary>
        [Export("btnApplePayPaymentRowClicked")]
        public void btnApplePayPaymentRowClicked(View v)
        {
            SelectFeeFreePaymentRow(imgViewApplePayPaymentCheckmark, PaymentProviderCodeEnum.ApplePay, PaymentMethods.ApplePay, () => useApplePayPayment = true);
        }

        /// <summary>
        /// Shows the checkmark of the chosen row only, records its provider and method, clears every
        /// method flag but the row's own (useRow) and drops the provider fee, which these rows do not carry.
        /// </summary>
        void SelectFeeFreePaymentRow(ImageView checkmark, PaymentProviderCodeEnum code, PaymentMethods method, Action useRow)
        {
            // Checkmarks are compared by reference, so only the image view passed in stays
            // visible; the array holds all ten row checkmarks.
            foreach (var mark in new[] { imgViewZaldazoCreditCheckmark, imgViewCreditCardCheckmark, imgViewCreditCard3DsPaymentCheckmark,
                imgViewSMSPaymentCheckmark, imgViewWireTransferPaymentCheckmark, imgViewQitafPointsPaymentCheckmark, imgViewApplePayPaymentCheckmark,
                imgViewMadaCardPaymentCheckmark, imgViewSTCPayPaymentCheckmark, imgViewBalanceRechargePaymentCheckmark })
                mark.Visibility = mark == checkmark ? ViewStates.Visible : ViewStates.Invisible;

            SelectedPaymentProviderCode = code;
            SelectedPaymentMethod = method;
            // Across these two lines, chained assignments set all ten method flags to false, right
            // to left.
            useZaldazoCredit = useCreditCard = useCreditCard3DSecurePayment = useMadaPayment = useSMSPayment = false;
            useWirePayment = useQitafPointsPayment = useApplePayPayment = useSTCPayPayment = useBalanceRechargePayment = false;
            // The row's own flag is set only after the clearing above; calling useRow earlier
            // would let the chained assignments reset it.
            useRow();

            // When the fee line is already hidden, nothing is repriced here.
            if (!providerFeesHidden)
            {
                HidePaymentProviderFees();
                PaymentProviderFees = 0;
                UpdatePricePerProviderFees();
                UpdateLocalData();
                BindData();
            }
        }

        #endregion

        #region SMS and wire transfer button row actions

        /// <summary>
        /// Handles a tap on the SMS row, and is also called with a null view after the SMS dialog
        /// returns (request 102). SMS becomes the selected method only once the SMS dialog has
        /// authenticated a mobile number; otherwise the dialog is opened first.
        /// </summary>
        [Export("btnSMSPaymentRowClicked")]
        public void btnSMSPaymentRowClicked(View v)
        {
            // Shown before the check below, so the SMS checkmark stays visible while the dialog is
            // open, even though no method is selected yet.
            imgViewSMSPaymentCheckmark.Visibility = ViewStates.Visible;

            imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;

            // Only a 102 result sets the SMS flag true; a 204 result sets it false, so number, pin
            // and transaction id from a Qitaf authentication send this tap to the dialog instead.
            if (MSISDNAuthenticatedBySMSProvider && !MSISDN.IsNullOrEmpty() && !SMSPinCode.IsNullOrEmpty() && !SMSTransactionId.IsNullOrEmpty())
            {
                PaymentProviderCodeEnum operatorCode;
                // SMSOperatorCode is parsed into PaymentProviderCodeEnum by member name or numeric
                // string. A null code, or one matching no member, gives None while the method
                // still becomes SMS.
                SelectedPaymentProviderCode = Enum.TryParse(SMSOperatorCode, out operatorCode) ? operatorCode : PaymentProviderCodeEnum.None;
                SelectedPaymentMethod = PaymentMethods.SMS;
                useSMSPayment = true;
                useZaldazoCredit = false;
                useWirePayment = false;
                useCreditCard = false;
                useQitafPointsPayment = false;
                useApplePayPayment = false;
                useMadaPayment = false;
                useCreditCard3DSecurePayment = false;
                useSTCPayPayment = false;
                useBalanceRechargePayment = false;

                // The operator fee came back from the SMS dialog; the price is worked out again
                // with it, or without a fee when the operator charges none.
                if (PaymentProviderFees > 0)
                {
                    if (providerFeesHidden)
                    {
                        ShowPaymentProviderFees();
                    }
                }
                else if (!providerFeesHidden)
                {
                    HidePaymentProviderFees();
                }
                // Unlike the fee-free rows, repricing here runs on every selecting pass, whether
                // or not the fee line was toggled.
                UpdatePricePerProviderFees();
                UpdateLocalData();
                BindData();
            }
            else
            {
                // All flags are cleared, and provider and method become None with a zero fee until
                // the dialog reports success.
                useZaldazoCredit = false;
                useSMSPayment = false;
                useWirePayment = false;
                useCreditCard = false;
                useQitafPointsPayment = false;
                useApplePayPayment = false;
                useMadaPayment = false;
                useCreditCard3DSecurePayment = false;
                useSTCPayPayment = false;
                useBalanceRechargePayment = false;

                SelectedPaymentProviderCode = PaymentProviderCodeEnum.None;
                SelectedPaymentMethod = PaymentMethods.none;
                PaymentProviderFees = 0;

                Intent myIntent = new Intent(this, typeof(SMSPaymentModalActivity));
                // The supported carriers are passed as a JSON string.
                myIntent.PutExtra("TP_SupportedCarriers", ServiceStack.Text.JsonSerializer.SerializeToString(ProductInfoViewModel?.UserPaymentMethods?.SMSPaymentMethod?.SupportedCarriers));
                // The SMS method's product id is preferred; the product's own TP_ProductId is used
                // only when that is null.
                myIntent.PutExtra("TP_ProductId", ProductInfoViewModel?.UserPaymentMethods?.SMSPaymentMethod?.TPayProductId ?? ProductInfoViewModel?.ProductInfo?.TP_ProductId);
                myIntent.PutExtra("TP_SubscriptionPlanId", ProductInfoViewModel?.ProductInfo?.TP_SubscriptionPlanId);
                myIntent.PutExtra("ProductPricingID", ProductInfoViewModel?.ProductInfo?.TenantInfo?.ProductPriceID.ToString());
                myIntent.PutExtra("Zaldazo_ProductId", ProductInfoViewModel?.ProductInfo?.ProductId.ToString());
                myIntent.PutExtra("Zaldazo_ProductName", ProductInfoViewModel?.ProductInfo?.ProductTitle);
                myIntent.PutExtra("isSubscriptionProduct", ProductInfoViewModel.ProductInfo.isSubscriptionProudct);
                myIntent.PutExtra("EnableSubscriptionFreeTrial", freeTrialEnabled);
                myIntent.PutExtra("TotalDisplayedPrice", totalPrice.ToString());
                // The request code 102 must match the SMS branch in OnActivityResult.
                StartActivityForResult(myIntent, 102);
            }
        }

        /// <summary>
        /// Handles a tap on the wire transfer row, and is also called with a null view once the
        /// sender details were submitted (request 103). Until then the wire transfer dialog with
        /// the company's bank details is opened.
        /// </summary>
        [Export("btnWireTransferPaymentRowClicked")]
        public void btnWireTransferPaymentRowClicked(View v)
        {
            imgViewWireTransferPaymentCheckmark.Visibility = ViewStates.Visible;

            imgViewZaldazoCreditCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCardCheckmark.Visibility = ViewStates.Invisible;
            imgViewCreditCard3DsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSMSPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewQitafPointsPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewApplePayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewMadaCardPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewSTCPayPaymentCheckmark.Visibility = ViewStates.Invisible;
            imgViewBalanceRechargePaymentCheckmark.Visibility = ViewStates.Invisible;

            // useWirePayment is not cleared here; each branch below sets it.
            useZaldazoCredit = false;
            useSMSPayment = false;
            useCreditCard = false;
            useQitafPointsPayment = false;
            useApplePayPayment = false;
            useMadaPayment = false;
            useCreditCard3DSecurePayment = false;
            useSTCPayPayment = false;
            useBalanceRechargePayment = false;

            // WireInfoSubmitted stays true after a 103 result that carried a sender name and bank,
            // so later taps select wire transfer without reopening the dialog.
            if (WireInfoSubmitted)
            {
                SelectedPaymentProviderCode = PaymentProviderCodeEnum.WireTransfer;
                SelectedPaymentMethod = PaymentMethods.WireTransfer;
                useWirePayment = true;

                // A wire transfer carries no provider fee.
                if (!providerFeesHidden)
                {
                    HidePaymentProviderFees();
                    PaymentProviderFees = 0;
                    UpdatePricePerProviderFees();
                    UpdateLocalData();
                    BindData();
                }
            }
            else
            {
                // Until the sender details arrive, no method is selected. This branch leaves the
                // fee and the fee line untouched.
                useWirePayment = false;
                SelectedPaymentProviderCode = PaymentProviderCodeEnum.None;
                SelectedPaymentMethod = PaymentMethods.none;

                var intent = new Intent(this, typeof(WireTransferPaymentModalActivity));
                intent.PutExtra("WireTransferInfoHTML", ProductInfoViewModel?.UserPaymentMethods?.WireTransferMethod?.CompanyWireTransferInfoHTML);
                // Falls back to the activity's ProductId when the view model yields null.
                intent.PutExtra("ProductId", ProductInfoViewModel?.ProductInfo?.ProductId ?? ProductId);
                // The request code 103 must match the wire transfer branch in OnActivityResult.
                StartActivityForResult(intent, 103);
            }
        }

        #endregion

        #region Activity result delegate

        /// <summary>
        /// Dispatches results from the dialogs opened in these handlers and from modals opened
        /// through PaymentsHelper. The first four branches need Result.Ok, so a cancelled SMS, wire
        /// or Qitaf dialog changes nothing and the selection set when the dialog opened remains.
        /// The async payment branch runs for any result code.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // The base implementation runs before any branch below.
            base.OnActivityResult(requestCode, resultCode, data);

            // On successfull authentication on sms
            if (resultCode == Result.Ok && requestCode == 102)
            {
                // The SMS dialog's values overwrite the shared number, pin, transaction id and
                // operator fields that the Qitaf path also reads; SubscriptionContractId is read
                // only in this branch.
                SMSOperatorName = data.GetStringExtra("OperatorName");
                MSISDN = data.GetStringExtra("MobileNumber");
                SMSTransactionId = data.GetStringExtra("Transactionid");
                SMSPinCode = data.GetStringExtra("PinCode");
                SubscriptionContractId = data.GetStringExtra("SubscriptionContractId");
                SMSOperatorCode = data.GetStringExtra("OperatorCode");

                // CRE-25506: SMS Operator Fees: CHP & Qitaf
                // PaymentProviderFees extra
                PaymentProviderFees = data.GetFloatExtra("PaymentProviderFees", 0);
                // The two authentication flags are always set opposite to each other here and in
                // the Qitaf branch; which one is true decides which row handler accepts the shared
                // fields.
                MSISDNAuthenticatedByQitaf = false;
                MSISDNAuthenticatedBySMSProvider = true;

                // GetFloatExtra returns 0 when the extra is missing, which leaves the fee line as
                // it was. A positive fee shows the line before the handler reprices.
                if (PaymentProviderFees > 0)
                    ShowPaymentProviderFees();

                // The view argument is not used by the handler; with the fields now set, it takes
                // the selecting branch.
                btnSMSPaymentRowClicked(null);
            }

            // On sucessfull wire transfer info submitted
            else if (resultCode == Result.Ok && requestCode == 103)
            {
                string senderFullName = data.GetStringExtra("SenderFullName");
                string senderBankName = data.GetStringExtra("SenderBankName");

                // Both fields must be non-empty. Otherwise the flag goes false and the row handler
                // is not re-run, so the selection stays at none, as set when the dialog opened.
                if (!senderFullName.IsNullOrEmpty() && !senderBankName.IsNullOrEmpty())
                {
                    WireInfoSubmitted = true;
                    btnWireTransferPaymentRowClicked(null);
                }
                else
                {
                    WireInfoSubmitted = false;
                }
            }

            // On successfull authentication on qitaf modal
            else if (resultCode == Result.Ok && requestCode == 204)
            {
                // Unlike the SMS branch, SubscriptionContractId is not read here and keeps its
                // previous value.
                MSISDN = data.GetStringExtra("MobileNumber");
                SMSTransactionId = data.GetStringExtra("Transactionid");
                SMSPinCode = data.GetStringExtra("PinCode");
                SMSOperatorName = data.GetStringExtra("OperatorName");
                SMSOperatorCode = data.GetStringExtra("OperatorCode");

                // CRE-25506: SMS Operator Fees: CHP & Qitaf
                // PaymentProviderFees extra
                PaymentProviderFees = data.GetFloatExtra("PaymentProviderFees", 0);
                MSISDNAuthenticatedByQitaf = true;
                MSISDNAuthenticatedBySMSProvider = false;

                // Example: a returned fee of 1.0 shows the fee line here. The Qitaf handler then
                // replaces that fee with the operator record's OperatorFees, or zeroes it when
                // that record has no fee and the fee line is showing.
                if (PaymentProviderFees > 0)
                    ShowPaymentProviderFees();

                btnQitafPointsPaymentRowClicked(null);
            }

            // After insurance eligibility modal dismissed
            else if (resultCode == Result.Ok && requestCode == PaymentsHelper.InsuranceEligibilityModalDismissRequestCode)
            {
                // Any failure while reading or parsing, including a null data intent, resets the
                // eligibility state as for an ineligible result and shows the error message.
                try
                {
                    string result = data.GetStringExtra("JsResult");

                    this.insuranceEligibilityResult = ServiceStack.Text.JsonSerializer.DeserializeFromString<InsuranceEligibilityResultDto>(result);

                    if (insuranceEligibilityResult != null && insuranceEligibilityResult.isEligible)
                    {
                        this.isInsuranceEligibilityPassed = true;

                        // A zero Id skips the lookup and keeps the previous provider index.
                        if (insuranceEligibilityResult.Id != 0)
                        {
                            // FindIndex gives -1 when no accepted provider has that id; the
                            // null-conditional gives null when the list is null.
                            selectedInsuranceProviderRowIndexPath = AcceptedInsuranceProviders?.FindIndex(q => q.Id == insuranceEligibilityResult.InsuranceProviderId);
                        }

                        this.InsuranceBenefitsDescriptionText = insuranceEligibilityResult.InsuranceBenefitsDescriptionText;

                    }
                    else
                    {
                        this.isInsuranceEligibilityPassed = false;
                        // Index 0 and empty benefits text form the reset state, shared with the
                        // catch block.
                        selectedInsuranceProviderRowIndexPath = 0;
                        InsuranceBenefitsDescriptionText = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    this.isInsuranceEligibilityPassed = false;
                    selectedInsuranceProviderRowIndexPath = 0;
                    InsuranceBenefitsDescriptionText = string.Empty;
                    Logger.LogException(ex);
                    DialogHelper.ShowErrorAlert(this, ex.Message);
                }

                // Called after an eligible, ineligible or failed result alike.
                this.CreateInsuranceProviders();
            }

            // On Asynchronous Modal response from calling payment server
            else if (requestCode == PaymentsHelper.AsyncPaymentModalDismissRequestCode)
            {
                try
                {
                    // This branch matches on the request code alone; the result code then chooses
                    // between processing the purchase and recording a cancellation.
                    if (resultCode == Result.Ok)
                    {
                        ProductPurchaseResponse response = null;
                        string jsonResult = data.GetStringExtra("JsResult");

                        // A null parse result is turned into an exception so it takes the same
                        // failure path as other errors.
                        response = ServiceStack.Text.JsonSerializer.DeserializeFromString<ProductPurchaseResponse>(jsonResult);
                        if (response == null)
                            throw new Exception($"Json result parsing from SS resulted in productPurchaseResponse = null. JsonResult='{jsonResult}\"");

                        // The purchase request held by the activity goes to ProcessCheckoutResult
                        // together with the parsed response.
                        ProcessCheckoutResult(request, response, true);
                    }
                    else
                    {
                        // A cancelled payment page is tracked with a null response and shows no
                        // error.
                        Dictionary<string, object> eventProperties = GetAnalyticsEventPropertiesObject(request, null);
                        Analytics.Track("User Cancelled Async Checkout Payment Page", eventProperties);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from parsing or from ProcessCheckoutResult land here. The failed
                    // response carrying the error message is built only for the analytics event.
                    Logger.LogException(e);
                    DialogHelper.ShowErrorAlert(this, e.Message);
                    ProductPurchaseResponse response = new ProductPurchaseResponse()
                    {
                        Result = false,
                        ResponseStatus = new ServiceStack.ResponseStatus
                        {
                            Message = $"Async Billing Error Happened and payment couldn't be completed.\n\n{e.Message}"
                        },

                    };
                    Dictionary<string, object> eventProperties = GetAnalyticsEventPropertiesObject(request, response);
                    Analytics.Track("Checkout Failed", eventProperties);
                }
                finally
                {
                    // The progress indicator is dismissed on success, cancellation and failure
                    // alike.
                    ProgressHud.Dismiss();
                }
            }
        }

        #endregion

        #endregion
    }
}
