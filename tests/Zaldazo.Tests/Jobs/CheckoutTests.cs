using System.Linq;
using Android.Content;
using Xunit;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    [Collection("App")]
    public class CheckoutTests
    {
        readonly Host host;
        public CheckoutTests(Host host) => this.host = host;

        /// <summary>Signs in through the app's screens (mobile number, then the texted code) and waits on the home screen.</summary>
        internal static AppLauncher SignedIn(Host host, string mobileDigits)
        {
            var app = host.StartApp();
            if (app.CurrentActivity.GetType().Name != "ProductOnboardingCarouselActivity")
            {
                // An earlier test's sign-in is stored: the app's data is cleared (as Settings > Clear data) and it starts afresh.
                Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(app.Application).Edit().Clear().Commit();
                app.Kill();
                app = host.StartApp();
            }
            app.Tap("btnGetStarted");
            app.TypeText("etMobileNo", mobileDigits);
            app.Tap("btnSendVerificationPin");
            app.TypeText("pinEntry", host.LastCode(mobileDigits));
            Assert.Equal("HomeTabBarActivity", app.CurrentActivity.GetType().Name);
            return app;
        }

        /// <summary>The marketing pages a doctor's "Consult" opens (full consultation with doctor 101), skipped to checkout.</summary>
        internal static void OpenCheckout(AppLauncher app, int productId)
        {
            var rotator = app.AppAssembly.GetType("Zaldazo.UserApp.Droid.ProductRotatorActivity");
            var intent = new Intent(app.Application, rotator);
            intent.PutExtra("ProductId", productId);
            intent.PutExtra("ProductSellerId", 101);
            intent.PutExtra("DocName", "Sami Haddad");
            intent.PutExtra("MarketingType", "FullConsultation");
            app.Deliver(intent);
            app.Tap("button_next");
            Assert.Equal("ProductCheckoutActivity", app.CurrentActivity.GetType().Name);
        }

        /// <summary>Ends the app and clears its data (the stored sign-in), so that later tests start as a first install.</summary>
        internal static void Close(AppLauncher app)
        {
            if (app.Application != null) Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(app.Application).Edit().Clear().Commit();
            app.Kill();
        }

        internal static string Text(AppLauncher app, string id) => app.Views().First(v => v.Id == id).Text;

        // Product pages lead to checkout; an unknown promo code shows the server's error, a valid one lowers the
        // price; paid from credit, the purchase succeeds, the thanks alert shows and the consultation opens.
        [Fact]
        public void Buying_a_consultation_with_a_promo_code_from_credit()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app, 1);
                Assert.Equal("\"150 SAR\"", Text(app, "tvOrderTotalValue"));

                app.TypeText("etPromoCode", "NOSUCHCODE");
                app.Tap("btnApplyPromoCode");
                Assert.Contains("Invalid promo code", app.ScreenText());
                app.Tap("button1");

                app.TypeText("etPromoCode", "WELCOME20");
                app.Tap("btnApplyPromoCode");
                Assert.Equal("\"120 SAR\"", Text(app, "tvOrderTotalValue"));

                app.Tap("zaldazoCreditRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("Thank you for your purchase", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("ConsultationChatActivity", app.CurrentActivity.GetType().Name);
            }
            finally { Close(app); }
        }
    }
}
