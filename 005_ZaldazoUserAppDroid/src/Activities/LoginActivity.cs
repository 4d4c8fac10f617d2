/*
 * Drives a sign-in screen with two modes chosen from the launching intent: username-and-password,
 * or password-only for a mobile number passed in by the caller. In mobile mode the username field
 * is hidden and a tappable Change link returns to the previous screen. OnCreate binds views,
 * prefills stored credentials, then detaches and reattaches text, click and focus handlers whose
 * set depends on the mode, so the sign-in button is enabled only while the relevant fields are
 * non-empty. The sign-in button hides the keyboard and calls one of two BLL login methods; on
 * success both paths store the user in preferences, initialise CurrentUser, fire analytics after a
 * location lookup, and then either refresh user meta or replace the task with the home screen. A
 * global-layout listener, added in OnResume and removed in OnPause and OnDestroy, measures the
 * keyboard and scrolls the form and moves the button row so both stay visible.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Text;
using Android.Views.InputMethods;
using Android.Views.Animations;
using Zaldazo.Droid.Core;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content.Res;
using Android.Text.Style;
using Android.Text.Method;
using AndroidX.Core.Content;
using AndroidX.AppCompat.App;
using Java.Lang;
using ServiceStack;

namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// Locks the screen to portrait, and AdjustResize shrinks the window when the keyboard opens,
    /// which is what lets OnGlobalLayout infer the keyboard height from the visible display frame.
    /// </summary>
    [Android.App.Activity(Theme = "@style/NewTutorialTheme", Label = "", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,WindowSoftInputMode = SoftInput.AdjustResize)]
    public class LoginActivity : Zaldazo.Droid.Core.BaseActivity, ViewTreeObserver.IOnGlobalLayoutListener, View.IOnTouchListener
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private EditText etEmailAddress;
        private EditText etPassword;
        private ImageButton imgviewpassword;
        private Button btnSignin;
        private TextView tvwelcomeBack;
        private TextView tvResetPassword;
        private TextView tvEmailorUsername;
        private TextView tvMobileNoChange;
        private TextView tvDonthaveaccount;
        private TextView tvPassword;
        /// <summary>
        /// Read once from the intent in OnCreate; true selects the password-only mobile-number
        /// mode, decides which handler set RegisterEvents and UnRegisterEvents attach and detach,
        /// and picks the login call in ContinueWithLogin.
        /// </summary>
        private bool IsMobileNumberExisted;
        /// <summary>
        /// Only set when IsMobileNumberExisted is true; it is sent with the password in
        /// ContinueLoginWithPassword and shown in the change link.
        /// </summary>
        private string MobileNumber;

        /// <summary>
        /// Captured from the fields at submit time by ContinueLoginWithUsernameandPassword;
        /// UserName is later checked for email form to label the analytics event.
        /// </summary>
        private string UserName;
        private string UserPassword;

        private LinearLayout mainpasswordLayout;
        private LinearLayout btnLayout;
        private LinearLayout rootLayout;
        private LinearLayout info_layout;
        /// <summary>
        /// Recomputed on every layout pass in OnGlobalLayout; true when the hidden part of the
        /// screen exceeds 15% of its height.
        /// </summary>
        private bool isKeyboardVisible;
        private ScrollView mainscrollview;
        /// <summary>
        /// Clickable span placed over the Change word; it is created in OnCreate before
        /// UnRegisterEvents runs, because that method detaches from its OnClickAction first.
        /// </summary>
        ClickableURLSpan changemobilenumber;
        private ImageView imgCuraicon;

        /// <summary>
        /// Set to true when the user taps the change-number link; being static, it outlives this
        /// activity instance after OnBackPressed finishes it, and nothing in this class resets it.
        /// </summary>
        public static bool IsMobileChangeFromLogin;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Title and fullscreen requests come before base.OnCreate and SetContentView because
            // Android rejects window features once content has been added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LoginActivityLayout);
            // Assigned to inherited fields; StartHomeTabBarActivity builds its intent from
            // HomeTabBarActivityClass.
            HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));
            ProductTourActivityClass = Java.Lang.Class.FromType(typeof(ProductOnboardingCarouselActivity));
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar> (Resource.Id.mainActionBarToolbar);
            etEmailAddress = FindViewById<EditText> (Resource.Id.etUsername);
            etPassword = FindViewById<EditText> (Resource.Id.etPassword);
            imgviewpassword = FindViewById<ImageButton>(Resource.Id.imgViewPassword);
            btnSignin = FindViewById<Button> (Resource.Id.btnLogin);
            tvwelcomeBack = FindViewById<TextView> (Resource.Id.tvWelcomeBack);
            tvResetPassword = FindViewById<TextView>(Resource.Id.tvResetPassword);
            tvEmailorUsername = FindViewById<TextView>(Resource.Id.tvUsername);


            tvMobileNoChange = FindViewById<TextView>(Resource.Id.tvMobileNoChange);
            tvDonthaveaccount = FindViewById<TextView>(Resource.Id.tvDonthaveaccount);
            mainpasswordLayout = FindViewById<LinearLayout>(Resource.Id.password_layout);

            btnLayout = FindViewById<LinearLayout>(Resource.Id.btn_layout);

            mainscrollview = FindViewById<ScrollView>(Resource.Id.mainscrollview);

            rootLayout = FindViewById<LinearLayout>(Resource.Id.root_layout);


            info_layout = FindViewById<LinearLayout>(Resource.Id.info_layout);

            // The logo lives inside the toolbar layout, so it is looked up on the toolbar rather
            // than on the activity.
            imgCuraicon = toolbar.FindViewById<ImageView>(Resource.Id.ivlogo);

            tvPassword = FindViewById<TextView>(Resource.Id.tvPassword);

            SetSupportActionBar(toolbar);
            // When the caller passes HideBackButton the Up arrow is hidden; otherwise the action
            // bar is used directly and given a custom back icon, whose tap OnOptionsItemSelected
            // handles.
            if (Intent.GetBooleanExtra("HideBackButton", false))
            {
                SupportActionBar?.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar?.SetDisplayShowHomeEnabled(false);
            }
            else {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.backbutton_icon_green_24dp);
            }
            // Chooses the Arabic or the default logo from the global language flag.
            if (Zaldazo.Droid.Core.Globalization.isArabic)
            {
                imgCuraicon.SetImageResource(Resource.Mipmap.curaicon_ar);
            }
            else
            {
                imgCuraicon.SetImageResource(Resource.Mipmap.curaicon);
            }
            FontHelper.ApplyGradientTextColor(tvwelcomeBack);
            // Span with an empty URL; its tap is routed through OnClickAction, which
            // SetupMobileChangeText wires up.
            changemobilenumber = new Zaldazo.Droid.Core.ClickableURLSpan(string.Empty, 0, true);
            // Its result is overwritten straight away by GetStoredCredentials, which reapplies the
            // button state from both fields; for example a stored username with no stored password
            // leaves the button disabled.
            SetupEmailButtonBackgroundColor();
            GetStoredCredentials();
            // Runs before the mode flag is read, so it detaches the username-mode text handlers;
            // the prefilled text set just above reached no handler because none were attached yet.
            UnRegisterEvents();
            IsMobileNumberExisted = Intent.GetBooleanExtra("IsMobileNumberExisted",false);
            // Mobile mode hides the username label and field, shows the number with its change
            // link and switches the button text to the localized SignIn string.
            if (IsMobileNumberExisted)
            {
                MobileNumber = Intent.GetStringExtra("MobileNumber");
                tvEmailorUsername.Visibility = ViewStates.Gone;
                etEmailAddress.Visibility = ViewStates.Gone;
                tvMobileNoChange.Visibility = ViewStates.Visible;
                btnSignin.Text = Globalization.LocalizedString("SignIn");
                SetupMobileChangeText();
            }
            // Attached only after the mode is known, so the matching text handlers are chosen.
            RegisterEvents();
            UIHelpers.DismissKeyboardonTouch(this, info_layout);

            Zaldazo.Droid.Core.Analytics.Track("Viewed Login");
        }
        /// <summary>
        /// Prefills both fields from preferences and recomputes the button state; both login paths
        /// write an empty string under UserPassword, so after a sign-in through this screen only
        /// the username is restored.
        /// </summary>
        void GetStoredCredentials()
        {
            try
            {
                var username = AppPreferencesHelper.Get("UserName");
                var password = AppPreferencesHelper.Get("UserPassword");
                etEmailAddress.Text = username;
                etPassword.Text = password;
                SetupButtonBackgroundColor();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the mobile verification screen and finishes this one, so back from there does not
        /// return to login; SingleTop reuses that activity if it is already on top.
        /// </summary>
        void TvDonthaveaccount_Click(object sender, EventArgs e)
        {
            try
            {
                Intent signupPageActivity = new Intent(this, typeof(UserMobileVerificationActivity));
                signupPageActivity.AddFlags(ActivityFlags.SingleTop);//Flag used
                StartActivity(signupPageActivity);
                Finish();

            }
            catch (System.Exception ex )
            {
                Logger.LogException(ex);
            }

        }
        /// <summary>
        /// In mobile mode the password handler enables the button from the password alone and the
        /// username handler from the hidden username field; in username mode both fields share one
        /// handler that needs both to be non-empty.
        /// </summary>
        void RegisterEvents()
        {
            try
            {
                imgviewpassword.Click += Imgviewpassword_Click;
                btnSignin.Click += BtnSignin_Click;
               etPassword.FocusChange += etPasswordText_Focused;
                tvDonthaveaccount.Click += TvDonthaveaccount_Click;
                if (IsMobileNumberExisted)
                {
                    etPassword.AfterTextChanged += etPasswordText_Changed;
                    etEmailAddress.AfterTextChanged += etEmailText_Changed;
                }
                else
                {
                    etEmailAddress.AfterTextChanged += etText_Changed;
                    etPassword.AfterTextChanged += etText_Changed;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Mirrors RegisterEvents and branches on the same flag, so it detaches the handlers of
        /// whichever mode the flag names at call time. An exception, such as from a null span, is
        /// logged and skips the remaining detaches.
        /// </summary>
        void UnRegisterEvents()
        {
            try
            {
                changemobilenumber.OnClickAction -= Changemobilenumber_OnClickAction;
                imgviewpassword.Click -= Imgviewpassword_Click;
                btnSignin.Click -= BtnSignin_Click;
                etPassword.FocusChange -= etPasswordText_Focused;
                tvDonthaveaccount.Click -= TvDonthaveaccount_Click;
                if (IsMobileNumberExisted)
                {
                    etPassword.AfterTextChanged -= etPasswordText_Changed;
                    etEmailAddress.AfterTextChanged -= etEmailText_Changed;
                }
                else
                {
                    etEmailAddress.AfterTextChanged -= etText_Changed;
                    etPassword.AfterTextChanged -= etText_Changed;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Adds the keyboard layout listener only while the observer is alive, since a dead
        /// ViewTreeObserver throws on use.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            var obs = mainscrollview.ViewTreeObserver;
            if (obs.IsAlive)
            {
                obs.AddOnGlobalLayoutListener(this);
            }
        }
        /// <summary>
        /// Paired with OnResume so the listener is not attached twice when the activity resumes
        /// again.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            this.mainscrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Detaches the handlers and removes the layout listener once more after the removal
            // already done in OnPause.
            UnRegisterEvents();
            this.mainscrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }




        /// <summary>
        /// Used in username mode for both fields; posts the recheck to the UI thread and logs any
        /// failure.
        /// </summary>
        void etText_Changed(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    SetupButtonBackgroundColor();
                });
;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Mobile mode only, attached to the hidden username field.
        /// </summary>
        void etEmailText_Changed(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    SetupEmailButtonBackgroundColor();
                });
;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Mobile mode: the button follows the password field alone, so typing one character
        /// enables it.
        /// </summary>
        void etPasswordText_Changed(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    SetupPasswordButtonBackgroundColor();
                });
;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Enables the button with the active background only when both fields are non-empty; for
        /// example username a with an empty password gives the disabled drawable and Enabled false.
        /// </summary>
        void SetupButtonBackgroundColor()
        {
            try
            {
                if (string.IsNullOrEmpty(etEmailAddress.Text) || string.IsNullOrEmpty(etPassword.Text))
                {
                    this.btnSignin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_disable_state));
                    this.btnSignin.Enabled = false;
                }
                else
                {
                    this.btnSignin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_pressed_state));
                    this.btnSignin.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        /// <summary>
        /// Same rule applied to the username field alone; the password is ignored.
        /// </summary>
        void SetupEmailButtonBackgroundColor()
        {
            try
            {
                if (string.IsNullOrEmpty(etEmailAddress.Text))
                {
                    this.btnSignin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_disable_state));
                    this.btnSignin.Enabled = false;
                }
                else
                {
                    this.btnSignin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_pressed_state));
                    this.btnSignin.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Same rule applied to the password field alone, used in mobile mode where the username is
        /// hidden.
        /// </summary>
        void SetupPasswordButtonBackgroundColor()
        {
            try
            {
                if (string.IsNullOrEmpty(etPassword.Text))
                {
                    this.btnSignin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_disable_state));
                    this.btnSignin.Enabled = false;
                }
                else
                {
                    this.btnSignin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_pressed_state));
                    this.btnSignin.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        /// <summary>
        /// Swaps the password container's background between a focused outline and the plain
        /// bottom-line drawable as focus enters and leaves the password field.
        /// </summary>
        void etPasswordText_Focused(object sender, View.FocusChangeEventArgs e)
        {
            try
            {
                if (e.HasFocus)
                {
                    this.mainpasswordLayout.Background = ContextCompat.GetDrawable(this, Resource.Drawable.custom_edittext_focused);
                }
                else
                {
                    this.mainpasswordLayout.Background = ContextCompat.GetDrawable(this, Resource.Drawable.basic_bottomline_selector);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        public void SetupMobileChangeText()
        {
            try
            {
                // Does nothing when MobileNumber is null or empty, leaving the label with its
                // layout text.
                if (!string.IsNullOrEmpty(MobileNumber))
                {
                    // Builds the number followed by the localized Change word and locates that
                    // word inside it; for example 12345 Change puts the span from 6 to 12.
                    string mobilenumberchangetext = MobileNumber + " " + Zaldazo.Droid.Core.Globalization.LocalizedString("Change");
                    string mobilenumberchangestring = Zaldazo.Droid.Core.Globalization.LocalizedString("Change");
                    SpannableString mobileabsencetext = new SpannableString(mobilenumberchangetext);
                    // Detaching before attaching leaves a single click handler on the shared span
                    // even if this method runs more than once.
                    changemobilenumber.OnClickAction -= Changemobilenumber_OnClickAction;
                    changemobilenumber.OnClickAction += Changemobilenumber_OnClickAction;
                    Color teal = Color.ParseColor("#05879B");
                    // IndexOf takes the first occurrence, so the span lands on the word after the
                    // number as long as the number text does not itself contain that word.
                    int start = mobilenumberchangetext.IndexOf(mobilenumberchangestring);
                    // ExclusiveExclusive keeps the clickable and teal colour spans from spreading
                    // to text inserted at either edge.
                    mobileabsencetext.SetSpan(changemobilenumber, start, start + mobilenumberchangestring.Length, SpanTypes.ExclusiveExclusive);
                    mobileabsencetext.SetSpan(new ForegroundColorSpan(teal), start, start + mobilenumberchangestring.Length, SpanTypes.ExclusiveExclusive);
                    tvMobileNoChange.SetText(mobileabsencetext, TextView.BufferType.Spannable);
                    // LinkMovementMethod is what makes Android deliver taps to clickable spans in
                    // a TextView; without it the Change word would not respond.
                    tvMobileNoChange.MovementMethod = new Android.Text.Method.LinkMovementMethod();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

       
        /// <summary>
        /// Marks the change as coming from login, then goes back through OnBackPressed, which
        /// finishes this activity.
        /// </summary>
        private void Changemobilenumber_OnClickAction()
        {
            try
            {
                IsMobileChangeFromLogin = true;
                this.OnBackPressed();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }
     

        /// <summary>
        /// Any exception that escapes the login flow is logged here rather than shown to the user.
        /// </summary>
        void BtnSignin_Click(object sender, EventArgs e)
        {
            try
            {
                ContinueWithLogin();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Toggles masking by comparing with the shared PasswordTransformationMethod instance:
        /// masked text becomes visible with the hide icon, and anything else becomes masked with
        /// the show icon.
        /// </summary>
        void Imgviewpassword_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (etPassword.TransformationMethod.Equals(PasswordTransformationMethod.Instance))
                {
                    imgviewpassword.SetImageResource(Resource.Drawable.password_hide);
                    etPassword.TransformationMethod = HideReturnsTransformationMethod.Instance;

                }
                else
                {
                    imgviewpassword.SetImageResource(Resource.Drawable.password_show);
                    etPassword.TransformationMethod = PasswordTransformationMethod.Instance;

                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hides the keyboard first, then the mode flag picks either the password-only call with
        /// MobileNumber or the username-and-password call.
        /// </summary>
        void ContinueWithLogin()
        {
            try
            {
                UIHelpers.HideSoftKeyboard(this);
                if (IsMobileNumberExisted)
                {
                    ContinueLoginWithPassword();
                    return;
                }
                ContinueLoginWithUsernameandPassword();
            }
            catch (System.Exception ex )
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// An empty username is reported before an empty password, and each stops before any
        /// network call; the button state normally keeps either from happening.
        /// </summary>
        void ContinueLoginWithUsernameandPassword()
        {
            UserName = etEmailAddress.Text;
            UserPassword = etPassword.Text;
            if (UserName.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("UserNameRequired"));
                return;
            }

            if (UserPassword.IsNullOrEmpty())
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("PasswordRequired"));
                return;
            }

            // The progress dialog is dismissed on every exit: empty UserId, success, the error
            // callback, and a synchronous exception.
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.SigningIn), true, false);
            try
            {
               
                // On success q carries UserId, UserName and Meta; an empty UserId is treated as a
                // failed login.
                BLL.LoginWithUserNameAndPassword(UserName, UserPassword).Success(async q =>
                {
                    if (string.IsNullOrEmpty(q.UserId))
                    {
                        dialog?.Dismiss();
                        DialogHelper.ShowAlert(this, "Failed!");
                        return;
                    }
                    try
                    {
                        // Stores the returned username, blanks the stored password and records the
                        // id; a failure here is logged and the flow still continues to tracking
                        // and navigation.
                        AppPreferencesHelper.Put("UserName", q.UserName);
                        AppPreferencesHelper.Put("UserPassword", string.Empty);
                        AppPreferencesHelper.Put("UserId", q.UserId);
                        Microsoft.AppCenter.AppCenter.SetUserId(q.UserId);

                        // Falls back to the already loaded meta when the response has none;
                        // OrganizationId is then read from CurrentUser after Init.
                        CurrentUser.Init(q.Meta ?? CurrentUser.Meta);
                        
                        AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                    // Analytics are deferred until the location lookup reports back; the
                    // credential label is Email when UserName passes the email check, otherwise
                    // User Name.
                    Action editAndTrackAction = () =>
                    {
                        Analytics.LoginUser(q.UserId, q.Meta ?? CurrentUser.Meta);
                        Analytics.LoginUserPeopleAddOn(q.UserId, q.Meta ?? CurrentUser.Meta);
                        string loginCeredentialType = (ValidationHelper.checkIsEmailAddress(UserName)) ? "Email" : "User Name";
                        Analytics.Track("Logged In", new Dictionary<string, object> { { "Login Credentials", loginCeredentialType } });
                        try
                        {
                            // af_content_type is true here and false in ContinueLoginWithPassword.
                            Com.Appsflyer.AppsFlyerLib.Instance.LogEvent(
                            this,
                            "af_login",
                            new Dictionary<string, Java.Lang.Object>() {
                                        { "af_content_type", true},
                                        { "af_customer_user_id", CurrentUser.UserId }
                            });
                        }
                        catch (System.Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    };
                    // The same action is passed in four callback slots, so tracking runs from
                    // whichever of them the helper invokes; the two null slots get no callback.
                    GeoLocationHelper.GetUserLocation(this, editAndTrackAction, editAndTrackAction, null, null, editAndTrackAction, editAndTrackAction);
                    // Without meta in the response the base-class refresh takes over; otherwise
                    // the home screen replaces this task at once.
                    if (q.Meta == null)
                    {
                        TriggerRefreshUserMeta();
                    }
                    else
                    {
                        StartHomeTabBarActivity();
                    }
                    dialog?.Dismiss();
                }, true).Error(ex =>
                {
                    // The error path dismisses the dialog and shows the message derived from the
                    // exception.
                    dialog?.Dismiss();
                    DialogHelper.ShowErrorAlert(this, "", Logger.HandleExceptionAndGetErrorMsg(ex));





                    return;
                });
            }
            catch (System.Exception ex)
            {
                dialog?.Dismiss();
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Mobile-mode login: sends MobileNumber with the password and does no empty-field check of
        /// its own, leaning on the button being disabled while the password is empty.
        /// </summary>
        private void ContinueLoginWithPassword()
        {
            ProgressDialog dialog;
            try
            {
                
                // Shown before the password is read; the inner catch dismisses it if the login
                // call throws synchronously.
                dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.SigningIn), true, false);
                string password = etPassword.Text;
                try
                {
                    BLL.LoginWithPassword(MobileNumber, password).Success(q =>
                    {
                        // Tracked before UserId is checked, so it also records responses whose id
                        // comes back empty.
                        Analytics.Track("Logged In", new Dictionary<string, object> { { "Login Credentials", "Mobile Number" } });
                        if (string.IsNullOrEmpty(q.UserId))
                        {
                            dialog?.Dismiss();
                            DialogHelper.ShowAlert(this, "Failed!");
                            return;
                        }
                        // Unlike the username flow, these writes and Init have no try of their
                        // own, so an exception here skips tracking, navigation and the dismissal
                        // below.
                        AppPreferencesHelper.Put("UserName", q.UserName);
                        AppPreferencesHelper.Put("UserPassword", string.Empty);
                        AppPreferencesHelper.Put("UserId", q.UserId);
                        Microsoft.AppCenter.AppCenter.SetUserId(q.UserId);

                        CurrentUser.Init(q.Meta ?? CurrentUser.Meta);
                        
                        AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);
                        Action editAndTrackAction = () =>
                        {
                            Analytics.LoginUser(q.UserId, q.Meta ?? CurrentUser.Meta);
                            Analytics.LoginUserPeopleAddOn(q.UserId, q.Meta ?? CurrentUser.Meta);
                            try
                            {
                                Com.Appsflyer.AppsFlyerLib.Instance.LogEvent(
                                this,
                                "af_login",
                                new Dictionary<string, Java.Lang.Object>() {
                                        { "af_content_type", false},
                                        { "af_customer_user_id", CurrentUser.UserId }
                                });
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                            
                        };
                        // Same four-slot callback pattern as the username flow.
                        GeoLocationHelper.GetUserLocation(this, editAndTrackAction, editAndTrackAction, null, null, editAndTrackAction, editAndTrackAction);
                        if (q.Meta == null)
                        {
                            TriggerRefreshUserMeta();
                        }
                        else
                        {
                            StartHomeTabBarActivity();
                        }
                        dialog?.Dismiss();
                    }, true).Error(ex =>
                    {
                        dialog?.Dismiss();
                        DialogHelper.ShowErrorAlert(this, "", Logger.HandleExceptionAndGetErrorMsg(ex));




                        
                        return;
                    });
                }
            
                catch (System.Exception ex)
                {
                    dialog?.Dismiss();
                    Logger.LogException(ex);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }


        }

        /// <summary>
        /// Export exposes the method to Java under this name so it can be bound by name, such as
        /// from an onClick attribute in a layout.
        /// </summary>
        [Java.Interop.Export("btnResetPasswordClicked")]
        public void btnResetPasswordClicked(View sender)
        {
            try
            {
                Zaldazo.Droid.Core.Analytics.Track("Clicked Forgot UserName Or Password");
                
                // Opens the reset screen on top of this one, so login stays on the back stack.
                var Intent = new Intent(this, typeof(ResetPasswordActivity));
                StartActivity(Intent);
            }
            catch (System.Exception e)
            {
                string error = Logger.HandleExceptionAndGetErrorMsg(e);
                DialogHelper.ShowErrorAlert(this, error);
            }
        }
        /// <summary>
        /// Up in the action bar behaves like back, and every item is reported as handled by
        /// returning true.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Respond to the action bar's Up/Home button
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Keyboard height is the screen height minus the bottom of the visible frame, clamped at
        /// zero, and counts as open above 15% of the screen; for example a 2000 px screen with
        /// frame bottom 1200 gives 800 &gt; 300, open, while bottom 1950 gives 50, closed.
        /// </summary>
        public void OnGlobalLayout()
        {
            int keypadHeight;
            try
            {
                Rect r = new Rect();
                rootLayout.GetWindowVisibleDisplayFrame(r);
                int screenHeight = this.Resources.DisplayMetrics.HeightPixels;
                keypadHeight = screenHeight - r.Bottom;
                keypadHeight = keypadHeight < 0 ? 0 : keypadHeight;
                this.isKeyboardVisible = keypadHeight > screenHeight * 0.15;
                // Both modes make the same moves and differ only in the label scrolled to while
                // the keyboard is open: the password label in mobile mode, the username label
                // otherwise.
                if (IsMobileNumberExisted)
                {
                    
                    this.RunOnUiThread(() =>
                    {
                        if (!this.isKeyboardVisible)
                        {
                            // With the keyboard closed, scrolls back to the welcome text and pins
                            // the button row to the bottom, using the small leftover height as its
                            // top margin; Post runs this after the current layout pass.
                            this.mainscrollview.Post(() =>
                            {
                                this.mainscrollview.SmoothScrollTo(0,this.tvwelcomeBack.Top); 
                                LinearLayout.LayoutParams buttonLayoutParams = (LinearLayout.LayoutParams)this.btnLayout.LayoutParameters;
                                buttonLayoutParams.Gravity = GravityFlags.Bottom;
                                buttonLayoutParams.SetMargins(0, keypadHeight, 0, 0);
                                this.btnLayout.LayoutParameters = buttonLayoutParams;
                            });
                        }
                        else
                        {
                            // With the keyboard open, brings the password label 20 px below the
                            // top and lifts the button row by the keyboard height so it sits above
                            // the keyboard.
                            this.mainscrollview.Post(() =>
                            {
                                this.mainscrollview.SmoothScrollTo(0, this.tvPassword.Top - 20);
                                LinearLayout.LayoutParams buttonLayoutParams = (LinearLayout.LayoutParams)this.btnLayout.LayoutParameters;
                                buttonLayoutParams.SetMargins(0, 0, 0, keypadHeight);
                                this.btnLayout.LayoutParameters = buttonLayoutParams;
                            });
                        }
                    });
                }
                else
                {
                    this.RunOnUiThread(() =>
                    {
                        if (!this.isKeyboardVisible)
                        {
                            this.mainscrollview.Post(() =>
                            {
                                this.mainscrollview.SmoothScrollTo(0, this.tvwelcomeBack.Top);
                                LinearLayout.LayoutParams buttonLayoutParams = (LinearLayout.LayoutParams)this.btnLayout.LayoutParameters;
                                buttonLayoutParams.Gravity = GravityFlags.Bottom;
                                buttonLayoutParams.SetMargins(0, keypadHeight, 0, 0);
                                this.btnLayout.LayoutParameters = buttonLayoutParams;
                            });
                        }
                        else
                        {
                            this.mainscrollview.Post(() =>
                            {
                                this.mainscrollview.SmoothScrollTo(0, this.tvEmailorUsername.Top - 20);
                                LinearLayout.LayoutParams buttonLayoutParams = (LinearLayout.LayoutParams)this.btnLayout.LayoutParameters;
                                buttonLayoutParams.SetMargins(0, 0, 0, keypadHeight);
                                this.btnLayout.LayoutParameters = buttonLayoutParams;
                            });
                        }
                    });
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Hides the keyboard on any touch and returns false so the touch still reaches the view's
        /// own handling.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            Zaldazo.Droid.Core.UIHelpers.HideSoftKeyboard(this);
            return false;
        }
        /// <summary>
        /// NewTask with ClearTask discards the existing task, login included, so back from home
        /// leaves the app instead of returning here.
        /// </summary>
        private void StartHomeTabBarActivity()
        {
            try
            {
                Intent homeTabBarActivity = new Intent(this, HomeTabBarActivityClass);
                homeTabBarActivity.AddFlags(ActivityFlags.NewTask).AddFlags(ActivityFlags.ClearTask);//Flag used
                StartActivity(homeTabBarActivity);
                Finish();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        
    }
}
