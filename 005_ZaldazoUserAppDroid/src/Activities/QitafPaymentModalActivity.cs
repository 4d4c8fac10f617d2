/*
 * Collects and normalizes the mobile number that pays with Qitaf points, starts a direct-billing
 * payment for the order amount, and then takes the PIN. OnCreate reads the checkout details from
 * intent extras. The operator, which arrives as JSON, supplies the dial code shown before the
 * field, the currency and the fees. SendInitRequest has ValidateMobileNumber fill MobileNumber,
 * then calls InitializeDirectBilling; on success it keeps the transaction id and moves the view
 * switcher on. OnPinEntered returns the values set along the way as an Ok result and closes the
 * modal.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Widget;
using Com.Alimuzaffar.Lib.Pin;
using ServiceStack;
using ServiceStack.Text;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// Pay with Qitaf points from checkout (request 204): the customer's Qitaf mobile number is
    /// sent with the order amount, and the PIN that arrives by SMS is returned to checkout with the
    /// number, the transaction id and the operator, as the SMS payment modal does.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class QitafPaymentModalActivity : BaseActivity
    {
        /// <summary>
        /// These are set during the flow (PIN, transaction id, normalized number) and copied into
        /// the result intent in OnPinEntered.
        /// </summary>
        public string PinCode;
        public string Transactionid;
        public string MobileNumber;

        MobileOperator mobileOperator;
        string productPricingID;
        string zaldazoProductId;
        string zaldazoProductName;
        string totalDisplayedPrice;
        bool isSubscriptionProduct;

        ViewSwitcher qitafViewSwitcher;
        TextView tvAreaCode;
        EditText etMobileNo;
        Button btnSendVerificationPin;
        PinEntryEditText pinEntry;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.QitafPaymentModalActivity);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            Title = Globalization.LocalizedString("QitafPaymentModalNavTitle");

            qitafViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.qitafViewSwitcher);
            tvAreaCode = FindViewById<TextView>(Resource.Id.tvAreaCode);
            etMobileNo = FindViewById<EditText>(Resource.Id.etMobileNo);
            btnSendVerificationPin = FindViewById<Button>(Resource.Id.btnSendVerificationPin);
            pinEntry = FindViewById<PinEntryEditText>(Resource.Id.pinEntry);

            // The null-conditional skips the PIN listener when the layout has no PIN view.
            pinEntry?.SetOnPinEnteredListener(new PinEnteredListener(this));
            btnSendVerificationPin.Click += (sender, e) => SendInitRequest();

            // The operator extra is JSON text. If it is missing, the area code stays empty, the
            // currency goes as 0 and the fees go as 0.
            mobileOperator = JsonSerializer.DeserializeFromString<MobileOperator>(Intent.GetStringExtra("MobileOperator"));
            productPricingID = Intent.GetStringExtra("ProductPricingID");
            zaldazoProductId = Intent.GetStringExtra("Zaldazo_ProductId");
            zaldazoProductName = Intent.GetStringExtra("Zaldazo_ProductName");
            totalDisplayedPrice = Intent.GetStringExtra("TotalDisplayedPrice");
            // This only picks the "Product Type" sent with the analytics events.
            isSubscriptionProduct = Intent.GetBooleanExtra("isSubscriptionProduct", false);

            // For example, a dial code of 44 is shown as "+44".
            tvAreaCode.Text = mobileOperator == null ? string.Empty : "+" + mobileOperator.InternationalCountryDialCode;
            etMobileNo.InputType = InputTypes.ClassNumber;

            // The number the customer earns Qitaf points with is offered first; without one, the
            // account's own mobile number is.
            var knownNumber = CurrentUser.MobileNo;
            // If the lookup fails, the screen falls back to the account's number without showing
            // an error.
            BLL.GetQitafPointsSubscriberMobileNumber(new Zaldazo.Backend.Service.ServiceModel.QitafPointsSubscriberMobileNumberRequest())
                .Success(q =>
                {
                    // When q is null, the expression is null rather than false, so the account's
                    // number is used.
                    ShowMobileNumber(q?.MobileNumber.IsNullOrEmpty() == false ? q.MobileNumber : knownNumber);
                })
                .Error(ex =>
                {
                    ShowMobileNumber(knownNumber);
                });

            Analytics.Track("Viewed Qitaf Payment Modal", new Dictionary<string, object> {
                { "Product Type", isSubscriptionProduct ? "Subscription" : "Consultation" },
                { "Product Id", zaldazoProductId }
            });
        }

        void ShowMobileNumber(string number)
        {
            // Text the user typed while the lookup was running is never overwritten, and nothing
            // is filled when no number is known.
            if (number.IsNullOrEmpty() || !etMobileNo.Text.IsNullOrEmpty())
                return;
            number = number.Replace("+", "");
            var areaCode = tvAreaCode.Text.Replace("+", "");
            // For example, a stored "+447001112233" with area code "+44" becomes "447001112233",
            // which starts with "44", so "7001112233" is shown after the code label.
            etMobileNo.Text = !areaCode.IsNullOrEmpty() && number.StartsWith(areaCode) ? number.Substring(areaCode.Length) : number;
        }

        /// <summary>
        /// The number is sent with the country code of the Qitaf operator, without "+" or "00".
        /// </summary>
        bool ValidateMobileNumber()
        {
            var entered = etMobileNo.Text?.Trim();
            if (entered.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("MustEnterMobileNumber"));
                return false;
            }

            // The number goes out as digits only, with the area code in front. The first three
            // branches skip the format check.
            var areaCode = tvAreaCode.Text.Replace("+", "");
            // For example, "+447001112233" and "00447001112233" both become "447001112233". Input
            // that already starts with "44" is kept as typed, and "7001112233" is checked and then
            // becomes "447001112233".
            if (entered.StartsWith("+"))
                MobileNumber = entered.Substring(1);
            else if (entered.StartsWith("00"))
                MobileNumber = entered.Substring(2);
            else if (!areaCode.IsNullOrEmpty() && entered.StartsWith(areaCode))
                MobileNumber = entered;
            else
            {
                if (!ValidationHelper.isValidMobileNumber(entered))
                {
                    DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("InvalidMobileNumberFormat"));
                    return false;
                }
                MobileNumber = areaCode + entered;
            }
            return true;
        }

        void SendInitRequest()
        {
            if (!ValidateMobileNumber())
                return;

            var dialog = ProgressHud.Show(this);

            Analytics.Track("Requested Qitaf Pin Code", new Dictionary<string, object> {
                { "Product Type", isSubscriptionProduct ? "Subscription" : "Consultation" },
                { "Product Id", zaldazoProductId }
            });

            // The number is validated before the progress dialog appears, so a rejected number
            // shows only its alert.
            PaymentBLL.InitializeDirectBilling(new QitafPointsInitRequest
            {
                UserAuthId = CurrentUser.UserId,
                ProductId = zaldazoProductId,
                MSISDN = MobileNumber,
                Amount = Convert.ToDecimal(totalDisplayedPrice),
                CurrencyId = mobileOperator?.CurrencyId ?? 0,
                ProductPriceID = productPricingID.IsNullOrEmpty() ? (int?)null : Convert.ToInt32(productPricingID),
                RequestDate = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds()
            })
            .Success(q =>
            {
                dialog?.Dismiss();

                // SmsPaymentError is a refusal the server reports; its ResponseText is shown and
                // the modal stays open for another try. A failed call instead closes the modal
                // once its alert is dismissed.
                if (!q.SmsPaymentError)
                {
                    Transactionid = q.ZaldazoPaymentTransactionId.ToString();
                    // Moves to the next view of the switcher, the PIN step.
                    qitafViewSwitcher.ShowNext();
                }
                else
                {
                    DialogHelper.ShowErrorAlert(this, null, q.ResponseText);
                }
            })
            .Error(ex =>
            {
                dialog?.Dismiss();
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), () => Finish());
            });
        }

        public void OnPinEntered(Java.Lang.ICharSequence str)
        {
            // A null sequence leaves PinCode null.
            PinCode = str?.ToString();

            var resultIntent = new Intent();
            resultIntent.PutExtra("MobileNumber", MobileNumber);
            resultIntent.PutExtra("Transactionid", Transactionid);
            resultIntent.PutExtra("PinCode", PinCode);
            resultIntent.PutExtra("OperatorName", mobileOperator?.OperatorName);
            resultIntent.PutExtra("OperatorCode", mobileOperator?.OperatorCode);
            // Without an operator, the fees are returned as 0.
            resultIntent.PutExtra("PaymentProviderFees", mobileOperator?.OperatorFees ?? 0f);

            // Checkout receives these extras with Result.Ok in its activity result.
            SetResult(Result.Ok, resultIntent);
            Finish();
        }
    }
}
