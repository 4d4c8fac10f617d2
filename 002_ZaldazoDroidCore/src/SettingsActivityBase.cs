/*
 * Runs a settings screen. OnCreate inflates settings_activity, looks up its views, fills the
 * log-out row and the version label, sets the localized title and calls Bind to mark which of
 * three languages is active. Each exported handler runs when its row is tapped; most build an
 * Intent for another screen or app, and failures turn into a toast plus a logged exception. The
 * language handlers store the choice and call Recreate, so OnCreate and Bind run again under the
 * new locale. Log-out and account deletion ask for confirmation, call the backend on a background
 * worker, wipe stored preferences and cookies on success, then restart the task at
 * LogOutActivityClass. AppType and LogOutActivityClass are read here but never assigned in this
 * class, so whatever they hold decides the feedback fields and the screen shown after leaving the
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Net;

using ServiceStack;

using Uri = Android.Net.Uri;
using Zaldazo.Backend.Service.ServiceModel;
using Humanizer;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Holds its views and settings in protected fields so a subclass can read or adjust them after
    /// OnCreate has bound them.
    /// </summary>
    public class SettingsActivityBase : BaseActivity
    {
        /// <summary>
        /// Java class of the activity started after a successful log-out or account deletion. It is
        /// launched with ClearTop, NewTask and ClearTask, so this screen and everything beneath it
        /// leave the back stack.
        /// </summary>
        protected Java.Lang.Class LogOutActivityClass;
        protected LinearLayout paymentContainer;
        /// <summary>
        /// All of these except tvCreditCardValue are looked up in OnCreate. Of the ones looked up,
        /// OnCreate writes text only to tvLogOut and tvVersionInfo.
        /// </summary>
        protected TextView tvCreditCardValue, tvSubscriptionLabel, tvSubscriptionValue, tvZaldazoCreditBalance, tvLogOut, tvVersionInfo, tvTopUpCredits, tvAccountDelete;
        /// <summary>
        /// Checkmark and icon pairs, one pair per language. Bind shows at most one checkmark and
        /// gives the active tint only to the matching icon.
        /// </summary>
        protected ImageView imgViewArabicSettingsCheckmark, imgViewEnglishSettingsCheckmark, imgViewTurkishSettingsCheckmark, imgViewArabicSettingsIcon, imgViewEnglishSettingsIcon, imgViewTurkishSettingsIcon;
        /// <summary>
        /// The feedback handlers compare this against the literal strings UserApp and DoctorApp.
        /// Any other value, null included, adds no fourth report option and leaves both CustomerId
        /// and DocId unset on the feedback request.
        /// </summary>
        protected string AppType;

        public SettingsActivityBase() : base() { }
        /// <summary>
        /// The Xamarin.Android runtime uses this constructor when it wraps an activity instance
        /// created on the Java side. The transfer argument says who owns the JNI reference.
        /// </summary>
        public SettingsActivityBase(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Shows the up arrow in the support action bar.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The layout has to be set before the FindViewById lookups below, because they search
            // the inflated view hierarchy.
            SetContentView(Resource.Layout.settings_activity);

            paymentContainer = FindViewById<LinearLayout>(Resource.Id.paymentContainer);
            tvZaldazoCreditBalance = FindViewById<TextView>(Resource.Id.tvZaldazoCreditBalance);
            tvLogOut = FindViewById<TextView>(Resource.Id.tvLogOut);
            tvVersionInfo = FindViewById<TextView>(Resource.Id.tvVersionInfo);
            tvAccountDelete = FindViewById<TextView>(Resource.Id.tvAccountDelete);
            tvSubscriptionLabel = FindViewById<TextView>(Resource.Id.tvSubscriptionLabel);
            tvSubscriptionValue = FindViewById<TextView>(Resource.Id.tvSubscriptionValue);
            imgViewArabicSettingsCheckmark = FindViewById<ImageView>(Resource.Id.imgViewArabicSettingsCheckmark);
            imgViewEnglishSettingsCheckmark = FindViewById<ImageView>(Resource.Id.imgViewEnglishSettingsCheckmark);
            imgViewTurkishSettingsCheckmark = FindViewById<ImageView>(Resource.Id.imgViewTurkishSettingsCheckmark);
            imgViewArabicSettingsIcon = FindViewById<ImageView>(Resource.Id.imgViewArabicSettingsIcon);
            imgViewEnglishSettingsIcon = FindViewById<ImageView>(Resource.Id.imgViewEnglishSettingsIcon);
            imgViewTurkishSettingsIcon = FindViewById<ImageView>(Resource.Id.imgViewTurkishSettingsIcon);

            tvTopUpCredits = FindViewById<TextView>(Resource.Id.tvTopUpCredits);

            //Text Assignment
            String userName = AppPreferencesHelper.Get(AppPreferencesEnum.UserName);
            // Both values are read as strings here, while the feedback handlers read UserId with
            // GetInt. With a user name of sam and an id of 42, the row reads as the localized
            // log-out label followed by (sam;42).
            String userId = AppPreferencesHelper.Get(AppPreferencesEnum.UserId);
            tvLogOut.Text = string.Format("{0} ({1};{2})", Globalization.LocalizedString("SettingsLogOut"), userName, userId);
            // Looks up this app's own package info. A VersionName of 2.3.1 gives a label made of
            // the localized app name, a space and v2.3.1.
            String versionNumber = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName.ToString();
            tvVersionInfo.Text = string.Format("{0} v{1}", Globalization.LocalizedString(Resource.String.app_name), versionNumber);

            // Language assignment
            Title = Globalization.LocalizedString("SettingsNavTitle");
            // Runs after Title is assigned, so the font is applied to toolbar text that already
            // holds the localized title.
            FontHelper.ApplyFontForToolbarTitle(this);
            // Bind uses the six language image views found above, so it has to stay after those
            // lookups. After a language change, Recreate brings control back to this point.
            Bind();

            // Tracked on every creation, and that includes each Recreate triggered by a language
            // change.
            Analytics.Track("Viewed Settings");
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The in-app context is set before ShowInAppMessage so the message is chosen for this
            // screen. The enum's ToString gives its member name, Setting. Because this runs in
            // OnResume, it repeats every time the user returns here.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.Setting.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        /// <summary>
        /// Resolves the active and inactive tint colors, then checks the Globalization flags in the
        /// order English, Arabic, Turkish. The first true flag gets a visible checkmark and the
        /// active tint, while the other two languages get Invisible and the inactive tint. If no
        /// flag is true, all three stay Invisible with the inactive tint. Invisible keeps each
        /// checkmark's layout space, unlike Gone, so the rows do not shift when the language
        /// changes.
        /// </summary>
        public void Bind()
        {
            // Native Language Colors
            int activeLangColor = ContextCompat.GetColor(this, Resource.Color.active_lang_settings);
            // GetColor returns a packed ARGB int, and wrapping it in Color gives the value that
            // SetColorFilter receives below.
            Color activeLang = new Color(activeLangColor);

            int inActiveLangColor = ContextCompat.GetColor(this, Resource.Color.inactive_lang_settings);
            Color inActiveLang = new Color(inActiveLangColor);

            if (Globalization.isEnglish)
            {
                // English Checkmark Visible
                imgViewEnglishSettingsCheckmark.Visibility = ViewStates.Visible;
                imgViewArabicSettingsCheckmark.Visibility = ViewStates.Invisible;
                imgViewTurkishSettingsCheckmark.Visibility = ViewStates.Invisible;

                // English Icon Active Color change
                imgViewEnglishSettingsIcon.SetColorFilter(activeLang);
                imgViewArabicSettingsIcon.SetColorFilter(inActiveLang);
                imgViewTurkishSettingsIcon.SetColorFilter(inActiveLang);
            }
            else if (Globalization.isArabic)
            {
                // Arabic Checkmark Visible
                imgViewArabicSettingsCheckmark.Visibility = ViewStates.Visible;
                imgViewEnglishSettingsCheckmark.Visibility = ViewStates.Invisible;
                imgViewTurkishSettingsCheckmark.Visibility = ViewStates.Invisible;

                // Arabic Icon Active Color change
                imgViewArabicSettingsIcon.SetColorFilter(activeLang);
                imgViewEnglishSettingsIcon.SetColorFilter(inActiveLang);
                imgViewTurkishSettingsIcon.SetColorFilter(inActiveLang);
            }
            else if (Globalization.isTurkish)
            {
                // Turkish Checkmark Visible
                imgViewTurkishSettingsCheckmark.Visibility = ViewStates.Visible;
                imgViewEnglishSettingsCheckmark.Visibility = ViewStates.Invisible;
                imgViewArabicSettingsCheckmark.Visibility = ViewStates.Invisible;

                // Turkish Icon Active Color change
                imgViewTurkishSettingsIcon.SetColorFilter(activeLang);
                imgViewEnglishSettingsIcon.SetColorFilter(inActiveLang);
                imgViewArabicSettingsIcon.SetColorFilter(inActiveLang);
            }
            else
            {
                //No language Checkmark Visiable
                imgViewArabicSettingsCheckmark.Visibility = ViewStates.Invisible;
                imgViewEnglishSettingsCheckmark.Visibility = ViewStates.Invisible;
                imgViewTurkishSettingsCheckmark.Visibility = ViewStates.Invisible;

                // No language Icon Color
                imgViewEnglishSettingsIcon.SetColorFilter(inActiveLang);
                imgViewArabicSettingsIcon.SetColorFilter(inActiveLang);
                imgViewTurkishSettingsIcon.SetColorFilter(inActiveLang);

            }
        }

        /// <summary>
        /// The Export attribute publishes the method to Java under this name, so a view's onClick
        /// attribute in the layout can reach it. The exported string, not the C# method name, is
        /// what the layout has to match.
        /// </summary>
        [Java.Interop.Export("ReportProblemClicked")]
        public void ReportProblemClicked(Android.Views.View sender)
        {
            // Everything the form needs travels as Intent extras: the localized labels, the list
            // of radio titles, and the request serialized under ViewModel.
            var intent = new Intent(this, typeof(FeedbackFormActivity));

            intent.PutExtra("Title", Globalization.LocalizedString("SettingsReportProblem"));
            intent.PutExtra("Reason", Globalization.LocalizedString("ReportProblemType"));
            intent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
            intent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));
            intent.PutExtra("Subject", Globalization.LocalizedString("ReportProblemSubjectTextViewLabel"));
            // Three complaint options are always included. A fourth is appended at the end only
            // when AppType is UserApp, so DoctorApp gets three entries and UserApp gets four, in
            // this order.
            var RbTitles = new List<string> { Globalization.LocalizedString("ComplaintOption2"), Globalization.LocalizedString("ComplaintOption3"), Globalization.LocalizedString("ComplaintOption5") };
            if (AppType == "UserApp")
            {
                RbTitles.Add(Globalization.LocalizedString("ComplaintOption7"));
            }
            intent.PutStringArrayListExtra("RadioButtonTitles", RbTitles);

            // The same integer id fills OriginatorUserAuthid and, depending on AppType, either
            // CustomerId or DocId. For any other AppType only the originator field is set. Meta
            // carries whatever DeviceHelper.GetDeviceInfo returns.
            var UserId = AppPreferencesHelper.GetInt(AppPreferencesEnum.UserId);
            var request = new SubmitFeedbackRequest { OriginatorUserAuthid = UserId, Meta = DeviceHelper.GetDeviceInfo() };
            if (AppType == "UserApp")
            {
                request.CustomerId = UserId;
            }
            else if (AppType == "DoctorApp")
            {
                request.DocId = UserId;
            }
            // This literal is what separates this request from the one built in
            // SendFeedbackClicked, which sets Send Feedback.
            request.FeedbackType = "Report A Problem";
            // ToJson is the ServiceStack serializer, so the form receives a JSON string and can
            // rebuild the SubmitFeedbackRequest by deserializing it.
            intent.PutExtra("ViewModel", request.ToJson());
            StartActivity(intent);
        }

        [Java.Interop.Export("SendFeedbackClicked")]
        public void SendFeedbackClicked(Android.Views.View sender)
        {
            // Same flow as ReportProblemClicked, except there is no Reason extra and no radio
            // titles, a different subject label is used, and FeedbackType is Send Feedback.
            var intent = new Intent(this, typeof(FeedbackFormActivity));

            intent.PutExtra("Title", Globalization.LocalizedString("SettingsFeedback"));
            intent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
            intent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));
            intent.PutExtra("Subject", Globalization.LocalizedString("SuggestionSubjectTextViewLabel"));

            var UserId = AppPreferencesHelper.GetInt(AppPreferencesEnum.UserId);
            var request = new SubmitFeedbackRequest { OriginatorUserAuthid = UserId, Meta = DeviceHelper.GetDeviceInfo() };
            if (AppType == "UserApp")
            {
                request.CustomerId = UserId;
            }
            else if (AppType == "DoctorApp")
            {
                request.DocId = UserId;
            }
            request.FeedbackType = "Send Feedback";
            intent.PutExtra("ViewModel", request.ToJson());
            StartActivity(intent);
        }

        /// <summary>
        /// Picking the language that is already active returns before anything is written, so no
        /// preference changes and no Recreate happens.
        /// </summary>
        [Java.Interop.Export("ForceArabicCLicked")]
        public void ForceArabicCLicked(View v)
        {
            if (Globalization.ActiveLocaleId == Globalization.ArabicLocaleId) { return; }

            // The choice is stored first, then applied to Globalization in memory, then
            // LanguageHasChanged is set to the string true. Recreate comes last so the rebuilt
            // activity reads the new locale in OnCreate and Bind.
            AppPreferencesHelper.Put(AppPreferencesEnum.UserOverridenAppleLanguages1, Globalization.ArabicLocaleId);
            Globalization.ActiveLocaleId = Globalization.ArabicLocaleId;
            AppPreferencesHelper.Put(AppPreferencesEnum.LanguageHasChanged, "true");

            // IntercomDelegate is told about the new locale before this activity is torn down and
            // rebuilt.
            IntercomDelegate.UpdateIntercomLocale();
            Recreate();
        }

        [Java.Interop.Export("ForceEnglishCLicked")]
        public void ForceEnglishCLicked(View v)
        {
            // Same sequence as ForceArabicCLicked, using the English locale id.
            if (Globalization.ActiveLocaleId == Globalization.EnglishLocaleId) { return; }

            AppPreferencesHelper.Put(AppPreferencesEnum.UserOverridenAppleLanguages1, Globalization.EnglishLocaleId);
            Globalization.ActiveLocaleId = Globalization.EnglishLocaleId;
            AppPreferencesHelper.Put(AppPreferencesEnum.LanguageHasChanged, "true");

            IntercomDelegate.UpdateIntercomLocale();
            Recreate();
        }

        /// <summary>
        /// The exported Java name keeps the capital L of CLicked, but the C# method is spelled
        /// ForceTurkishClicked. Layout references have to use the exported spelling.
        /// </summary>
        [Java.Interop.Export("ForceTurkishCLicked")]
        public void ForceTurkishClicked(View v)
        {
            if (Globalization.ActiveLocaleId == Globalization.TurkishLocaleId) { return; }

            AppPreferencesHelper.Put(AppPreferencesEnum.UserOverridenAppleLanguages1, Globalization.TurkishLocaleId);
            Globalization.ActiveLocaleId = Globalization.TurkishLocaleId;
            AppPreferencesHelper.Put(AppPreferencesEnum.LanguageHasChanged, "true");

            IntercomDelegate.UpdateIntercomLocale();
            Recreate();
        }

        void KillAndRestartApp()
        {
        }


        /// <summary>
        /// Opens WebViewActivity with a localized title and a URL built from a fixed host, the
        /// localized UrlLanguage segment and a page path. For example, a UrlLanguage of en gives a
        /// path that starts with /en/ and ends with /read-me/.
        /// </summary>
        [Java.Interop.Export("btnTermsAndConditionClicked")]
        public void btnTermsAndConditionClicked(View v)
        {
            var intent = new Intent(this, typeof(WebViewActivity));
            intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.SettingsTermsAndConditions));
            intent.PutExtra("Url", "http://zaldazo.example/" + Globalization.LocalizedString("UrlLanguage") + "/read-me/");
            StartActivity(intent);
        }

        /// <summary>
        /// Same pattern as the terms row, ending in the privacy-policy path.
        /// </summary>
        [Java.Interop.Export("btnPrivacyRowClicked")]
        public void btnPrivacyRowClicked(View v)
        {
            var intent = new Intent(this, typeof(WebViewActivity));
            intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.SettingsPrivacyPolicy));
            intent.PutExtra("Url", "http://zaldazo.example/" + Globalization.LocalizedString("UrlLanguage") + "/privacy-policy/");
            StartActivity(intent);
        }

        /// <summary>
        /// Same pattern again, ending in the support path.
        /// </summary>
        [Java.Interop.Export("btnSupportClicked")]
        public void btnSupportClicked(View v)
        {
            var intent = new Intent(this, typeof(WebViewActivity));
            intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.SettingsSupport));
            intent.PutExtra("Url", "http://zaldazo.example/" + Globalization.LocalizedString("UrlLanguage") + "/support/");
            StartActivity(intent);
        }

        [Java.Interop.Export("ClearLocalStorageClicked")]
        public void ClearLocalStorageClicked(View v)
        {
            // The chat room deletion runs inside the confirm callback, between showing and
            // dismissing the progress HUD, with no background worker, unlike log-out. The
            // null-conditional Dismiss covers a Show that returned null, and an alert confirms the
            // result afterwards.
            DialogHelper.ShowDialogAlert(this,
                                         Globalization.LocalizedString("Confirm"),
                                         Globalization.LocalizedString("ConfirmDeleteLocalStorageMessage"),
                                         Globalization.LocalizedString("Delete"),
                                         delegate
                                         {
                                             Analytics.Track("Clicked Clear Local Storage");
                                             var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true);
                                             ChatRoomRepository.DeleteAllChatRooms();
                                             dialog?.Dismiss();
                                             DialogHelper.ShowAlert(this, Globalization.LocalizedString("LocalStorageCleared"));
                                         });
        }

        [Java.Interop.Export("btnLogoutClicked")]
        public void btnLogoutClicked(View v)
        {
            // Nothing happens until the user confirms. The confirm callback then hands the backend
            // call to a background worker, whose Success and Error callbacks decide whether the
            // session is cleared.
            DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("LogOutConfirm"),
                delegate
                {
                    Analytics.Track("Clicked Confirm Log Out");
                    BackgroundWorker.InvokeInBackgroundRunnable(() =>
                    {
                        BLL.Logout().Success(q =>
                        {
                            Analytics.Track("Logged Out");
                            Analytics.LogoutUser();

                            // Removes the session, tenant, cookie and token preferences. Language
                            // and location preferences are kept, unlike in account deletion.
                            AppPreferencesHelper.Remove(AppPreferencesEnum.UserName);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.UserPassword);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.UserId);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.InsuranceProviderId);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.OrganizationId);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.TenantCountryId);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.TenantCountryISOCode);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.CurrentTenantCountryId);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.CookiesValue);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.jwtToken);
                            AppPreferencesHelper.Remove(AppPreferencesEnum.tempJwtToken);

                            // Also clears WebView cookies. The null argument means no completion
                            // callback is requested.
                            Android.Webkit.CookieManager.Instance.RemoveAllCookies(null);

                            // JustLoggedOut is set after the removals, so the next screen sees the
                            // flag together with an already cleared session.
                            AppPreferencesHelper.Put(AppPreferencesEnum.JustLoggedOut, "true");
                            // The backend callback is not on the main thread here, so starting the
                            // activity and calling Finish are posted with RunOnUiThread. The
                            // task-clearing flags stop back navigation from returning to settings.
                            RunOnUiThread(() =>
                            {
                                Intent i = new Intent(this, LogOutActivityClass);
                                i.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);
                                StartActivity(i);
                                Finish();
                            });
                        }).Error(ex =>
                        {
                            // On failure no preference is removed and the screen stays open. The
                            // alert shows the text returned by
                            // Logger.HandleExceptionAndGetErrorMsg.
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        });
                    });
                });
        }

        [Java.Interop.Export("btnAccountDeleteClicked")]
        public void btnAccountDeleteClicked(View v)
        {
            DialogHelper.ShowDialogAlert(this, Globalization.LocalizedString("SettingsAccountDelete"), Globalization.LocalizedString("SettingsAccountDeletionMessage"), Globalization.LocalizedString("SettingsAccountDelete"),
                delegate
                {
                    Analytics.Track("Clicked Delete Account");
                    // The progress dialog is shown before the background work starts. Each outcome
                    // below dismisses it: successful navigation, a false Result, or the Error
                    // callback.
                    ProgressDialog dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("Loading"), true);
                    BackgroundWorker.InvokeInBackgroundRunnable(() =>
                    {
                        BLL.DeleteUserAccount().Success(q =>
                        {
                            // A true Result leads to cleanup and navigation. A false Result only
                            // closes the dialog and may show an error message.
                            if (q.Result)
                            {
                                // Failures while removing preferences are only logged. The
                                // navigation below still runs afterwards, so a partial cleanup
                                // does not keep the user on this screen.
                                try
                                {
                                    Analytics.Track("Account deletion succeeded");
                                    Analytics.LogoutUser();

                                    AppPreferencesHelper.Remove(AppPreferencesEnum.UserName);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.UserPassword);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.UserId);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.InsuranceProviderId);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.OrganizationId);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.TenantCountryId);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.TenantCountryISOCode);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.CurrentTenantCountryId);

                                    Android.Webkit.CookieManager.Instance.RemoveAllCookies(null);

                                    // Beyond what log-out removes, deletion also drops the
                                    // language override, the language-change flag, the referrer
                                    // and agreement keys, the location keys, and the
                                    // X-ClientVersion entry by its raw string name.
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.UserOverridenAppleLanguages1);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.LanguageHasChanged);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.ReferrerSearchTerm);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.ReferrerUseCaseId);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.DoctorAgreementIAgree);

                                    AppPreferencesHelper.Remove(AppPreferencesEnum.Latitude);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.Longitude);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.LocationCountryISOCode);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.LocationCity);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.AdministrativeArea);
                                    AppPreferencesHelper.Remove("X-ClientVersion");
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.jwtToken);
                                    AppPreferencesHelper.Remove(AppPreferencesEnum.tempJwtToken);
                                    AppPreferencesHelper.Put(AppPreferencesEnum.JustLoggedOut, "true");
                                }
                                catch (Exception excep)
                                {
                                    Logger.LogException(excep);
                                }
                                // Dismissing and navigating happen together on the UI thread. If
                                // starting the activity throws, the dialog is already closed and
                                // an error alert is shown instead.
                                RunOnUiThread(() => {
                                    try
                                    {
                                        dialog?.Dismiss();
                                        var intent = new Intent(this, LogOutActivityClass);
                                        intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);
                                        StartActivity(intent);
                                        Finish();
                                    }
                                    catch (Exception ex)
                                    {
                                        DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                                    }
                                });
                            }
                            else
                            {
                                dialog?.Dismiss();
                                // When ErrorMessage is null or empty, the dialog simply closes and
                                // nothing else is shown.
                                if (!string.IsNullOrEmpty(q?.ErrorMessage))
                                {
                                    DialogHelper.ShowErrorAlert(this, null, q?.ErrorMessage);
                                }
                            }
                        }).Error(ex =>
                        {
                            dialog?.Dismiss();
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                        });
                    });
                });
        }

        protected override void OnDestroy()
        {
            // Pending analytics events are flushed before the base teardown. This also happens
            // when Recreate destroys this instance after a language change.
            Analytics.Flush();
            base.OnDestroy();
        }

        [Java.Interop.Export("ContactClicked")]
        public void ContactClicked(View v)
        {
            // Any exception while building or starting the WebViewActivity intent becomes a
            // generic toast and is logged. The analytics event is tracked only after StartActivity
            // returns.
            try
            {
                // Open Contact WebView
                var intent = new Intent(this, typeof(WebViewActivity));
                intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.SettingsContact));
                intent.PutExtra("Url", "https://company.zaldazo.example/" + Globalization.LocalizedString("UrlLanguage") + "/contact/");
                StartActivity(intent);

                Analytics.Track("Clicked Contact Zaldazo On Website");
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("FacebookClicked")]
        public void FacebookClicked(View v)
        {
            try
            {
                Intent intent;
                // GetPackageInfo throws when the package is not installed, so the catch branch
                // switches to the web page instead of the app's own URI scheme. That expected
                // exception is still logged.
                try
                {
                    // open app if Facebook app is installed
                    this.PackageManager.GetPackageInfo("com.facebook.katana", 0);
                    intent = new Intent(Intent.ActionView, Uri.Parse("fb://page/YOUR_FACEBOOK_PAGE_ID"));
                }
                catch (Exception ex)
                {
                    // open website if Facebook app is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://www.facebook.com/appcura"));
                    Logger.LogException(ex);
                }
                // If no installed app can handle the chosen URI, StartActivity throws, and the
                // outer catch shows the generic toast.
                StartActivity(intent);
                Analytics.Track("Clicked View Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Facebook" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("TwitterClicked")]
        public void TwitterClicked(View v)
        {
            try
            {
                Intent intent;
                // Same installed-package check as FacebookClicked. A missing app falls back to the
                // web profile and logs the lookup exception.
                try
                {
                    // open app if Twitter app is installed
                    this.PackageManager.GetPackageInfo("com.twitter.android", 0);
                    intent = new Intent(Intent.ActionView, Uri.Parse("twitter://user?screen_name=appcura"));
                }
                catch (Exception ex)
                {
                    // open website if Twitter app is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://twitter.com/AppZaldazo"));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked View Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Twitter" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("InstagramClicked")]
        public void InstagramClicked(View v)
        {
            try
            {
                Intent intent;
                // Same installed-package check again, choosing between the app URI scheme and the
                // web profile.
                try
                {
                    // open app if Instagram app is installed
                    this.PackageManager.GetPackageInfo("com.instagram.android", 0);
                    intent = new Intent(Intent.ActionView, Uri.Parse("instagram://user?username=appcura"));
                }
                catch (Exception ex)
                {
                    // open website if Instagram app is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://www.instagram.com/appcura/"));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked View Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Instagram" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("SnapchatClicked")]
        public void SnapchatClicked(View v)
        {
            try
            {
                Intent intent;
                // Same installed-package check again. Both the app URI and the web fallback end in
                // the same add path.
                try
                {
                    // open app if Snapchat app is installed
                    this.PackageManager.GetPackageInfo("com.snapchat.android", 0);
                    intent = new Intent(Intent.ActionView, Uri.Parse("snapchat://add/appcura"));
                }
                catch (Exception ex)
                {
                    // open website if Snapchat app is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://www.snapchat.com/add/appcura/"));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked View Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Snapchat" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("RateUsClicked")]
        public void RateUsClicked(View v)
        {
            try
            {
                var appPackageName = this.PackageName; // getPackageName() from Context or Activity object
                Intent intent;
                try
                {
                    // The market scheme is handled by whichever store app is installed, keyed by
                    // this app's package name. If none can open it, StartActivity throws and the
                    // outer catch shows the toast.
                    intent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + appPackageName));
                }
                catch (Exception ex)
                {
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/details?id=" + appPackageName));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked Rate Zaldazo App On Appstore");
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("FaqClicked")]
        public void FaqClicked(View v)
        {
            try
            {
                var intent = new Intent(this, typeof(WebViewActivity));
                intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.SettingsFaq));
                intent.PutExtra("Url", "https://company.zaldazo.example/" + Globalization.LocalizedString("UrlLanguage") + "/faq/");
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("ShareWhatsappClicked")]
        public void ShareWhatsappClicked(View v)
        {
            try
            {
                Intent intent;
                // URLEncoder escapes reserved characters and turns spaces into plus signs so the
                // message fits in a query string. For example, Get it now becomes Get+it+now. The
                // same encoded text serves both the app and the web branch.
                string text = URLEncoder.Encode(Globalization.LocalizedString("SettingsEmailContent"), "utf-8");
                try
                {
                    // open app if whatsapp is installed
                    this.PackageManager.GetPackageInfo("com.whatsapp", 0);
                    intent = new Intent(Intent.ActionView, Uri.Parse("whatsapp://send?text=" + text));
                }
                catch (Exception ex)
                {
                    // open website if whatsapp is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://wa.me/?text=" + text));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked Share Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Whatsapp" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("ShareFacebookClicked")]
        public void ShareFacebookClicked(View v)
        {
            try
            {
                string url = "http://bit.ly/GetZaldazo";
                Intent intent = new Intent(Android.Content.Intent.ActionSend);
                intent.SetType("text/plain");
                intent.PutExtra(Android.Content.Intent.ExtraText, url);
                // When the app is installed, SetPackage pins the plain-text send intent to that
                // package. Otherwise the intent is replaced by a web sharer view that carries the
                // short URL as its u parameter.
                try
                {
                    // open app if Facebook app is installed
                    this.PackageManager.GetPackageInfo("com.facebook.katana", 0);
                    intent.SetPackage("com.facebook.katana");
                }
                catch (Exception ex)
                {
                    // open website if Facebook app is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://www.facebook.com/sharer/sharer.php?u=" + url));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked Share Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Facebook" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("ShareTwitterClicked")]
        public void ShareTwitterClicked(View v)
        {
            try
            {
                Intent intent;
                string text = URLEncoder.Encode(Globalization.LocalizedString("SettingsEmailContent"), "utf-8");
                // Chooses the app's post scheme when the package is installed and the web share
                // page otherwise. Both carry the encoded message.
                try
                {
                    // open app if Twitter app is installed
                    this.PackageManager.GetPackageInfo("com.twitter.android", 0);
                    intent = new Intent(Intent.ActionView, Uri.Parse("twitter://post?message=" + text));
                }
                catch (Exception ex)
                {
                    // open website if Twitter app is not installed
                    intent = new Intent(Intent.ActionView, Uri.Parse("http://twitter.com/share?text=" + text));
                    Logger.LogException(ex);
                }
                StartActivity(intent);
                Analytics.Track("Clicked Share Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Twitter" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("ShareInstagramClicked")]
        public void ShareInstagramClicked(View v)
        {
            try
            {
                // GetLaunchIntentForPackage returns null when the package is not installed, and
                // that null selects the store-page branch. The variable is reused there to hold
                // the store intent.
                Intent whatsappIntent = PackageManager.GetLaunchIntentForPackage("com.instagram.android");
                if (whatsappIntent != null)
                {
                    Intent sharingIntent = new Intent();
                    sharingIntent.SetAction(Intent.ActionSend);
                    sharingIntent.SetPackage("com.instagram.android");

                    try
                    {
                        // The bundled drawable is decoded to a bitmap and inserted into the shared
                        // image store, and the returned content URI string is parsed and attached
                        // as the stream. Only FileNotFoundException is caught here, in which case
                        // the share is sent without a stream. Other failures go to the outer
                        // catch.
                        sharingIntent.PutExtra(Intent.ExtraStream, Uri.Parse(MediaStore.Images.Media.InsertImage(ContentResolver, BitmapFactory.DecodeResource(Resources, Resource.Drawable.share_instagram), "ShareImage", "ShareImageDescription")));
                    }
                    catch (FileNotFoundException ex)
                    {
                        Logger.LogException(ex);
                    }

                    sharingIntent.SetType("image/jpeg");
                    StartActivity(sharingIntent);
                }
                else
                {
                    whatsappIntent = new Intent(Intent.ActionView);
                    whatsappIntent.SetData(Uri.Parse("market://details?id=com.instagram.android"));
                    StartActivity(whatsappIntent);
                }
                Analytics.Track("Clicked Share Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Instagram" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("ShareMailClicked")]
        public void ShareMailClicked(View v)
        {
            try
            {
                Intent emailIntent = new Intent(Intent.ActionSend);
                emailIntent.SetType("message/rfc822");
                // An empty recipient array leaves the address field blank. The message/rfc822 type
                // limits the targets to mail handlers, and CreateChooser lists them under the
                // title Send mail....
                emailIntent.PutExtra(Intent.ExtraEmail, new String[0]);
                emailIntent.PutExtra(Intent.ExtraSubject, Globalization.LocalizedString("SettingsEmailTitle"));
                emailIntent.PutExtra(Intent.ExtraText, Globalization.LocalizedString("SettingsEmailContent"));
                StartActivity(Intent.CreateChooser(emailIntent, "Send mail..."));
                Analytics.Track("Clicked Share Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Email" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }

        [Java.Interop.Export("ShareSmsClicked")]
        public void ShareSmsClicked(View v)
        {
            try
            {
                // An sms: URI with no number opens a messaging app without a recipient, and the
                // sms_body extra pre-fills the shared text.
                Intent sendIntent = new Intent(Intent.ActionView, Uri.Parse("sms:"));
                sendIntent.PutExtra("sms_body", Globalization.LocalizedString("SettingsEmailContent"));
                StartActivity(sendIntent);
                Analytics.Track("Clicked Share Zaldazo On Social Media", new Dictionary<String, Object> { { "Platform", "Sms" } });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, Globalization.LocalizedString("GenericErrorMsg"), ToastLength.Long).Show();
                Logger.LogException(ex);
            }
        }
    }
}
