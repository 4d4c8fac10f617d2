/*
 * Collects a mobile number and carrier choice, asks the backend to send an SMS PIN for either a
 * one-off charge or a subscription, and hands the entered PIN plus transaction data back to the
 * calling activity. OnCreate reads the product details from intent extras and builds one radio
 * button per carrier. The send button checks the carrier, normalises the number in
 * ValidateMobileNumber and picks a direct-billing or subscription init request. A successful reply
 * stores the transaction ids and flips the ViewSwitcher to the PIN page. PinEnteredListener
 * forwards the finished PIN to RaiseAllPinDigitsFilled, which closes the screen with Result.Ok;
 * resends are capped by a counter.
 */
using Android.Content.PM;
using Android.Text;
using Android.Text.Method;
using AndroidX.Core.Content;
using System;
using System.Collections.Generic;
using ServiceStack;
using ServiceStack.Text;
using Com.Alimuzaffar.Lib.Pin;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using Zaldazo.Backend.Service.ServiceModel;
using Android.Views;
using Android.Widget;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Adapter for the PIN widget's Java listener interface; deriving from Java.Lang.Object is what
    /// lets a C# class implement a Java interface and be passed to SetOnPinEnteredListener.
    /// </summary>
    public class PinEnteredListener : Java.Lang.Object, PinEntryEditText.IOnPinEnteredListener
    {
        public SMSPaymentModalActivity Delegate { get; set; }

        public PinEnteredListener(SMSPaymentModalActivity Delegate)
        {
            this.Delegate = Delegate;
        }

        public void OnPinEntered(Java.Lang.ICharSequence p0)
        {
            
            // If Delegate has been cleared the PIN event is dropped silently.
            Delegate?.OnPinEntered(p0);
        }
    }

    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SMSPaymentModalActivity : BaseActivity
    {
        /// <summary>
        /// These four fields become the result extras: PinCode is set when the PIN is complete,
        /// MobileNumber by ValidateMobileNumber, and Transactionid and SubscriptionContractId from
        /// the backend init replies.
        /// </summary>
        public string PinCode;
        public string Transactionid;
        public string MobileNumber;
        public string SubscriptionContractId;
        public List<MobileOperator> TP_SupportedCarriers { get; set; }
        public string TP_ProductCatalog { get; set; }
        public string ProductPricingID { get; set; }
        public string TotalCalculatedPrice { get; set; }
        public string Zaldazo_ProductId { get; set; }
        public string Zaldazo_ProductName { get; set; }
        public string TP_ProductId { get; set; }
        public string TP_SubscriptionPlanId { get; set; }
        public bool isSubscriptionProduct { get; set; }
        public bool EnableSubscriptionFreeTrial { get; set; }

        public bool isPresented { get; set; }

        /// <summary>
        /// PIN digits returned by the backend on one direct-billing path; when set, the typed PIN
        /// must equal it, and when null or empty any typed PIN is passed to the caller unchecked.
        /// </summary>
        string SentPinDigit;

        ViewSwitcher smsViewSwitcher;
        RadioGroup radioButtonsGroupProviders;

        AdvancedTextView tvAreaCode;
        AdvancedEditText etMobileNo;
        AdvancedButton btnSendVerificationPin;
        
        AdvancedTextView tvDidntRecivePin;

        PinEntryEditText pinEntry;

        /// <summary>
        /// Incremented before it is compared with maxResendRetries, so four resends go through and
        /// the fifth tap closes the screen.
        /// </summary>
        int resendRetries = 0;
        int maxResendRetries = 4;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SMSPaymentModalActivity);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            Title = Globalization.LocalizedString("SMSPaymentModalNavTitle");

            smsViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.smsViewSwitcher);
            radioButtonsGroupProviders = FindViewById<RadioGroup>(Resource.Id.radioButtonsGroupProviders);

            tvAreaCode = FindViewById<AdvancedTextView>(Resource.Id.tvAreaCode);
            etMobileNo = FindViewById<AdvancedEditText>(Resource.Id.etMobileNo);
            btnSendVerificationPin = FindViewById<AdvancedButton>(Resource.Id.btnSendVerificationPin);
            tvDidntRecivePin = FindViewById<AdvancedTextView>(Resource.Id.tvDidntRecivePin);

            pinEntry = FindViewById<PinEntryEditText>(Resource.Id.pinEntry);

            if (pinEntry != null)
            {              
                // The listener holds this activity and calls back into OnPinEntered once every PIN
                // box is filled.
                pinEntry.SetOnPinEnteredListener(new PinEnteredListener(this));
            }

            // Carriers arrive as a JSON string extra and are deserialised with ServiceStack; the
            // other values are plain string or boolean extras, and the displayed price is stored
            // as TotalCalculatedPrice for later Convert.ToDecimal calls.
            TP_SupportedCarriers = JsonSerializer.DeserializeFromString<List<MobileOperator>>(Intent.GetStringExtra("TP_SupportedCarriers"));
            TP_ProductCatalog = Intent.GetStringExtra("TP_ProductCatalog");            
            TP_ProductId = Intent.GetStringExtra("TP_ProductId");
            ProductPricingID = Intent.GetStringExtra("ProductPricingID");
            Zaldazo_ProductId = Intent.GetStringExtra("Zaldazo_ProductId");
            Zaldazo_ProductName = Intent.GetStringExtra("Zaldazo_ProductName");     
            TotalCalculatedPrice = Intent.GetStringExtra("TotalDisplayedPrice");
            TP_SubscriptionPlanId = Intent.GetStringExtra("TP_SubscriptionPlanId");
            isSubscriptionProduct = Intent.GetBooleanExtra("isSubscriptionProduct", false);
            EnableSubscriptionFreeTrial = Intent.GetBooleanExtra("EnableSubscriptionFreeTrial", false);
            
            if(TP_SupportedCarriers != null) 
            {
                // Each button's view id is its list index, but the selected carrier is later
                // matched by button text, so carriers with duplicate names resolve to the first
                // one in the list.
                for (int i=0; i<TP_SupportedCarriers.Count; i++)
                {
                    AddRadioButtonOption(TP_SupportedCarriers[i].OperatorName, i);
                }

                // The dial-code label comes from the first carrier only, e.g. a code of 974 shows
                // as "+974".
                tvAreaCode.Text = "+" + TP_SupportedCarriers[0].InternationalCountryDialCode;
            }
            
            SetupResendPinLabel();

            // Prefills the field with the stored number minus its prefix, e.g. "+97455512345" with
            // label "+974" becomes "55512345"; numbers without the prefix are not prefilled.
            if (!CurrentUser.MobileNo.IsNullOrEmpty() && CurrentUser.MobileNo.StartsWith(tvAreaCode.Text, StringComparison.OrdinalIgnoreCase))
            {
                etMobileNo.Text = CurrentUser.MobileNo?.Remove(0, tvAreaCode.Text.Length);
            }

            // Numeric input class, so the keyboard offers digits; a "+" typed some other way is
            // still handled in ValidateMobileNumber.
            etMobileNo.InputType = InputTypes.ClassNumber;

            Analytics.Track("Viewed SMS Payment Modal", new Dictionary<string, object> {
                { "Product Type", isSubscriptionProduct ? "Subscription" : "Consultation"},
                { "TP_ProductCatalog", TP_ProductCatalog},
                { "TP_ProductId", TP_ProductId },
            });
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Sets the in-app messaging context on every resume, not only on first creation,
            // before asking for any matching message to show.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.PaymentPageVisited.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        private void SetupResendPinLabel()
        {
            // Joins the instruction and the resend phrase with one space; only the resend phrase
            // becomes tappable.
            var fullText = $"{Globalization.LocalizedString("DidNotReceivePinInstruction")} {Globalization.LocalizedString("ReSendVerificationPin")}";

            var clickableText = Globalization.LocalizedString("ReSendVerificationPin");

            SpannableString text = new SpannableString(fullText);

            // The span serves only as a click target; OnClickAction routes the tap to the resend
            // handler with a null sender.
            ClickableURLSpan clickableLegal = new ClickableURLSpan("http://portal.example", 0, false);

            clickableLegal.OnClickAction += () => btnResendVerificationPinClicked(null);

            // IndexOf returns the first occurrence, so the span covers the first place the resend
            // phrase appears in the joined text.
            int startIndexText = fullText.IndexOf(clickableText);

            // ExclusiveInclusive means text inserted at the span's end would be included in it,
            // and text at its start would not.
            text.SetSpan(clickableLegal, startIndexText, startIndexText + clickableText.Length, SpanTypes.ExclusiveInclusive);

            tvDidntRecivePin.SetText(text, TextView.BufferType.Spannable);

            // LinkMovementMethod is needed for taps on the clickable span to reach its click
            // handler; without it the text is inert.
            tvDidntRecivePin.MovementMethod = new LinkMovementMethod();
        }

        public void OnPinEntered(Java.Lang.ICharSequence str)
        {
            RaiseAllPinDigitsFilled(str.ToString());
        }

        /// <summary>
        /// On a mismatch with SentPinDigit an error is shown and the boxes are cleared for another
        /// try; otherwise the result intent is built and the activity closes.
        /// </summary>
        public void RaiseAllPinDigitsFilled(string pin)
        {
            PinCode = pin;

            if (!SentPinDigit.IsNullOrEmpty() && SentPinDigit != PinCode)
            {
                DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("InvalidPinCode"));

                pinEntry.Text = string.Empty;
            }
            else
            {
                Android.Content.Intent resultIntent = new Android.Content.Intent();

                resultIntent.PutExtra("MobileNumber", MobileNumber);
                resultIntent.PutExtra("Transactionid", Transactionid);
                resultIntent.PutExtra("PinCode", PinCode);
                resultIntent.PutExtra("SubscriptionContractId", SubscriptionContractId);

                // The operator is looked up again from the current radio selection when the screen
                // closes, so the returned operator matches whatever is checked now.
                resultIntent.PutExtra("OperatorName", GetSelectedOperator()?.OperatorName);
                resultIntent.PutExtra("OperatorCode", GetSelectedOperator()?.OperatorCode);
                resultIntent.PutExtra("PaymentProviderFees", GetSelectedOperator().OperatorFees);
                
                // SetResult must come before Finish for the caller to receive Ok and these extras.
                SetResult(Android.App.Result.Ok, resultIntent);
                Finish();
            }
        }

        /// <summary>
        /// Any exception while creating or adding the button is logged and that carrier is simply
        /// missing from the list.
        /// </summary>
        public void AddRadioButtonOption(string title, int id)
        {
            try 
            {
                {
                    RadioButton newButton = new RadioButton(this);

                    newButton.Id = id;
                    newButton.Text = title;
                    // Tints the radio circle with the app's primary colour through a
                    // ColorStateList, so checked and unchecked states both use it.
                    newButton.ButtonTintList = ContextCompat.GetColorStateList(this, Resource.Color.colorPrimary);
                    radioButtonsGroupProviders.AddView(newButton);
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Returns the checked button's label, or an empty string when the group reports -1 for no
        /// selection; the id lookup, index lookup and GetChildAt all resolve to the same checked
        /// child.
        /// </summary>
        private string GetSelectedButtonText()
        {

            if (radioButtonsGroupProviders.CheckedRadioButtonId != -1)
            {
                int id = radioButtonsGroupProviders.CheckedRadioButtonId;

                View radioButton = radioButtonsGroupProviders.FindViewById<View>(id);

                int radioId = radioButtonsGroupProviders.IndexOfChild(radioButton);

                RadioButton btn = (RadioButton)radioButtonsGroupProviders.GetChildAt(radioId);

                return btn.Text;
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Exact, case-sensitive name match; List.Find returns the first match, or null when
        /// nothing matches, such as when no button is checked.
        /// </summary>
        private MobileOperator GetSelectedOperator()
        {
            string selectedRadioButtonTitle = GetSelectedButtonText();

            return TP_SupportedCarriers.Find(q => q.OperatorName == selectedRadioButtonTitle);
        }

        /// <summary>
        /// Builds MobileNumber with the country code and no plus sign. With label "+974": "+97455"
        /// gives "97455", "97455" stays "97455", "0097455" has its leading "00" removed to give
        /// "97455", and "55" becomes "97455". Only the last form is run through the format check,
        /// and that check sees the raw input, not the prefixed number. MobileNumber is assigned
        /// even when the check then fails.
        /// </summary>
        private bool ValidateMobileNumber()
        {
            if (string.IsNullOrEmpty(etMobileNo.Text))
            {
                DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("MustEnterMobileNumber"));
                return false;
            }
            else
            {
                var areaCodeWithoutPlus = tvAreaCode.Text.Replace("+", "");

                var areaCodeWithDoubleZero = tvAreaCode.Text.Replace("+", "00");

                if (etMobileNo.Text.StartsWith(tvAreaCode.Text))
                {
                    MobileNumber = etMobileNo.Text.Replace("+", "");
                }
                else if(etMobileNo.Text.StartsWith(areaCodeWithoutPlus))
                {
                    MobileNumber = etMobileNo.Text;
                }
                else if (etMobileNo.Text.StartsWith(areaCodeWithDoubleZero))
                {
                    MobileNumber = etMobileNo.Text.Remove(0, 2);
                }
                else
                {
                    MobileNumber = areaCodeWithoutPlus + etMobileNo.Text;

                    if (!ValidationHelper.isValidMobileNumber(etMobileNo.Text))
                    {
                        DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("InvalidMobileNumberFormat"));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Subscriptions need a third-party plan id before any request is sent; other products go
        /// straight to direct billing.
        /// </summary>
        private void SendInitRequest()
        {
            if (ValidateMobileNumber())
            {
                if (isSubscriptionProduct)
                {
                    if (!TP_SubscriptionPlanId.IsNullOrEmpty())
                    {
                        SendSubscriptionInitRequest();
                    }
                    else
                    {
                        DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("InvalidTPSubscriptionPlanId"));
                    }
                }
                else
                {
                    SendDirectBillingInitRequest();
                }
            }
        }

        /// <summary>
        /// Export publishes the method to Java under this name, so it can be bound by name, such as
        /// from a layout onClick attribute.
        /// </summary>
        [Java.Interop.Export("btnSendVerificationPinClicked")]
        public void btnSendVerificationPinClicked(View sender)
        {
            // Requires a carrier before number validation, because both init paths read the
            // selected operator's code and currency.
            if (GetSelectedOperator() == null)
            {
                DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("MustSelectMobileCarrier"));
            }
            else
            {
                SendInitRequest();
            }
        }

        /// <summary>
        /// Two request shapes are used. For the special-cased operator code the request carries the
        /// internal product id, the price id (null when empty, otherwise parsed to int) and the
        /// decimal amount. Other operators get the third-party catalog and product ids with the
        /// operator code. Only the special-cased reply also supplies PinDigit, which later gates
        /// the PIN check.
        /// </summary>
        private void SendDirectBillingInitRequest()
        {
            var selectedOperator = GetSelectedOperator();

            var dialog = ProgressHud.Show(this);

            Analytics.Track("Requested Pin Code", new Dictionary<string, object> {
                { "Product Type", isSubscriptionProduct ? "Subscription" : "Consultation"},
                { "TP_ProductCatalog", TP_ProductCatalog},
                { "TP_ProductId", TP_ProductId },
                { "OperatorCode", selectedOperator.OperatorCode },
                { "OperatorName", selectedOperator.OperatorName }, });

            // The operator code is a string, so it is compared against the enum member's name.
            if (selectedOperator.OperatorCode == PaymentProviderCodeEnum.ZAIN.ToString())
            {
                var zainRequest = new ZainSMSDirectPaymentInitRequest
                {
                    UserAuthId = CurrentUser.UserId,
                    MSISDN = MobileNumber,
                    ProductPriceID = ProductPricingID.IsNullOrEmpty() ? (int?)null : Convert.ToInt32(ProductPricingID),
                    ProductId = Zaldazo_ProductId,
                    CurrencyId = selectedOperator.CurrencyId,
                    ChargingDescription = Zaldazo_ProductName,
                    Amount = Convert.ToDecimal(TotalCalculatedPrice),
                };

                PaymentBLL.InitializeDirectBilling(zainRequest).Success(q =>
                {
                    // The typed reply is recovered with an "as" cast from the general response
                    // type.
                    var zainResponse = q as ZainSMSDirectPaymentInitResponse;

                    if (!zainResponse.SmsPaymentError)
                    {
                        Transactionid = zainResponse.TransactionId;
                        SentPinDigit = zainResponse.PinDigit;

                        // Moves the switcher from the number page to the PIN page; on an error
                        // reply the user stays on the number page and can retry.
                        smsViewSwitcher.ShowNext();
                    }
                    else
                    {
                        var errorMsg = zainResponse.UserDisplayErrorMessage;

                        DialogHelper.ShowErrorAlert(this, null, errorMsg);
                    }

                    dialog?.Dismiss();

                }).Error(ex => {

                    dialog?.Dismiss();

                    // Transport or server exceptions close the activity once the alert is
                    // dismissed, so the caller gets no Ok result.
                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), () => {
                        Finish();
                    });

                });
            }
            else
            {
                // The general path for every other operator code sends the third-party catalog and
                // product ids rather than the internal product id and price.
                PaymentBLL.InitializeDirectBilling(new DirectSMSPaymentInitRequest
                {
                    UserAuthId = CurrentUser.UserId,
                    MSISDN = MobileNumber,
                    OperatorCode = selectedOperator.OperatorCode,
                    ProductCatalog = TP_ProductCatalog,
                    ProductId = TP_ProductId,
                    CurrencyId = selectedOperator.CurrencyId               
                })
                .Success((q) =>
                {
                    // This path stores only TransactionId, leaving SentPinDigit unset, so any
                    // completed PIN is returned to the caller.
                    if (!q.SmsPaymentError)
                    {
                        Transactionid = q.TransactionId;

                        smsViewSwitcher.ShowNext();
                    }
                    else
                    {
                        var errorMsg = q.UserDisplayErrorMessage;

                        DialogHelper.ShowErrorAlert(this, null, errorMsg);
                    }

                    dialog?.Dismiss();

                }).Error((ex) =>
                {
                    dialog?.Dismiss();

                    DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), () => {
                        Finish();
                    });

                });
            }
        }

        /// <summary>
        /// Mirrors the direct-billing flow for subscriptions. The special-cased operator sends the
        /// internal product id, free-trial flag and amount, and stores the reply's subscription log
        /// id as Transactionid. Every other operator sends the third-party catalog, product and
        /// plan ids, and also receives a SubscriptionContractId.
        /// </summary>
        private void SendSubscriptionInitRequest()
        {
            var selectedOperator = GetSelectedOperator();

            var dialog = ProgressHud.Show(this);

            Analytics.Track("Requested Pin Code", new Dictionary<string, object> {
                { "Product Type", isSubscriptionProduct ? "Subscription" : "Consultation"},
                { "TP_ProductCatalog", TP_ProductCatalog},
                { "TP_ProductId", TP_ProductId },
                { "OperatorCode", selectedOperator.OperatorCode },
                { "OperatorName", selectedOperator.OperatorName }});

            if(selectedOperator != null)
            {
                if (selectedOperator.OperatorCode == PaymentProviderCodeEnum.ZAIN.ToString())
                {
                    PaymentBLL.InitializeSubscriptionContract(new ZainSMSPaymentSubscriptionInitWithPinRequest
                    {
                        UserAuthId = CurrentUser.UserId,
                        MSISDN = MobileNumber,
                        ProductID = Zaldazo_ProductId,
                        EnableFreeTrial = EnableSubscriptionFreeTrial,
                        Amount = Convert.ToDecimal(TotalCalculatedPrice)
                    })
                    .Success((q) =>
                    {
                        var zainResponse = q as ZainSMSPaymentSubscriptionInitWithPinResponse;

                        if (!zainResponse.SmsPaymentError)
                        {
                            Transactionid = zainResponse.Zaldazo_SubscriptionLogId;

                            smsViewSwitcher.ShowNext();
                        }
                        else
                        {
                            var errorMsg = zainResponse.UserDisplayErrorMessage;

                            DialogHelper.ShowErrorAlert(this, null, errorMsg);
                        }

                        dialog?.Dismiss();

                    }).Error((ex) => {

                        dialog?.Dismiss();

                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), () => {
                            Finish();
                        });

                    });

                    // Returning here stops the general subscription request below from also being
                    // sent for this operator.
                    return;
                }
            }

            PaymentBLL.InitializeSubscriptionContract(new SMSPaymentSubscriptionInitRequest
            {
                UserAuthId = CurrentUser.UserId,
                MSISDN = MobileNumber,
                OperatorCode = selectedOperator.OperatorCode,
                ProductCatalog = TP_ProductCatalog,
                ProductId = TP_ProductId,
                TP_SubscriptionPlanId = TP_SubscriptionPlanId,
                EnableFreeTrial = EnableSubscriptionFreeTrial
            })
            .Success((q) =>
            {
                if (!q.SmsPaymentError)
                {
                    Transactionid = q.TransactionId;

                    // Only this path sets SubscriptionContractId, which is then sent with resend
                    // requests and in the result intent.
                    SubscriptionContractId = q.SubscriptionContractId;

                    smsViewSwitcher.ShowNext();
                }
                else
                {
                    var errorMsg = q.UserDisplayErrorMessage;

                    DialogHelper.ShowErrorAlert(this, null, errorMsg);
                }

                dialog?.Dismiss();

            }).Error((ex) => {
                
                dialog?.Dismiss();

                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), () => {
                    Finish();
                });
            
            });
        }

        /// <summary>
        /// Called from the tappable span. It reuses the ids stored by the init step and the current
        /// carrier selection, and it is limited by resendRetries.
        /// </summary>
        public void btnResendVerificationPinClicked(View sender)
        {
            var selectedOperator = GetSelectedOperator();

            Analytics.Track("Requested Pin Code Resend", new Dictionary<string, object> {
                { "Product Type", isSubscriptionProduct ? "Subscription" : "Consultation"},
                { "TP_ProductCatalog", TP_ProductCatalog},
                { "TP_ProductId", TP_ProductId },
                { "OperatorCode", selectedOperator.OperatorCode },
                { "OperatorName", selectedOperator.OperatorName }});

            // The counter rises even for attempts that later fail, so failed resends also use up
            // the allowance.
            resendRetries++;

            if (resendRetries <= maxResendRetries)
            {
                var dialog = ProgressHud.Show(this);

                // Enum.Parse converts the carrier's code string to the provider enum and throws
                // when the string names no member.
                PaymentBLL.ReSendSMSPinCode(new ResendVerificationPinRequest
                {
                    TransactionId = Transactionid,
                    SubscriptionContractId = SubscriptionContractId,
                    MSISDN = MobileNumber,
                    ProductID = Zaldazo_ProductId,
                    SMSPaymentProviderType = (PaymentProviderCodeEnum)System.Enum.Parse(typeof(PaymentProviderCodeEnum), selectedOperator.OperatorCode),
                    IsSubscriptionProduct = isSubscriptionProduct
                }).Success(q =>
                {
                    dialog?.Dismiss();

                    // Resend results are shown as short toasts and keep the user on the PIN page,
                    // unlike init errors.
                    if (!q.SmsPaymentError)
                    {

                        Toast.MakeText(this, Globalization.LocalizedString("PinResendSuccess"), ToastLength.Short).Show();
                    }
                    else
                    {
                        Toast.MakeText(this, Globalization.LocalizedString("PinResendError"), ToastLength.Short).Show();
                    }

                }).Error(ex =>
                {
                    dialog?.Dismiss();

                    // Resend exceptions show an alert but, unlike the init paths, leave the
                    // activity open.
                    DialogHelper.ShowErrorAlert(this, null, Logger.HandleExceptionAndGetErrorMsg(ex));
                });
            }
            else
            {
                // With the allowance used up the alert closes the activity on dismissal, with no
                // Ok result.
                DialogHelper.ShowAlert(this, null, Globalization.LocalizedString("PinResendMaxRetriesErrorMsg"), () => { Finish(); });
            }

        }
    }
}
