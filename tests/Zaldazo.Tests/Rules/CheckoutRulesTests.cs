using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Xunit;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;
using Zaldazo.Tests.Jobs;
using static Zaldazo.Tests.Jobs.CheckoutTests;

namespace Zaldazo.Tests.Rules
{
    [Collection("App")]
    public class CheckoutRulesTests
    {
        readonly Host host;
        public CheckoutRulesTests(Host host) => this.host = host;

        // A saved card is a billing service: its stand-in answers unpaid and the app shows the failure, nothing bought.
        [Fact]
        public void Saved_card_payment_unpaid_shows_the_failure()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                app.Tap("creditCardRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("This payment service is not available", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
            }
            finally { Close(app); }
        }

        // A new card is paid on the payment processor's signed page (a billing service), not by the purchase call: the
        // page opens with the order; closed without an answer, checkout stays open for another try.
        [Fact]
        public void New_card_is_paid_on_the_processor_page()
        {
            var app = SignedIn(host, "500001203");
            try
            {
                OpenCheckout(app);
                app.Tap("CreditCard3DsPaymentRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Equal("WebViewActivity", app.CurrentActivity.GetType().Name);
                var url = app.CurrentActivity.Intent.GetStringExtra("Url");
                Assert.StartsWith(Zaldazo.Droid.Core.PaymentBLL.PaymentProcessorUrl + "?", url);
                Assert.Contains("ProductId=1", url);
                Assert.False(string.IsNullOrEmpty(app.CurrentActivity.Intent.GetStringExtra("RequestSignature")));
                app.Back();
                Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
                Assert.True(app.Views().First(v => v.Id == "btnCheckout").View.Enabled);
            }
            finally { Close(app); }
        }

        // Dr. Maya Nasser's link opens her profile; she sells the general consultation (product 3). A promo code that makes
        // its total 0 forces credit as the method: the saved card chosen is overridden
        // and the purchase goes through without the (unpaid) billing service.
        [Fact]
        public void Total_of_zero_is_paid_from_credit_whatever_the_method()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                app.Deliver(BrowseTests.View("zaldazo://deeplink/doctorprofile/104"));
                Consult(app);
                app.TypeText("etPromoCode", "J12-FREE");
                app.Tap("btnApplyPromoCode");
                Assert.StartsWith("\"0 SAR", Text(app, "tvOrderTotalValue"));
                app.Tap("creditCardRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Equal("ConsultationChatActivity", app.CurrentActivity.GetType().Name);
            }
            finally { Close(app); }
        }

        static ViewStates Visibility(AppLauncher app, string id) => app.Views().First(v => v.Id == id).View.Visibility;

        static void SelectCarrier(AppLauncher app, string name)
        {
            var carrier = (RadioButton)app.Views().First(v => v.View is RadioButton r && r.Text == name).View;
            app.Step(() => carrier.PerformClick());
        }

        // The SMS page asks for a carrier, then a number, then a number of 7 to 15 digits, before calling the carrier.
        [Fact]
        public void Sms_page_refuses_a_missing_carrier_or_number()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                app.Tap("SMSPaymentRow");
                foreach (var (carrier, number, error) in new[] { (false, "500001201", "MustSelectMobileCarrier"), (true, "", "MustEnterMobileNumber"), (true, "1234", "InvalidMobileNumberFormat") })
                {
                    if (carrier) SelectCarrier(app, "STC");
                    app.TypeText("etMobileNo", number);
                    app.Tap("btnSendVerificationPin");
                    Assert.Contains(error, app.ScreenText());
                    app.Tap("button1");
                }
                Assert.Equal(0, app.Views().Select(v => v.View).OfType<ViewSwitcher>().First().DisplayedChild);
            }
            finally { Close(app); }
        }

        /// <summary>The back end's test-only switch of the billing services (approve or unpaid).</summary>
        static void Billing(bool approve)
        {
            using var http = new HttpClient();
            var body = new StringContent("{\"Approve\":" + (approve ? "true" : "false") + "}", Encoding.UTF8, "application/json");
            http.PostAsync(Environment.GetEnvironmentVariable("ZALDAZO_BACKEND_URL") + "/test-only/billing", body).GetAwaiter().GetResult().EnsureSuccessStatusCode();
        }

        // With the carrier approving (this test's own switch) the pin is asked, can be resent, and the entered pin makes
        // SMS the checkout's method. When the carrier then bills unpaid, the app shows the failure and drops the SMS
        // choice, so a method must be chosen again.
        [Fact]
        public void Sms_pin_selects_sms_and_an_unpaid_carrier_resets_it()
        {
            var app = SignedIn(host, "500001203");
            try
            {
                Billing(true);
                OpenCheckout(app);
                app.Tap("SMSPaymentRow");
                SelectCarrier(app, "STC");
                app.TypeText("etMobileNo", "500001203");
                app.Tap("btnSendVerificationPin");
                Assert.Equal(1, app.Views().Select(v => v.View).OfType<ViewSwitcher>().First().DisplayedChild);

                var resend = (TextView)app.Views().First(v => v.Id == "tvDidntRecivePin").View;
                var link = (ClickableSpan)((ISpanned)resend.TextFormatted).GetSpans(0, resend.Text.Length, Java.Lang.Class.FromType(typeof(ClickableSpan))).Single();
                app.Step(() => link.OnClick(resend));
                Assert.Contains("PinResendSuccess", app.Toasts);

                app.TypeText("pinEntry", "1234");
                Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
                Assert.Equal(ViewStates.Visible, Visibility(app, "imgViewSMSPaymentCheckmark"));
                Assert.Contains("966500001203", Text(app, "tvSMSPaymentValue"));

                Billing(false);
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("This payment service is not available", app.ScreenText());
                app.Tap("button1");
                app.Tap("btnCheckout");
                Assert.Contains("MustSelectPaymentMethod", app.ScreenText());
            }
            finally { Billing(false); Close(app); }
        }
    }
}
