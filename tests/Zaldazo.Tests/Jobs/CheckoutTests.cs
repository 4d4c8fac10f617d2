using System.Linq;
using Android.Content;
using Android.Widget;
using Xunit;
using Zaldazo.Droid.Core;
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
            SignInOnWalkthrough(host, app, mobileDigits);
            return app;
        }

        /// <summary>On the walkthrough: Get started, the mobile number, then the texted code, to the home screen.</summary>
        internal static void SignInOnWalkthrough(Host host, AppLauncher app, string mobileDigits)
        {
            // The app starts in Arabic unless the user chose another language: the walkthrough's toggle picks English,
            // which the checks of prices and names below read.
            Host.PickEnglish(app);
            app.Tap("btnGetStarted");
            app.TypeText("etMobileNo", mobileDigits);
            app.Tap("btnSendVerificationPin");
            app.TypeText("pinEntry", host.LastCode(mobileDigits));
            Assert.Equal("HomeTabBarActivity", app.CurrentActivity.GetType().Name);
        }

        /// <summary>From the home screen: Internal Medicine, its first doctor (Dr. Sami Haddad, 101, consultation product 1), then <see cref="Consult"/>.</summary>
        internal static void OpenCheckout(AppLauncher app)
        {
            app.Row("childRecyclerView", 0);
            app.Row("childRecyclerView", 0);
            Consult(app);
        }

        /// <summary>On a doctor's profile: his Consult opens the product pages, whose button goes on to checkout.</summary>
        internal static void Consult(AppLauncher app)
        {
            app.Tap("btn_consult");
            Assert.Equal("ProductRotatorActivity", app.CurrentActivity.GetType().Name);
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

        /// <summary>Checkout paid from the user's credit, confirmed.</summary>
        internal static void PayFromCredit(AppLauncher app)
        {
            app.Tap("zaldazoCreditRow");
            app.Tap("btnCheckout");
            app.Tap("button1");
        }

        // A doctor's Consult: the product pages lead to checkout; an unknown promo code shows the server's error, a valid one lowers the
        // price; paid from credit, the purchase succeeds and the consultation opens.
        [Fact]
        public void Buying_a_consultation_with_a_promo_code_from_credit()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                Assert.Equal("\"150 SAR\"", Text(app, "tvOrderTotalValue"));

                app.TypeText("etPromoCode", "NOSUCHCODE");
                app.Tap("btnApplyPromoCode");
                Assert.Contains("Invalid promo code", app.ScreenText());
                app.Tap("button1");

                app.TypeText("etPromoCode", "WELCOME20");
                app.Tap("btnApplyPromoCode");
                Assert.Equal("\"120 SAR\"", Text(app, "tvOrderTotalValue"));

                PayFromCredit(app);
                Assert.Equal("ConsultationChatActivity", app.CurrentActivity.GetType().Name);
            }
            finally { Close(app); }
        }

        // Tariq (1208) is a member: a voucher from Settings gives him credit; a doctor's Consult goes from the product pages
        // straight to checkout at the doctor's price, and paid from credit the consultation opens; the consultations screen
        // lists it under its product's type.
        [Fact]
        public void Member_consults_a_doctor_paid_from_voucher_credit()
        {
            var app = SettingsOf(host, "500001208");
            try
            {
                app.Tap("redeemVoucherRow");
                app.TypeText("textVoucherTextBox", "GIFT-250");
                app.Tap("btnRedeemVoucher");
                app.Tap("button1");
                app.Back();
                app.Back();
                app.Row("tabs", 0);
                OpenCheckout(app);
                Assert.Equal("\"150 SAR\"", Text(app, "tvOrderTotalValue"));
                PayFromCredit(app);
                Assert.Equal("ConsultationChatActivity", Activity(app));

                while (Activity(app) != "HomeTabBarActivity")
                    app.Back();
                BrowseTests.TapFeedItem(app, "My consultations", "My consultations");
                app.Tap("rbTypeSpecialized");
                Assert.Contains("infoTxt2 TextView \"Specialized - New\"", app.ScreenText());
                app.Tap("rbTypeOthers");
                Assert.DoesNotContain("Dr. Sami Haddad", app.ScreenText());
            }
            finally { Close(app); }
        }

        // A promo code stays applied when checkout reloads after the saved card is refused: paid from credit, the purchase
        // goes through at the discounted total and the consultation opens.
        [Fact]
        public void Promo_code_stays_applied_after_a_refused_card()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                app.TypeText("etPromoCode", "HEART10");
                app.Tap("btnApplyPromoCode");
                app.Tap("creditCardRow");
                app.Tap("btnCheckout");
                app.Tap("button1");
                Assert.Contains("This payment service is not available", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("\"DiscountWithAmount 10 %\"", Text(app, "tvDiscountLabel"));
                Assert.Equal("\"135 SAR\"", Text(app, "tvOrderTotalValue"));

                PayFromCredit(app);
                Assert.Equal("ConsultationChatActivity", Activity(app));
            }
            finally { Close(app); }
        }

        /// <summary>A deep link the messaging SDK opens (zaldazo-syrelin://open/&lt;entity&gt;/&lt;id&gt;), delivered to the running app.</summary>
        internal static void OpenLink(AppLauncher app, string entity)
        {
            var view = new Intent(Intent.ActionView, Android.Net.Uri.Parse("zaldazo-syrelin://open/" + entity + "/1"));
            view.AddCategory(Intent.CategoryBrowsable);
            app.Deliver(view);
        }

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        // Tariq (1208) is a member: Settings' subscription row opens the membership page, which loads his plan and offers
        // to cancel; he confirms, the cancellation keeps the paid time, and the app's state says so. The membership link
        // then opens the same page, which tells him when he can subscribe again.
        [Fact]
        public void Member_cancels_from_the_settings_subscription_row()
        {
            var app = SettingsOf(host, "500001208");
            try
            {
                app.Tap("subscriptionRow");
                Assert.Equal("\"CancelSubscription\"", Text(app, "go_premium_button"));
                app.Tap("go_premium_button");
                app.Tap("button1");
                Assert.Contains("SubscriptionCancelledButCanStillBeUsed", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("SettingsActivity", Activity(app));
                Assert.Equal("Canceled", CurrentUser.SubscriptionStatus);
                Assert.True(CurrentUser.CanUseSubscriptionBenefits);

                OpenLink(app, "membership");
                Assert.Equal("ProductMarketingStep2Activity", Activity(app));
                app.Tap("go_premium_button");
                Assert.Contains("SubscriberCanResubscribeAfterBenefitDateEnds", app.ScreenText());
            }
            finally { Close(app); }
        }

        // Lina (1211) has no gender or birth date: a doctor's Consult asks for them in the profile sheet; saved, the sheet
        // closes and the consult goes on to the product pages.
        [Fact]
        public void Incomplete_profile_completed_from_consult_goes_on_to_the_product_pages()
        {
            var app = SignedIn(host, "500001211");
            try
            {
                app.Row("childRecyclerView", 0);
                app.Row("childRecyclerView", 0);
                app.Tap("btn_consult");
                app.Row("spinnerGender", 1);
                app.Tap("tvEditProfileDOB");
                app.TypeText("datePicker", "1992-04-10");
                app.Tap("button1");
                app.Tap("btnProceed");
                Assert.Equal("ProductRotatorActivity", Activity(app));
                Assert.Equal(1, app.CurrentActivity.Intent.GetIntExtra("ProductId", 0));
            }
            finally { Close(app); }
        }

        // Wire transfer from checkout: the company's bank details page refuses an empty sender; the sender's name and
        // bank are sent, the page closes, wire transfer is the chosen method and checkout gives its instructions.
        [Fact]
        public void Wire_transfer_sender_details_are_sent_and_confirmed()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                app.Tap("WireTransferPaymentRow");
                Assert.Equal("WireTransferPaymentModalActivity", Activity(app));
                app.Tap("btnSubmit");
                Assert.Contains("GeneralReqVal", app.ScreenText());
                app.Tap("button1");

                app.TypeText("etSenderName", "Salma Rashed");
                app.TypeText("etSenderBankName", "Example Bank");
                app.Tap("btnSubmit");
                Assert.Equal("ProductCheckoutActivity", Activity(app));
                Assert.Equal("Salma Rashed", AppPreferencesHelper.Get("WireTransferSenderFullName"));
                Assert.Equal(Android.Views.ViewStates.Visible, app.Views().First(v => v.Id == "imgViewWireTransferPaymentCheckmark").View.Visibility);
                app.Tap("btnCheckout");
                Assert.Contains("WireTransferPurchaseInstruction", app.ScreenText());
            }
            finally { Close(app); }
        }

        // Checkout lists the insurers the doctor accepts after "no insurance"; choosing one opens the eligibility check
        // page (the payment host's signed web page) for this user, doctor, product and insurer.
        [Fact]
        public void Insurer_choice_opens_the_eligibility_page()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                var insurer = app.Views().First(v => v.Id == "tvInsuranceProviderName" && v.Text.Contains("Gulf Care Insurance")).View;
                app.Step(() => ((Android.Views.View)insurer.Parent).PerformClick());
                Assert.Equal("WebViewActivity", Activity(app));
                var url = app.CurrentActivity.Intent.GetStringExtra("Url");
                Assert.StartsWith(PaymentBLL.InsuranceEligibilityCheckUrl + "?UserId=1201&DoctorId=101&ProductId=1&", url);
                Assert.EndsWith("&InsuranceProviderId=1", url);
                Assert.False(string.IsNullOrEmpty(app.CurrentActivity.Intent.GetStringExtra("RequestSignature")));
            }
            finally { Close(app); }
        }

        // SMS payment from checkout: the carrier and number are sent; carrier billing is a billing service whose
        // stand-in answers unpaid, so the app shows the carrier's error and no pin is asked.
        [Fact]
        public void Sms_payment_number_is_refused_by_the_unpaid_carrier()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                app.Tap("SMSPaymentRow");
                Assert.Equal("SMSPaymentModalActivity", Activity(app));
                var stc = (RadioButton)app.Views().First(v => v.View is RadioButton r && r.Text == "STC").View;
                app.Step(() => stc.PerformClick());
                app.TypeText("etMobileNo", "500001201");
                app.Tap("btnSendVerificationPin");
                Assert.Contains("This payment service is not available", app.ScreenText());
                app.Tap("button1");
                Assert.Equal("SMSPaymentModalActivity", Activity(app));
                Assert.Equal(0, app.Views().Select(v => v.View).OfType<ViewSwitcher>().First().DisplayedChild);
            }
            finally { Close(app); }
        }

        // Qitaf points from checkout: the Qitaf page takes the number (the user's own, filled in) and asks Qitaf, a
        // billing service whose stand-in answers unpaid: its error shows and no pin is asked.
        [Fact]
        public void Qitaf_points_payment_is_refused_by_the_unpaid_service()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                OpenCheckout(app);
                app.Tap("QitafPointsPaymentRow");
                Assert.Equal("QitafPaymentModalActivity", Activity(app));
                Assert.Equal("500001201", Text(app, "etMobileNo").Trim('"'));
                app.Tap("btnSendVerificationPin");
                Assert.Contains("This payment service is not available", app.ScreenText());
                app.Tap("button1");
                Assert.Equal(0, app.Views().Select(v => v.View).OfType<ViewSwitcher>().First().DisplayedChild);
            }
            finally { Close(app); }
        }

        /// <summary>Signs in and opens Settings from the Account tab.</summary>
        static AppLauncher SettingsOf(Host host, string mobileDigits)
        {
            var app = SignedIn(host, mobileDigits);
            app.Row("tabs", 4);
            app.Tap("rowSettings");
            Assert.Equal("SettingsActivity", Activity(app));
            return app;
        }

        // Vouchers from Settings: an unknown and a used code show the server's error; J12-GIFT-50 adds 50 to Dana's credit.
        [Fact]
        public void Voucher_codes_add_credit_or_show_the_error()
        {
            var app = SettingsOf(host, "500001209");
            try
            {
                app.Tap("redeemVoucherRow");
                Assert.Equal("VoucherRedeemActivity", Activity(app));
                foreach (var (code, error) in new[] { ("NOSUCH-CODE", "Invalid voucher code"), ("J12-USED-30", "This voucher code was already used") })
                {
                    app.TypeText("textVoucherTextBox", code);
                    app.Tap("btnRedeemVoucher");
                    Assert.Contains(error, app.ScreenText());
                    app.Tap("button1");
                }
                app.TypeText("textVoucherTextBox", "J12-GIFT-50");
                app.Tap("btnRedeemVoucher");
                Assert.Contains("50 SAR was added to your credit", app.ScreenText());
            }
            finally { Close(app); }
        }

        // Qitaf from Settings: its page opens the earn-points page, where a mobile number is linked; the top-up row
        // opens the top-up web page the payment methods name.
        [Fact]
        public void Qitaf_number_is_linked_and_top_up_opens_its_page()
        {
            var app = SettingsOf(host, "500001209");
            try
            {
                app.Tap("qitafRow");
                app.Tap("btnAddNumberToEarn");
                Assert.Equal("QitafEarnPointsSubscriptionActivity", Activity(app));
                app.TypeText("etMobileNo", "966500001209");
                app.Tap("btnSaveMobileNumber");
                Assert.Contains("966500001209", Text(app, "tvCurrentMobileNumber"));
                app.Back();
                app.Back();

                app.Tap("topUpCreditRow");
                Assert.Equal("WebViewActivity", Activity(app));
                Assert.Equal("http://127.0.0.1/topup", app.CurrentActivity.Intent.GetStringExtra("Url"));
            }
            finally { Close(app); }
        }

        // The home feed's Tabby banner opens the Tabby promo pages (info and steps fragments), which lead to its web page
        // in the in-app browser.
        [Fact]
        public void Tabby_promo_learn_more_opens_the_in_app_browser()
        {
            var app = SignedIn(host, "500001201");
            try
            {
                BrowseTests.TapFeedItem(app, "Services", "Pay later with Tabby");
                Assert.Equal("TabbyPromoRotatorActivity", Activity(app));
                app.Tap("btnLearnMore");
                Assert.Equal("InAppWebBrowserActivity", Activity(app));
                Assert.Equal("http://127.0.0.1/tabby", app.CurrentActivity.Intent.GetStringExtra("linkURL"));
            }
            finally { Close(app); }
        }
    }
}
