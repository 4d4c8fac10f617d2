using Xunit;
using Zaldazo.Tests.AppHost;
using static Zaldazo.Tests.Jobs.CheckoutTests;

namespace Zaldazo.Tests.Rules
{
    [Collection("App")]
    public class CheckoutRulesTests
    {
        readonly Host host;
        public CheckoutRulesTests(Host host) => this.host = host;

        // Credit short of the price: the purchase is refused with the server's message and checkout stays open.
        [Fact]
        public void Credit_short_of_the_price_is_refused()
        {
            var app = SignedIn(host, "500001203");
            try
            {
                OpenCheckout(app, 1);
                app.Tap("zaldazoCreditRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("Your credit is not enough for this purchase", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
            }
            finally { Close(app); }
        }

        // A saved card is a billing service: its stand-in answers unpaid and the app shows the failure, nothing bought.
        [Fact]
        public void Saved_card_payment_unpaid_shows_the_failure()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app, 3);
                app.Tap("creditCardRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("This payment service is not available", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
            }
            finally { Close(app); }
        }

        // A promo code that makes the total 0 forces credit as the method: the saved card chosen is overridden
        // and the purchase goes through without the (unpaid) billing service.
        [Fact]
        public void Total_of_zero_is_paid_from_credit_whatever_the_method()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app, 3);
                app.TypeText("etPromoCode", "J12-FREE");
                app.Tap("btnApplyPromoCode");
                Assert.StartsWith("\"0 SAR", Text(app, "tvOrderTotalValue"));
                app.Tap("creditCardRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("Thank you for your purchase", app.ScreenText());
            }
            finally { Close(app); }
        }
    }
}
