using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using Android.Views;
using Android.Widget;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Jobs
{
    /// <summary>
    /// The Account tab and what it opens: settings and its rows, language, logout, account deletion, saved cards,
    /// transaction history and profile editing, each through the app's own screens. Users of their own in seed.json
    /// (Layla 1501; Fahad 1510 signs out; Mona 1511 deletes her account; Omar 1512 deletes his card; Rana 1514 redeems two
    /// gift vouchers and buys from credit) keep the other tests' seeded users as they are.
    /// </summary>
    [Collection("App")]
    public class AccountTests
    {
        const string Layla = "500001501", Fahad = "500001510", Mona = "500001511", Omar = "500001512", Rana = "500001514", Khalid = "500001516";
        readonly Host host;
        public AccountTests(Host host) => this.host = host;

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;
        static View Find(AppLauncher app, string id) => Screen.Find(app, id);

        // Signed out, then the walkthrough → mobile number → texted code → home tabs → the Account tab.
        internal static AppLauncher SignInToAccountTab(Host host, string number)
        {
            var app = CheckoutTests.SignedIn(host, number);
            app.Row("tabs", 4);
            return app;
        }

        AppLauncher OpenSettings(string number)
        {
            var app = SignInToAccountTab(host, number);
            app.Tap("rowSettings");
            Assert.Equal("SettingsActivity", Activity(app));
            return app;
        }

        [Fact]
        public void Account_tab_shows_the_user_and_settings_rows_open_their_screens()
        {
            var app = SignInToAccountTab(host, Layla);
            try
            {
                Assert.Equal("+966500001501", ((TextView)Find(app, "tvUserMobile")).Text);
                app.Tap("rowSettings");
                Assert.Equal("SettingsActivity", Activity(app));
                Assert.Contains("1501", ((TextView)Find(app, "tvLogOut")).Text);
                Assert.Null(Find(app, "subscriptionRow"));
                foreach (var (row, screen) in new[] { ("creditCardRow", "EditCreditCardsActivity"), ("transactionHistoryRow", "TransactionHistoryActivity") })
                {
                    app.Tap(row);
                    Assert.Equal(screen, Activity(app));
                    app.Back();
                    Assert.Equal("SettingsActivity", Activity(app));
                }
            }
            finally { app.Kill(); }
        }

        // The subscription row shows once the back end confirms a member's benefits (not for Layla, who is none) and
        // opens the membership page as presented from settings.
        [Fact]
        public void Settings_subscription_row_shows_for_a_member_and_opens_the_membership_page()
        {
            var app = OpenSettings(Khalid);
            try
            {
                Assert.Equal("SubscriptionPlanTitleZaldazoPremium", ((TextView)Find(app, "tvSubscriptionValue")).Text);
                app.Tap("subscriptionRow");
                Assert.Equal("ProductMarketingStep2Activity", Activity(app));
                Assert.True(app.CurrentActivity.Intent.GetBooleanExtra("IsFromSettingsPage", false));
            }
            finally { app.Kill(); }
        }

        // Legal pages open the in-app web view on the site's page for the app's language; feedback and report-a-problem
        // open the feedback form of their kind; share goes out of the app (WhatsApp's web page when WhatsApp is not installed, the mail
        // chooser, the SMS app).
        [Fact]
        public void Settings_legal_feedback_and_share_rows_open_what_the_code_says()
        {
            var app = OpenSettings(Layla);
            try
            {
                foreach (var (row, page) in new[] { ("termsRow", "/read-me/"), ("privacyRow", "/privacy-policy/"), ("supportRow", "/support/") })
                {
                    app.Tap(row);
                    Assert.Equal("WebViewActivity", Activity(app));
                    Assert.EndsWith(page, app.CurrentActivity.Intent.GetStringExtra("Url"));
                    app.Back();
                }
                foreach (var (row, type) in new[] { ("feedbackRow", "Send Feedback"), ("reportProblemRow", "Report A Problem") })
                {
                    app.Tap(row);
                    Assert.Equal("FeedbackFormActivity", Activity(app));
                    Assert.Contains(type, app.CurrentActivity.Intent.GetStringExtra("ViewModel"));
                    app.Back();
                }

                Assert.Equal("SettingsActivity", Activity(app));
                app.Tap("shareWhatsappRow");
                Assert.StartsWith("https://wa.me/?text=", app.OutsideIntents[^1].Data?.ToString());
                app.Tap("shareMailRow");
                Assert.Equal(Android.Content.Intent.ActionChooser, app.OutsideIntents[^1].Action);
                app.Tap("shareSmsRow");
                Assert.Equal("sms:", app.OutsideIntents[^1].Data?.ToString());
                Assert.Equal("SettingsActivity", Activity(app));
            }
            finally { app.Kill(); }
        }

        [Fact]
        // The recreated screen shows the language as the code picks it: Layla's credit of 50 in Arabic digits in Arabic.
        public void Language_rows_store_the_choice_and_move_the_checkmark_then_english_again()
        {
            var app = OpenSettings(Layla);
            try
            {
                foreach (var (row, locale, mark, credit) in new[] { ("arabicRow", "ar", "imgViewArabicSettingsCheckmark", "\u0665\u0660 SAR"),
                    ("turkishRow", "tr", "imgViewTurkishSettingsCheckmark", "50 SAR"), ("englishRow", "en", "imgViewEnglishSettingsCheckmark", "50 SAR") })
                {
                    app.Tap(row);
                    Assert.Equal("SettingsActivity", Activity(app));
                    Assert.Equal(locale, AppPreferencesHelper.Get("UserOverridenAppleLanguages1"));
                    Assert.Equal(locale, Globalization.ActiveLocaleId);
                    Assert.Equal(ViewStates.Visible, Find(app, mark).Visibility);
                    Assert.Equal(credit, ((TextView)Find(app, "tvZaldazoCreditBalance")).Text);
                }
            }
            finally { app.Kill(); }
        }

        // The launcher keeps this process, and with it the app's statics: a real restart begins with no active language, so
        // after Kill the test puts Globalization.ActiveLocaleId back as declared (""); the start must read the stored choice.
        [Fact]
        public void Language_chosen_in_settings_is_the_language_after_the_app_is_ended_and_started_again()
        {
            var app = OpenSettings(Layla);
            try
            {
                app.Tap("arabicRow");
                app.Kill();
                Globalization.ActiveLocaleId = "";
                app = host.StartApp();
                Assert.Equal("HomeTabBarActivity", Activity(app));
                Assert.Equal("ar", Globalization.ActiveLocaleId);
                app.Row("tabs", 4);
                app.Tap("rowSettings");
                Assert.Equal(ViewStates.Visible, Find(app, "imgViewArabicSettingsCheckmark").Visibility);
                Assert.Equal("\u0665\u0660 SAR", ((TextView)Find(app, "tvZaldazoCreditBalance")).Text);
            }
            finally
            {
                app.Kill();
                AppPreferencesHelper.Put("UserOverridenAppleLanguages1", Globalization.EnglishLocaleId);
            }
        }

        [Fact]
        public void Logout_clears_the_stored_user_and_the_next_start_shows_the_walkthrough()
        {
            var app = OpenSettings(Fahad);
            try
            {
                app.Tap("tvLogOut");
                app.Tap("button1");
                Assert.True(string.IsNullOrEmpty(AppPreferencesHelper.Get("UserId")));
                Assert.True(string.IsNullOrEmpty(AppPreferencesHelper.Get("CookiesValue")));
            }
            finally { app.Kill(); }
            app = host.StartApp();
            try { Assert.Equal("ProductOnboardingCarouselActivity", Activity(app)); }
            finally { app.Kill(); }
        }

        [Fact]
        public void Account_deletion_clears_the_stored_user_and_the_next_start_shows_the_walkthrough()
        {
            var app = OpenSettings(Mona);
            try
            {
                app.Tap("tvAccountDelete");
                app.Tap("button1");
                Assert.True(string.IsNullOrEmpty(AppPreferencesHelper.Get("UserId")));
            }
            finally { app.Kill(); }
            app = host.StartApp();
            try { Assert.Equal("ProductOnboardingCarouselActivity", Activity(app)); }
            finally { app.Kill(); }
        }

        // The toolbar's list item opens the popup; Select checks the first card; Delete asks, then the back end drops it.
        [Fact]
        public void Saved_cards_list_the_seeded_card_and_select_then_delete_removes_it()
        {
            var app = OpenSettings(Omar);
            try
            {
                app.Tap("creditCardRow");
                Assert.Equal("EditCreditCardsActivity", Activity(app));
                Assert.Contains("7070", app.ScreenText());
                app.Tap("ListMenuItem");
                app.Tap("select");
                Assert.True(((RadioButton)Find(app, "radioDefault")).Checked);
                app.Tap("DeleteMenuItem");
                app.Tap("button1");
                Assert.Equal(ViewStates.Visible, Find(app, "emptyContainerLayout").Visibility);
                Assert.DoesNotContain("7070", app.ScreenText());
            }
            finally { app.Kill(); }
        }

        // What the back end records for the signed-in user, sent with the app's stored session as the app's payment client does.
        static void Post(string route, string json)
        {
            using var http = new HttpClient();
            var post = new HttpRequestMessage(HttpMethod.Post, Environment.GetEnvironmentVariable("ZALDAZO_PAYMENT_URL") + route)
            { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            post.Headers.Add("Cookie", AppPreferencesHelper.Get("CookiesValue"));
            http.Send(post).EnsureSuccessStatusCode();
        }

        // A voucher credit, a purchase paid from that credit, another voucher credit: each listed with its amount.
        [Fact]
        public void Transaction_history_lists_purchases_and_voucher_credits()
        {
            var app = OpenSettings(Rana);
            try
            {
                Post("/VoucherCodeRedemption/", "{\"VoucherCode\":\"J15-GIFT-40\"}");
                Post("/ProductPurchase/", "{\"ProductId\":3,\"TotalCalculatedPrice\":99,\"UseZaldazoCredit\":true}");
                Post("/VoucherCodeRedemption/", "{\"VoucherCode\":\"J15-GIFT-60\"}");
                app.Tap("transactionHistoryRow");
                Assert.Equal("TransactionHistoryActivity", Activity(app));
                var costId = app.Resources.IdOf("id", "tvCost");
                var costs = app.RowsOf((ListView)Find(app, "tableView")).Select(r => r.FindViewById<TextView>(costId).Text).ToList();
                Assert.Equal(3, costs.Count);
                Assert.Contains("40 SAR", costs);
                Assert.Contains("60 SAR", costs);
            }
            finally { app.Kill(); }
        }

        // Name, birth date (the picker dialog) and gender changed and saved; the screen opened again loads them from the back end.
        [Fact]
        public void Profile_edit_refuses_an_empty_first_name_then_saves_name_birth_date_and_gender()
        {
            var app = SignInToAccountTab(host, Layla);
            try
            {
                app.Tap("rowEditProfile");
                Assert.Equal("EditUserProfileActivity", Activity(app));
                Assert.Equal("Layla", ((TextView)Find(app, "etFirstName")).Text);
                Assert.Equal("14/03/1991", ((TextView)Find(app, "tvDob")).Text);
                Assert.Equal("GenderItemFemale", ((Spinner)Find(app, "spinner_gender")).SelectedItem.ToString());
                app.TypeText("etFirstName", "");
                app.Tap("btnSave");
                Assert.Equal("EditUserProfileActivity", Activity(app));
                Assert.NotNull(app.CurrentDialog);
                app.Back();
                app.TypeText("etFirstName", "Laila");
                app.Tap("tvDob");
                app.TypeText("datePicker", "1990-05-03");
                app.Tap("button1");
                Assert.Equal("03/05/1990", ((TextView)Find(app, "tvDob")).Text);
                app.Row("spinner_gender", 0);
                app.Tap("btnSave");
                if (app.CurrentDialog != null) app.Back();
                Assert.Equal("HomeTabBarActivity", Activity(app));
                Assert.Equal("Laila Hamdan", ((TextView)Find(app, "tvUserName")).Text);

                app.Tap("rowEditProfile");
                Assert.Equal("Laila", ((TextView)Find(app, "etFirstName")).Text);
                Assert.Equal("03/05/1990", ((TextView)Find(app, "tvDob")).Text);
                Assert.Equal("GenderItemMale", ((Spinner)Find(app, "spinner_gender")).SelectedItem.ToString());
            }
            finally { app.Kill(); }
        }
    }
}
