/*
 * Runs the email-and-password steps of sign-up, and the new-password step of a password reset, on
 * one screen with two pages held in a view switcher. OnCreate reads the pending registration or
 * reset request from the intent as JSON. In a reset, it jumps straight to the password page. In
 * sign-up, the Continue button validates the email and sends the second registration step. Only a
 * verified reply moves on to the password page. The Complete button validates the password, then
 * sends either the final registration step (saving the user and starting analytics) or the second
 * reset step, and opens the success screen. A global-layout listener, added in OnResume and
 * removed in OnPause and OnDestroy, watches the keyboard height and shifts the current page and
 * its button so they stay visible.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Com.Appsflyer;
using ServiceStack;
using ServiceStack.Text;
using Android.Net;
using Zaldazo.UserApp.Droid.Fragments;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;


namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// Locked to portrait, so OnGlobalLayout only has to handle keyboard changes in that
    /// orientation.
    /// </summary>
    [Activity(Theme = "@style/NewTutorialTheme", Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EmailAddressSetupActivity : BaseActivity, View.IOnTouchListener, ViewTreeObserver.IOnGlobalLayoutListener
    {

        /// <summary>
        /// Child 0 is the email page and child 1 is the password page. ShowNext and ShowPrevious
        /// move between them, and DisplayedChild is saved and restored by index.
        /// </summary>
        ViewSwitcher emailViewSwitcher;
        TextView tvEmailHeader, tvdesc, tvEmail, tvPasswordDesc, tvPasswordHeader, tvPassword, tvSignPolicy;
        TextView tvvalidationmessage, tvpasswordvalidationmessage;
        EditText etEmailAddress, etPassword;
        Button btnCompleteSignup, btnContinue;
        ImageButton imgviewpassword;
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        /// <summary>
        /// True when the intent says this screen serves a password reset rather than a new
        /// registration. It decides which request is sent and what the success screen receives.
        /// </summary>
        bool fromResetPassword;
        /// <summary>
        /// The trimmed email from the last Continue press, which is sent with the second
        /// registration step.
        /// </summary>
        private string UserEmail;
        /// <summary>
        /// Password holds the trimmed text set by ValidatePassword; resetRequest holds the raw JSON
        /// of the reset request from the intent.
        /// </summary>
        private string Password, resetRequest;
        public AccountRegisterationRequest accountRegisterationRequest { get; set; }
        /// <summary>
        /// Raw JSON of the registration request taken from the intent; it stays null when the extra
        /// is missing.
        /// </summary>
        private string accountRegisterationReq = string.Empty;
        public AccountRegisterationResponse accountRegisterationResponse { get; set; }
        public ResetPasswordRequest resetPasswordRequest { get; set; }
        LinearLayout mainpasswordLayout, addresssetuplayout, btnContinueLayout, btnCompleteLayout, StepTwoPassContainer, StepOneEmailContainer;
        RelativeLayout emailValidationStepOneContainer, PasswordValidationStepTwoContainer;
        ClickableURLSpan terms_and_conditions_span;
        ClickableURLSpan privacy_policy_span;
        ImageView imgCuraicon;
        NestedScrollView addresssetupcrollview;
        private bool isKeyboardVisible = false;
        RelativeLayout addresssetup_mainlayout;
        ProgressBar progressBar;
        /// <summary>
        /// Static, so it outlives this instance and can be read by other classes. It is set to true
        /// on every back press and kept in the saved state.
        /// </summary>
        public static bool IsBackPressedFromEmail = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The no-title feature and the full-screen flag are set before base.OnCreate and
            // SetContentView, the order in which Android accepts window features.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_EmailAddressSetupActivity);
            emailViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.emailViewSwitcher);
            etEmailAddress = FindViewById<EditText>(Resource.Id.etEmailAddress);
            etPassword = FindViewById<EditText>(Resource.Id.etPassword);
            btnCompleteSignup = FindViewById<AdvancedButton>(Resource.Id.btnCompleteSignup);
            btnContinue = FindViewById<AdvancedButton>(Resource.Id.btnContinue);
            imgviewpassword = FindViewById<ImageButton>(Resource.Id.imgviewpassword);
            tvSignPolicy = FindViewById<TextView>(Resource.Id.tvSignPolicy);
            tvEmailHeader = FindViewById<TextView>(Resource.Id.tvEmailHeader);
            tvPasswordHeader = FindViewById<TextView>(Resource.Id.tvPasswordHeader);
            tvvalidationmessage = FindViewById<TextView>(Resource.Id.tvvalidationmessage);
            tvpasswordvalidationmessage = FindViewById<TextView>(Resource.Id.tvpasswordvalidationmessage);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            mainpasswordLayout = FindViewById<LinearLayout>(Resource.Id.mainpasswordLayout);
            imgCuraicon = toolbar.FindViewById<ImageView>(Resource.Id.imgCuraicon);
            addresssetuplayout= FindViewById<LinearLayout>(Resource.Id.addresssetuplayout);
            addresssetup_mainlayout= FindViewById<RelativeLayout>(Resource.Id.addresssetup_mainlayout);
            addresssetupcrollview= FindViewById<NestedScrollView>(Resource.Id.addresssetupcrollview);
            emailValidationStepOneContainer = FindViewById<RelativeLayout>(Resource.Id.emailValidationStepOneContainer);
            PasswordValidationStepTwoContainer = FindViewById<RelativeLayout>(Resource.Id.PasswordValidationStepTwoContainer);
            btnContinueLayout = FindViewById<LinearLayout>(Resource.Id.btnContinueLayout);
            btnCompleteLayout = FindViewById<LinearLayout>(Resource.Id.btnCompleteLayout);
            tvPassword = FindViewById<TextView>(Resource.Id.tvPassword);
            tvEmail = FindViewById<TextView>(Resource.Id.tvEmail);
            StepOneEmailContainer = FindViewById<LinearLayout>(Resource.Id.StepOneEmailContainer);
            StepTwoPassContainer = FindViewById<LinearLayout>(Resource.Id.StepTwoPassContainer);
            
            // The toolbar becomes the action bar so its home arrow arrives in
            // OnOptionsItemSelected as Android.Resource.Id.Home.
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.back);

            // The logo drawable depends on the language setting.
            if (Globalization.isArabic)
                imgCuraicon.SetImageResource(Resource.Drawable.curalogo);
            else
                imgCuraicon.SetImageResource(Resource.Drawable.curalogowhite);

            FontHelper.ApplyGradientTextColor(tvEmailHeader);
            FontHelper.ApplyGradientTextColor(tvPasswordHeader);

            // Removing the handlers first means a second call cannot subscribe them twice. In C#,
            // removing a handler that is not attached does nothing.
            UnRegisterEvents();
            RegisterEvents();
            SetupSignInPolicyText();
            // Both fields start empty, and the two setup calls then put both buttons in their
            // disabled state, whatever the layout's default.
            etEmailAddress.Text = string.Empty;
            etPassword.Text = string.Empty;
            SetupEmailButtonBackgroundColor();
            SetupPasswordButtonBackgroundColor();
            // If the extra is absent, accountRegisterationRequest stays null, which is why the
            // analytics calls below read MobileNumber with the ?. operator.
            accountRegisterationReq = Intent.GetStringExtra("AccountRegisterationRequest");
            if (accountRegisterationReq != null)
            {
                accountRegisterationRequest = JsonSerializer.DeserializeFromString<AccountRegisterationRequest>(accountRegisterationReq);
                // TrackEvent -- New screen viewed
                Analytics.Track("Viewed Enter New Email Address Screen", new Dictionary<string, object> {
                    { "Entered Mobile Number",accountRegisterationRequest?.MobileNumber }
                });
            }

            // Defaults to false, so an intent without this extra runs the sign-up path.
            fromResetPassword = Intent.GetBooleanExtra("fromResetPassword", false);
            if (fromResetPassword)
            {
                resetRequest = Intent.GetStringExtra("resetRequest");
                // resetPasswordRequest is built only when the JSON extra is present;
                // BtnCompleteSignup_Click writes the new password into it later.
                if (resetRequest != null)
                {
                    resetPasswordRequest = JsonSerializer.DeserializeFromString<ResetPasswordRequest>(resetRequest);
                }
                tvSignPolicy.Visibility = ViewStates.Gone;
                btnCompleteSignup.Text = Globalization.LocalizedString("NextButton");

                progressBar.Progress = 4;
                emailViewSwitcher.ShowNext();

                Analytics.Track("Viewed Enter Password Creation Screen", new Dictionary<string, object> {
                    { "Entered Mobile Number",accountRegisterationRequest?.MobileNumber }
                });
            }
            UIHelpers.DismissKeyboardonTouch(this, emailViewSwitcher);
        }

        /// <summary>
        /// Wires the buttons, the show/hide toggle and the text watchers. The AfterTextChanged
        /// handlers keep each button's enabled state matched to whether its field is empty.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                this.btnContinue.Click += BtnContinue_Click;
                this.btnCompleteSignup.Click += BtnCompleteSignup_Click;
                this.imgviewpassword.Click += Imgviewpassword_Click;
                this.etPassword.FocusChange += etPasswordText_Focused;
                this.etPassword.AfterTextChanged += etPasswordText_Changed;
                this.etEmailAddress.AfterTextChanged += etEmailText_Changed;
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
            }//End catch
        }

        private void UnRegisterEvents()
        {
            try
            {
                this.btnContinue.Click -= BtnContinue_Click;
                this.btnCompleteSignup.Click -= BtnCompleteSignup_Click;
                this.imgviewpassword.Click -= Imgviewpassword_Click;
                this.etPassword.FocusChange -= etPasswordText_Focused;
                this.etPassword.AfterTextChanged -= etPasswordText_Changed;
                this.etEmailAddress.AfterTextChanged -= etEmailText_Changed;
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
            }
        }

        /// <summary>
        /// Called after every change to the password text. It re-checks the field through
        /// SetupPasswordButtonBackgroundColor on the UI thread.
        /// </summary>
        private void etPasswordText_Changed(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() => {
                    SetupPasswordButtonBackgroundColor();
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// The Complete button is enabled only when the password field has text.
        /// </summary>
        void SetupPasswordButtonBackgroundColor()
        {
            try
            {
                // Only a null or empty field disables the button. A field of spaces enables it,
                // and ValidatePassword then trims the text and reports it as empty.
                if (string.IsNullOrEmpty(etPassword.Text))
                {
                    btnCompleteSignup.SetBackgroundDrawable(ContextCompat.GetDrawable(this,Resource.Drawable.shape_rectangular_SemiCircle_disable));
                    btnCompleteSignup.Enabled = false;
                }
                else
                {
                    btnCompleteSignup.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.round_button_bg_registration));
                    btnCompleteSignup.Enabled = true;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
            } //end catch
        }

        /// <summary>
        /// Swaps the password row's background between a focused border and the plain shape as the
        /// field gains or loses focus.
        /// </summary>
        private void etPasswordText_Focused(object sender, View.FocusChangeEventArgs e)
        {
            try
            {
                if (e.HasFocus)
                    mainpasswordLayout.Background = ContextCompat.GetDrawable(this, Resource.Drawable.round_stroke_border);
                else
                    mainpasswordLayout.Background = ContextCompat.GetDrawable(this, Resource.Drawable.shape_rectangular_bg);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Called after every change to the email text. It re-checks the field through
        /// SetupEmailButtonBackgroundColor on the UI thread.
        /// </summary>
        private void etEmailText_Changed(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() => {
                    SetupEmailButtonBackgroundColor();
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// The Continue button is enabled only when the email field has text. Format checks wait
        /// until BtnContinue_Click, which trims the text first.
        /// </summary>
        void SetupEmailButtonBackgroundColor()
        {
            try
            {
                if (string.IsNullOrEmpty(etEmailAddress.Text))
                {
                    btnContinue.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.shape_rectangular_SemiCircle_disable));
                    btnContinue.Enabled = false;
                }
                else
                {
                    btnContinue.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.round_button_bg_registration));
                    btnContinue.Enabled = true;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
            } //end catch
        }

        /// <summary>
        /// Builds one sentence from the sign-in text, the terms text, the localized "and" and the
        /// policy text. It then makes the terms and policy parts clickable and colors them teal.
        /// </summary>
        void SetupSignInPolicyText()
        {
            var strsignin = Globalization.LocalizedString("SigninText");
            var strterms = Globalization.LocalizedString("termsofservice");
            var strpolicy = Globalization.LocalizedString("privacypolicy");
            // Example: with the parts "By signing up you agree to", "Terms" and "Privacy Policy",
            // the string reads "By signing up you agree to Terms and Privacy Policy".
            string str = strsignin + " " + strterms + " " + Globalization.LocalizedString("and") + " " + strpolicy;
            SpannableString ss = new SpannableString(str);
            // Each span's URL is built with the localized UrlLanguage segment, so the linked page
            // follows the app language.
            terms_and_conditions_span = new ClickableURLSpan("http://clinic-portal.example/" + Globalization.LocalizedString("UrlLanguage") + "/read-me/", 0, false);
            privacy_policy_span = new ClickableURLSpan("http://clinic-portal.example/" + Globalization.LocalizedString("UrlLanguage") + "/privacy-policy/", 0, false);
            terms_and_conditions_span.OnClickAction -= TermsAndConditionsSpan_OnClickAction();
            terms_and_conditions_span.OnClickAction += TermsAndConditionsSpan_OnClickAction();
            privacy_policy_span.OnClickAction -= PrivacyAndPolicySpan_OnClickAction();
            privacy_policy_span.OnClickAction += PrivacyAndPolicySpan_OnClickAction();
            Color teal = Color.ParseColor("#05879B");

            // IndexOf finds the first match. If the sign-in text itself contains the terms or
            // policy wording, the span covers that earlier match.
            int termsIndex = str.IndexOf(strterms);
            int privacyIndex = str.IndexOf(strpolicy);
            ss.SetSpan(terms_and_conditions_span, termsIndex, termsIndex + strterms.Length, 0);
            ss.SetSpan(privacy_policy_span, privacyIndex, privacyIndex + strpolicy.Length, 0);
            ss.SetSpan(new ForegroundColorSpan(teal), termsIndex, termsIndex + strterms.Length, 0);
            ss.SetSpan(new ForegroundColorSpan(teal), privacyIndex, privacyIndex + strpolicy.Length, 0);
            tvSignPolicy.SetText(ss, TextView.BufferType.Spannable);
            tvSignPolicy.Selected = true;
            // LinkMovementMethod makes the TextView send taps to the clickable spans; without it,
            // the spans show but do not respond.
            tvSignPolicy.MovementMethod = new LinkMovementMethod();
        }

        /// <summary>
        /// Returns a closure rather than running the action. The closure reads the span's URL when
        /// tapped and opens it in WebViewActivity with the localized title.
        /// </summary>
        private Action PrivacyAndPolicySpan_OnClickAction()
        {
            try
            {
                return () => {
                    Intent intent = new Intent(this, typeof(WebViewActivity));
                    intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.privacypolicy));
                    intent.PutExtra("Url", privacy_policy_span.URL);
                    StartActivity(intent);
                };
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
                return null;
            }
        }

        private Action TermsAndConditionsSpan_OnClickAction()
        {
            try
            {
                return () =>
                {
                    Intent intent = new Intent(this, typeof(WebViewActivity));
                    intent.PutExtra("Title", Globalization.LocalizedString(Resource.String.termsofservice));
                    intent.PutExtra("Url", terms_and_conditions_span.URL);
                    StartActivity(intent);
                };
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
                return null;
            }
        }

        /// <summary>
        /// Flips the field between masked and plain text and changes the eye icon. It compares
        /// against the shared PasswordTransformationMethod.Instance to tell which state is showing.
        /// </summary>
        private void Imgviewpassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (etPassword.TransformationMethod.Equals(Android.Text.Method.PasswordTransformationMethod.Instance))
                {
                    imgviewpassword.SetImageResource(Resource.Drawable.showpassword);
                    etPassword.TransformationMethod = HideReturnsTransformationMethod.Instance;
                }
                else
                {
                    imgviewpassword.SetImageResource(Resource.Drawable.hidepassword);
                    etPassword.TransformationMethod = PasswordTransformationMethod.Instance;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Runs only when ValidatePassword passes. The reset branch sends the second reset step
        /// with the password; the sign-up branch sends the last registration step. In both branches
        /// the progress dialog is dismissed on success, on service error and on a thrown exception.
        /// </summary>
        private void BtnCompleteSignup_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidatePassword())
                {
                    if (fromResetPassword)
                    {
                        var dialog = ProgressHud.Show(this, message: Globalization.LocalizedString(Resource.String.WaitMsg));
                        try
                        {
                            // The screen has a single password field, so its text is sent as both
                            // the new password and its confirmation. This branch sends the field
                            // text as typed, while the sign-up branch sends the trimmed Password.
                            resetPasswordRequest.StepNo = PasswordResetStep.Second;
                            resetPasswordRequest.NewPassword = etPassword.Text;
                            resetPasswordRequest.NewPasswordConfirmation = etPassword.Text;
                            BLL.ResetPassword(resetPasswordRequest)
                                .Success<PasswordResetResponse>(result =>
                                {
                                    try
                                    {
                                        dialog?.Dismiss();
                                        // When the reset succeeds, the Email or Mobile credential
                                        // type is logged and the success screen opens. Otherwise
                                        // an alert shows the server message, or the generic error
                                        // text when that message is empty.
                                        if (result.isValid)
                                        {
                                            Analytics.Track("Password Reset Succeeded", new Dictionary<string, object> {
                                             { "Credentials Type",  resetPasswordRequest.VerificationMethod == VerificationMethod.Email? "Email" : "Mobile" }
                                            });
                                            CompleteSignupProcess();
                                        }
                                        else
                                        {
                                            this.RunOnUiThread(() => {
                                                var errorMsg = string.IsNullOrEmpty(result.ErrorMsg) ? Globalization.LocalizedString("GenericErrorMsg") : result.ErrorMsg;
                                                DialogHelper.ShowAlert(this, errorMsg);
                                            });
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        var message = Logger.HandleExceptionAndGetErrorMsg(ex);
                                        DialogHelper.ShowErrorAlert(this, message);
                                    }
                                })
                                .Error(ex =>
                                {
                                    dialog?.Dismiss();
                                    var message = Logger.HandleExceptionAndGetErrorMsg(ex);
                                    DialogHelper.ShowErrorAlert(this, message);
                                });
                        }
                        catch (Exception ex)
                        {
                            dialog?.Dismiss();
                            Logger.HandleExceptionAndGetErrorMsg(ex);
                        }
                    }
                    else
                    {
                        var dialog = ProgressHud.Show(this, message: Globalization.LocalizedString(Resource.String.WaitMsg));
                        try
                        {
                            // Password was set, trimmed, by the ValidatePassword call just before.
                            accountRegisterationRequest.Password = Password;
                            accountRegisterationRequest.Step = RegisterRequestStep.LastStep;
                            BLL.NewSignupRegistration(accountRegisterationRequest)
                                .Success<AccountRegisterationResponse>(result =>
                                {
                                    try
                                    {

                                        dialog?.Dismiss();
                                        // When verified, the reply is stored and saved, and the
                                        // success screen opens, all on the UI thread. When not
                                        // verified, the server's message appears in red under the
                                        // password field instead of in a dialog.
                                        if (result.IsVerified)
                                        {
                                            this.RunOnUiThread(() => {
                                                accountRegisterationResponse = result;
                                                SaveData(result);
                                                CompleteSignupProcess();
                                            });
                                        }
                                        else
                                        {
                                            this.RunOnUiThread(() => {
                                                dialog?.Dismiss();
                                                tvpasswordvalidationmessage.Visibility = ViewStates.Visible;
                                                tvpasswordvalidationmessage.SetTextColor(Android.Graphics.Color.Red);
                                                tvpasswordvalidationmessage.Text = result.ErrorMsg;
                                            });
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        dialog?.Dismiss();
                                        var message = Logger.HandleExceptionAndGetErrorMsg(ex);
                                        DialogHelper.ShowErrorAlert(this, message);
                                    }
                                })
                                .Error(ex =>
                                {
                                    dialog?.Dismiss();
                                    var message = Logger.HandleExceptionAndGetErrorMsg(ex);
                                    DialogHelper.ShowErrorAlert(this, message);
                                });
                        }
                        catch (Exception ex)
                        {
                            dialog?.Dismiss();
                            Logger.LogException(ex, customParams: null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Saves the user name and id in preferences, sets the crash-reporting user id, sets up
        /// CurrentUser from the returned meta, and stores the organization id. It then starts the
        /// login analytics through the location helper.
        /// </summary>
        private void SaveData(AccountRegisterationResponse AccountRegisterationResponse)
        {
            try
            {
                Zaldazo.Droid.Core.AppPreferencesHelper.Put("UserName", AccountRegisterationResponse.Result.UserName);
                Zaldazo.Droid.Core.AppPreferencesHelper.Put("UserId", AccountRegisterationResponse.Result.UserId);

                Microsoft.AppCenter.AppCenter.SetUserId(AccountRegisterationResponse.Result.UserId);
                // When the reply has no meta, the meta already on CurrentUser is used; the
                // analytics calls below apply the same fallback.
                CurrentUser.Init(meta: AccountRegisterationResponse.Result.Meta ?? CurrentUser.Meta);
                AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);
                // A single action sends the login analytics and the attribution login event. The
                // event's own try/catch keeps a failure there from escaping the callback.
                Action launchAnalyticsActions = () =>
                {
                    Zaldazo.Droid.Core.Analytics.LoginUser(AccountRegisterationResponse.Result.UserId, AccountRegisterationResponse.Result.Meta ?? CurrentUser.Meta);
                    Zaldazo.Droid.Core.Analytics.LoginUserPeopleAddOn(AccountRegisterationResponse.Result.UserId, AccountRegisterationResponse.Result.Meta ?? CurrentUser.Meta);
                    try

                    {
                        Com.Appsflyer.AppsFlyerLib.Instance.LogEvent(
                           this,
                           "af_login",
                           new Dictionary<String, Java.Lang.Object> {
                                        { "af_content_type" , ( Java.Lang.Object)false},
                                        { "af_customer_user_id" , (Java.Lang.Object)CurrentUser.UserId },
                           });
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, customParams: null);
                    }
                };

                // The same action is passed in four of the callback positions, so the login
                // analytics run whichever of those outcomes the helper reports.
                Zaldazo.Droid.Core.GeoLocationHelper.GetUserLocation(this, launchAnalyticsActions, launchAnalyticsActions,
                        null,
                        null,
                        launchAnalyticsActions,
                        launchAnalyticsActions);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Opens the success screen with the password. A reset passes the flag and the updated
        /// reset request as JSON; a sign-up passes the registration reply as JSON.
        /// </summary>
        public void CompleteSignupProcess()
        {
            try
            {
                Intent accountCreatedSuccessfullyIntent = new Intent(this, typeof(AccountCreatedSuccessfullyActivity));
                accountCreatedSuccessfullyIntent.PutExtra("UserPassword", Password);
                if (fromResetPassword)
                {
                    accountCreatedSuccessfullyIntent.PutExtra("fromResetPassword", fromResetPassword);
                    accountCreatedSuccessfullyIntent.PutExtra("resetPasswordRequest", JsonSerializer.SerializeToString<ResetPasswordRequest>(resetPasswordRequest));
                }
                else
                {
                    accountCreatedSuccessfullyIntent.PutExtra("AccountRegisterationResponse", JsonSerializer.SerializeToString<AccountRegisterationResponse>(accountRegisterationResponse));
                }
                // NewTask together with ClearTask removes the current task's activities, so Back
                // from the success screen cannot return to this form.
                accountCreatedSuccessfullyIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                StartActivity(accountCreatedSuccessfullyIntent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Trims the field into Password and shows a red message under it when the result is empty
        /// or fails ValidationHelper.IsValidPassword. It returns false on either failure, and also
        /// when anything throws.
        /// </summary>
        private bool ValidatePassword()
        {
            try
            {
                // In sign-up, resetPasswordRequest is null, so the comparison is false and the
                // event logs "Mobile Number".
                Analytics.Track("Requested Password Validation", new Dictionary<string, object> {
                    { "Credentials Type", resetPasswordRequest?.VerificationMethod == VerificationMethod.Email? "Email" : "Mobile Number"},
                });

                var info = DialogHelper.CreateAlert(this, message: Globalization.LocalizedString(Resource.String.Error));
                bool res = true;
                // Example: "  abc  " becomes "abc". A field of only spaces becomes "" and shows
                // the PasswordReqVal message.
                Password = etPassword.Text.Trim();
                if (Password.IsNullOrEmpty())
                {
                    tvpasswordvalidationmessage.Visibility = ViewStates.Visible;
                    tvpasswordvalidationmessage.SetTextColor(Android.Graphics.Color.Red);
                    tvpasswordvalidationmessage.Text = Globalization.LocalizedString("PasswordReqVal");
                    res = false;
                }
                else if (!ValidationHelper.IsValidPassword(Password))
                {
                    tvpasswordvalidationmessage.Visibility = ViewStates.Visible;
                    tvpasswordvalidationmessage.SetTextColor(Android.Graphics.Color.Red);
                    tvpasswordvalidationmessage.Text = Globalization.LocalizedString("PasswordRegExValGlobal");
                    res = false;
                }
                return res;
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
                return false;
            }//End catch
        }

        /// <summary>
        /// Trims the email and shows an error alert when ValidationHelper.checkIsEmailAddress
        /// rejects it. Otherwise it goes on to the server step.
        /// </summary>
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                var info = DialogHelper.CreateAlert(this, Globalization.LocalizedString("Error"));
                UserEmail = etEmailAddress.Text.Trim();

                if (!ValidationHelper.checkIsEmailAddress(UserEmail))
                {
                    info.SetMessage(Globalization.LocalizedString("EmailRegExVal"));
                    info.Show();
                    return;
                }
                ContinueWithEmailRegistration();
                  
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Hides the keyboard, shows the progress dialog, and sends the registration request as
        /// step Second with the entered email. Only a verified reply moves the switcher to the
        /// password page.
        /// </summary>
        private void ContinueWithEmailRegistration()
        {
            UIHelpers.HideSoftKeyboard(this);
            var dialog = ProgressHud.Show(this, message: Globalization.LocalizedString(Resource.String.WaitMsg));
            try
            {
                Analytics.Track("Email Validation Requested", null);
                accountRegisterationRequest.Step = RegisterRequestStep.Second;
                accountRegisterationRequest.Email = UserEmail;
                BLL.NewSignupRegistration(accountRegisterationRequest)
                    .Success<AccountRegisterationResponse>(result =>
                    {
                        try
                        {
                            dialog?.Dismiss();
                            // When verified, the progress bar and the page switch on the UI
                            // thread, as in the reset path of OnCreate. When not verified, the
                            // server message appears in red under the email field.
                            if (result.IsVerified)
                            {
                                this.RunOnUiThread(() => {
                                    progressBar.Progress = 4;
                                    emailViewSwitcher.ShowNext();

                                  Analytics.Track("Viewed Enter Password Creation Screen", new Dictionary<string, object> {
                                    { "Entered Mobile Number",accountRegisterationRequest?.MobileNumber }
                                  });
                                });
                            }
                            else
                            {
                                this.RunOnUiThread(() => {
                                    dialog?.Dismiss();
                                    tvvalidationmessage.Visibility = ViewStates.Visible;
                                    tvvalidationmessage.SetTextColor(Android.Graphics.Color.Red);
                                    tvvalidationmessage.Text = result.ErrorMsg;
                                });
                            }
                        }
                        catch (Exception)
                        {
                            dialog?.Dismiss();
                            tvvalidationmessage.Visibility = ViewStates.Visible;
                            tvvalidationmessage.SetTextColor(Android.Graphics.Color.Red);
                            tvvalidationmessage.Text = result.ErrorMsg;
                        }
                    })
                    .Error(ex =>
                    {
                        dialog?.Dismiss();
                        var message = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, message);
                    });
            }
            catch (Exception ex)
            {
                dialog?.Dismiss();
                Logger.LogException(ex, customParams: null);
            }
        }

        /// <summary>
        /// Sends the toolbar's home arrow to OnBackPressed. It returns true for every item, so no
        /// item passes on to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            return true;
        }

        /// <summary>
        /// In a reset it finishes the activity. In sign-up, Back on the password page returns to
        /// the email page and sets the progress bar back to 3; on the email page, Back leaves the
        /// screen. Every branch then clears both fields and hides the keyboard, so the email must
        /// be typed again after returning to the email page.
        /// </summary>
        public override void OnBackPressed()
        {
            IsBackPressedFromEmail = true;
            if (fromResetPassword)
                Finish();
            else
            {
                if (emailViewSwitcher.CurrentView.Id == PasswordValidationStepTwoContainer.Id)
                {
                    emailViewSwitcher.ShowPrevious();
                    progressBar.SetProgress(3, true);
                }
                else
                {
                    base.OnBackPressed();
                    IsBackPressedFromEmail = true;

                }
            }
            etEmailAddress.Text = string.Empty;
            etPassword.Text = string.Empty;
            UIHelpers.HideSoftKeyboard(this);
        }

        /// <summary>
        /// The layout listener is removed while paused and added again in OnResume, so keyboard
        /// adjustments happen only while the screen is in the foreground.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            this.addresssetupcrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            UnRegisterEvents();
            this.addresssetupcrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }

        /// <summary>
        /// The observer is checked with IsAlive before use, because a ViewTreeObserver that is no
        /// longer alive cannot take listeners.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            var observer = this.addresssetupcrollview.ViewTreeObserver;
            if (observer.IsAlive) observer.AddOnGlobalLayoutListener(this);
        }

        /// <summary>
        /// Saves the visible page index, both fields' text, the reset flag, the two raw request
        /// strings serialized as JSON, and the static back-press flag.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            try
            {
                viewIndex = emailViewSwitcher.DisplayedChild;
                outState.PutInt("VisibleContainer", viewIndex);
                outState.PutString("UserEmail", etEmailAddress.Text);
                outState.PutBoolean("fromResetPassword", fromResetPassword);
                outState.PutString("resetRequest", JsonSerializer.SerializeToString<string>(resetRequest));
                outState.PutString("accountRegisterationReq", JsonSerializer.SerializeToString<string>(accountRegisterationReq));
                outState.PutBoolean("IsBackPressedFromEmail", IsBackPressedFromEmail);
                outState.PutString("Password", etPassword.Text);
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
            }
        }
        int viewIndex;
        /// <summary>
        /// Restores the saved page and field text, and brings back Password and UserEmail so their
        /// fields are refilled after recreation.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            try
            {
                viewIndex = savedInstanceState.GetInt("VisibleContainer");
                emailViewSwitcher.DisplayedChild = viewIndex;
                UserEmail = savedInstanceState.GetString("UserEmail");
                Password = savedInstanceState.GetString("Password");
                fromResetPassword = savedInstanceState.GetBoolean("fromResetPassword");
                resetRequest = savedInstanceState.GetString("resetRequest");
                accountRegisterationReq = savedInstanceState.GetString("accountRegisterationReq");
                IsBackPressedFromEmail = savedInstanceState.GetBoolean("IsBackPressedFromEmail");
                etEmailAddress.Text = UserEmail;
                etPassword.Text = Password;
            }
            catch (Exception e)
            {
                Logger.LogException(e, customParams: null);
            }
        }

        /// <summary>
        /// Hides the keyboard on touch. It returns false so the touch still reaches the view's
        /// normal handling.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            UIHelpers.HideSoftKeyboard(this);
            return false;
        }

        /// <summary>
        /// Measures the keyboard as the screen height minus the bottom of the visible window frame.
        /// When the keyboard is up, the current page's container is pulled upward on shorter or
        /// wider screens and its button is lifted by the keyboard height. When the keyboard is
        /// down, both margins are reset to zero.
        /// </summary>
        public void OnGlobalLayout()
        {
            try
            {
                Rect r = new Rect();
                addresssetup_mainlayout.GetWindowVisibleDisplayFrame(r);
                int screenHeight = Resources.DisplayMetrics.HeightPixels;
                // Example: a height of 2000 and a visible bottom of 1200 give 800. That is above
                // 2000 × 0.15 = 300, so the keyboard counts as visible.
                int keypadHeight = screenHeight - r.Bottom;

                // A negative difference is clamped to zero, which counts as keyboard hidden.
                keypadHeight = keypadHeight < 0 ? 0 : keypadHeight;
                isKeyboardVisible = keypadHeight > screenHeight * 0.15;
                var curentContainer = emailViewSwitcher?.CurrentView;
                var displayMetrics = Resources.DisplayMetrics;
                float heightPixels = displayMetrics.HeightPixels;
                // Height over width as a float. Example: 1920 / 1080 ≈ 1.7778, which Math.Round
                // gives as 1.78 and so passes the ≤ 1.78 test; 2340 / 1080 ≈ 2.17 does not.
                var aspectRatio = heightPixels / displayMetrics.WidthPixels ;

                if (curentContainer?.Id == emailValidationStepOneContainer?.Id)
                {
                    RunOnUiThread(() => {
                        if (isKeyboardVisible == true)
                        {
                            // Post defers the margin change until the current layout pass ends, so
                            // tvEmail.Top holds its laid-out value.
                            this.addresssetuplayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio,2) <= 1.78 || heightPixels<=1600)
                                {
                                    var rlpicturedata1 = (RelativeLayout.LayoutParams)StepOneEmailContainer.LayoutParameters;
                                    // The top margin becomes -(tvEmail.Top - 40). Example: with
                                    // tvEmail.Top at 300, the margin is -260 and the email block
                                    // moves up by 260 pixels.
                                    rlpicturedata1.SetMargins(0, 0 - (tvEmail.Top - 40), 0, 0);
                                }
                                RelativeLayout.LayoutParams btnContinueparams = (RelativeLayout.LayoutParams)btnContinueLayout.LayoutParameters;
                                // A bottom margin equal to the keyboard height places the Continue
                                // button just above the keyboard; reassigning LayoutParameters
                                // makes the layout apply it.
                                btnContinueparams.SetMargins(0, 0, 0, keypadHeight);
                                btnContinueLayout.LayoutParameters = btnContinueparams;
                            });
                        }
                        else
                        {
                            this.addresssetuplayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    var rlpicturedata1 = (RelativeLayout.LayoutParams)StepOneEmailContainer.LayoutParameters;
                                    rlpicturedata1.SetMargins(0, 0, 0, 0);
                                }
                                RelativeLayout.LayoutParams btnContinueparams = (RelativeLayout.LayoutParams)btnContinueLayout.LayoutParameters;
                                btnContinueparams.SetMargins(0, 0, 0, 0);
                                btnContinueLayout.LayoutParameters = btnContinueparams;
                            });
                        }
                    });
                }
                else if (curentContainer?.Id == PasswordValidationStepTwoContainer?.Id)
                {
                    RunOnUiThread(() => {          
                        if (isKeyboardVisible == true)
                        {
                            this.addresssetuplayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600 )
                                {
                                    var rlpicturedata1 = (RelativeLayout.LayoutParams)StepTwoPassContainer.LayoutParameters;
                                    // Example: with tvPassword.Top at 300, the top margin is -260,
                                    // the same offset as on the email page.
                                    rlpicturedata1.SetMargins(0, 0 - (tvPassword.Top - 40), 0, 0);
                                }
                                RelativeLayout.LayoutParams btnCompleteparams = (RelativeLayout.LayoutParams)btnCompleteLayout.LayoutParameters;
                                btnCompleteparams.SetMargins(0, 0, 0, keypadHeight);
                                btnCompleteLayout.LayoutParameters = btnCompleteparams;
                            });
                        }
                        else
                        {
                            this.addresssetuplayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    var rlpicturedata1 = (RelativeLayout.LayoutParams)StepTwoPassContainer.LayoutParameters;
                                    rlpicturedata1.SetMargins(0, 0, 0, 0);
                                }
                                RelativeLayout.LayoutParams btnCompleteparams = (RelativeLayout.LayoutParams)btnCompleteLayout.LayoutParameters;
                                // With the keyboard hidden, the Complete button's bottom margin
                                // returns to zero so it sits at its layout position again.
                                btnCompleteparams.SetMargins(0, 0, 0, 0);
                                btnCompleteLayout.LayoutParameters = btnCompleteparams;
                            });
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, customParams: null);
            }
        }
    }
}
