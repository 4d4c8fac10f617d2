using Android.Views;
using Android.Widget;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Launcher;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Rules
{
    /// <summary>
    /// The rules the account jobs rest on: the language rows' early return, the profile's required fields and name
    /// pattern in their order, the saved cards' select mode (cancel, done, no cards). Users of their own in seed.json: Sami 1515 has
    /// no gender or birth date stored; Rana 1514 has no saved card.
    /// </summary>
    [Collection("App")]
    public class AccountRulesTests
    {
        const string Layla = "500001501", Rana = "500001514", Sami = "500001515";
        readonly Host host;
        public AccountRulesTests(Host host) => this.host = host;

        static string Activity(AppLauncher app) => app.CurrentActivity?.GetType().Name;

        AppLauncher SignInToAccountTab(string number) => Jobs.AccountTests.SignInToAccountTab(host, number);

        // The active language returns early (the screen is not recreated); another language recreates it.
        [Fact]
        public void Choosing_the_active_language_keeps_the_screen_another_recreates_it()
        {
            var app = SignInToAccountTab(Layla);
            try
            {
                app.Tap("rowSettings");
                app.Tap("englishRow");
                var before = app.CurrentActivity;
                app.Tap("englishRow");
                Assert.Same(before, app.CurrentActivity);
                app.Tap("arabicRow");
                Assert.NotSame(before, app.CurrentActivity);
                app.Tap("englishRow");
                Assert.Equal("en", Globalization.ActiveLocaleId);
            }
            finally { app.Kill(); }
        }

        // The profile's checks before anything is sent, in their order. No stored gender: the spinner shows its
        // placeholder (left out of the adapter's count), which save refuses; with a gender picked, the missing birth date
        // is refused; with a date picked, a last name outside the letters pattern. The screen stays open throughout.
        [Fact]
        public void Profile_refuses_the_gender_placeholder_a_missing_birth_date_and_a_last_name_with_digits()
        {
            var app = SignInToAccountTab(Sami);
            try
            {
                app.Tap("rowEditProfile");
                var gender = (Spinner)Screen.Find(app, "spinner_gender");
                Assert.Equal("GenderItemEmpty", gender.SelectedItem.ToString());
                Assert.Equal(2, gender.Adapter.Count);
                app.Tap("btnSave");
                Assert.Contains("GenderReqVal", app.ScreenText());
                app.Back();
                app.Row("spinner_gender", 0);
                app.Tap("btnSave");
                Assert.Contains("DOBReqVal", app.ScreenText());
                app.Back();
                app.Tap("tvDob");
                app.TypeText("datePicker", "1990-05-03");
                app.Tap("button1");
                app.TypeText("etLastName", "Nader2");
                app.Tap("btnSave");
                Assert.Contains("Validatelastname", app.ScreenText());
                Assert.Equal("EditUserProfileActivity", Activity(app));
            }
            finally { app.Kill(); }
        }

        // Select mode: a cancelled delete keeps the card and Done leaves select mode (the list item is offered again).
        [Fact]
        public void Saved_cards_cancelled_delete_keeps_the_card_and_done_leaves_select_mode()
        {
            var app = SignInToAccountTab(Layla);
            try
            {
                app.Tap("rowSettings");
                app.Tap("creditCardRow");
                app.Tap("ListMenuItem");
                app.Tap("select");
                app.Tap("DeleteMenuItem");
                app.Tap("button2");
                Assert.Contains("5151", app.ScreenText());
                app.Tap("DoneMenuItem");
                Assert.Equal(ViewStates.Gone, Screen.Find(app, "radioDefault")?.Visibility ?? ViewStates.Gone);
                Assert.Contains("menu: ListMenuItem", app.ScreenText());
            }
            finally { app.Kill(); }
        }

        // No saved card: the empty view shows and no toolbar item is offered.
        [Fact]
        public void No_saved_cards_show_the_empty_view_and_no_toolbar_item()
        {
            var app = SignInToAccountTab(Rana);
            try
            {
                app.Tap("rowSettings");
                app.Tap("creditCardRow");
                Assert.Equal(ViewStates.Visible, Screen.Find(app, "emptyContainerLayout").Visibility);
                Assert.Throws<System.ArgumentException>(() => app.Tap("ListMenuItem"));
            }
            finally { app.Kill(); }
        }
    }
}
