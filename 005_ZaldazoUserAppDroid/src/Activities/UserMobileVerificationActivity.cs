/*
 * Runs a two-step phone sign-in and sign-up screen. The first child of a ViewSwitcher takes a
 * country dial code and a mobile number, and the second takes an SMS PIN. The send button
 * normalizes the number and asks the backend for a verification code, then branches on the
 * returned flow type: it shows the PIN step, opens password login, opens email setup, or logs in
 * directly. A completed PIN goes to ContinueWithOTPVerification, which either logs in with the
 * stored request id or verifies the code for registration. A one-second timer runs the resend
 * lockout, a global layout listener moves layouts around the soft keyboard, and the country,
 * number, request id, flow flags, step and countdown survive instance-state restore.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Com.Alimuzaffar.Lib.Pin;
using CountryPicker;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using ServiceStack;
using ServiceStack.Text;
using AndroidX.Annotations;
using Color = Android.Graphics.Color;
using System.Timers;
using AndroidX.Core.Widget;
using Android.Util;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Text;
using Zaldazo.UserApp.Droid;
using AndroidX.Core.Content;
using Android.Graphics.Drawables;
using Com.Appsflyer;

namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// AdjustPan makes the window pan instead of resizing when the keyboard opens, so
    /// OnGlobalLayout moves the input and button layouts itself. The activity is its own
    /// IOnGlobalLayoutListener: OnResume registers it, and OnPause and OnDestroy remove it.
    /// </summary>
    [Activity(Theme = "@style/NewTutorialTheme", Label = "", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class UserMobileVerificationActivity : BaseActivity, ViewTreeObserver.IOnGlobalLayoutListener
    {
        public Action<bool, string, int> OnAuthenticatedCallback;

        /// <summary>
        /// Set from the finished PIN entry and sent as the one-time code by both the login and
        /// registration branches of ContinueWithOTPVerification.
        /// </summary>
        public string PinCode;
        ViewSwitcher smsViewSwitcher;
        private TextView tvAreaCode;
        private EditText etMobileNo;
        private Button btnSendVerificationPin;
        private TextView tvDidntRecivePin;
        private TextView tvTimer;
        private TextView tvMobileChange;
        private TextView tvMobileChangeClick;
        private TextView tvgetstarted;
        private TextView tvverifyNumber;
        private TextView tvSignin;
        private TextView tvvalidationmessage;
        private TextView tvNeedHelp;
        private TextView tvMobileValidationEnterMobileNo;
        private TextView tvMobileValidationEnterPinCode;
        private TextView tvmessage;
        /// <summary>
        /// Holds the international number: the dial code followed by the local digits, after
        /// normalization. The send handler builds it, and resend, login, auto-login and
        /// registration reuse it. It is saved and restored with the instance state.
        /// </summary>
        public string MobileNumber = string.Empty;
        private PinEntryEditText pinEntry;
        /// <summary>
        /// Request id from the latest successful SendVerificationCode call. Each successful resend
        /// replaces it, so the PIN is always checked against the newest request.
        /// </summary>
        private string _serverSideRequestId;
        private TenantEmailAddresses TenantEmailAddresses;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        /// <summary>
        /// Digits only, without the plus sign. tvAreaCode shows the same value with a leading "+".
        /// </summary>
        public string SelectedInternationalDialCode;
        private ImageView imgFlag;
        private int LocaitonCountryId;
        public AccountRegisterationRequest accountRegisterationRequest { get; set; }
        /// <summary>
        /// Compared with the entered PIN in the sign-up branch of RaiseAllPinDigitsFilled, where
        /// verification runs only when the two differ.
        /// </summary>
        private string PinCodeResponse;
        private string SelectedISOCode;
        [DrawableRes]
        public new int Flag { get; set; }
        private Country country { get; set; }

        private bool PinCodeRequestEnabled;
        /// <summary>
        /// Shared by both resend handlers and never reset in this class. Each handler increments it
        /// before checking, so clicks 1 through 10 send a code and the 11th shows the max-retries
        /// alert and finishes the activity.
        /// </summary>
        private int resendRetries;
        public string verificationErroMesasge = string.Empty;
        private int maxResendRetries = 10;
        /// <summary>
        /// System.Timers timer that fires every 1000 ms on a background thread, which is why
        /// InitiateTimer moves its work to the UI thread.
        /// </summary>
        Timer timer;
        /// <summary>
        /// Remaining lockout time. StartOTPTimer resets it to 60 seconds, and each tick lowers it
        /// by _oneSecond.
        /// </summary>
        TimeSpan _timespan;
        TimeSpan _oneSecond;
        private CoutryCodeSelectionBottomSheetHelper bottomSheetHelper;
        private LinearLayout list_bottomsheetcontainer;
        private LinearLayout firstcontainer_btnLayout;
        private LinearLayout pincodeLayout;
        private LinearLayout stepOneInputLayout;
        private LinearLayout stepTwoInputLayout;
        private LinearLayout linearLayoutChange;
        private RelativeLayout mobileValidationStepOneContainer;
        private RelativeLayout MobileValidationStepTwoContainer;
        /// <summary>
        /// True once the backend reports the "Login" flow, and set to false for "Register". It
        /// decides whether PIN entry, resend and the help link follow the existing-account path or
        /// the new-account path.
        /// </summary>
        private bool IsMobileNumberExisted;
        /// <summary>
        /// Set in OnCreate when a saved bundle is present. PrepareDefaultValues reads it to keep
        /// the restored country instead of fetching the server default.
        /// </summary>
        private bool FromSaveInstance { get; set; }
        private bool IsLoginWithOTP;
        private LinearLayout MainLayoutInputSection;
        /// <summary>
        /// PrepareDefaultValues and the send handler's outer catch dismiss this field with the
        /// null-conditional operator. The progress HUDs shown elsewhere are held in local
        /// variables.
        /// </summary>
        private ProgressDialog dialog;
        private LinearLayout registration_mainlayout;
        private ClickableURLSpan resendPin;
        private ClickableURLSpan changemobilenumber;
        private ImageView imgCuraicon;
        private NestedScrollView verificationscrollview;
        /// <summary>
        /// Last result of the keyboard-height check in OnGlobalLayout.
        /// </summary>
        private bool isKeyboardVisible;
        private CoordinatorLayout mainLayout;
        private Android.Widget.ProgressBar progressBar;
        /// <summary>
        /// Index of the ViewSwitcher child on screen. It is saved and restored so a recreated
        /// activity comes back on the same step.
        /// </summary>
        private int viewIndex;
        /// <summary>
        /// Taken from the send response, where a null value counts as true. HandleNavigation uses
        /// it to decide whether coming back from another screen should return to the number step.
        /// </summary>
        private bool isOtpEnabled;
        /// <summary>
        /// Copy of the remaining countdown after every tick. OnSaveInstanceState saves it so the
        /// lockout can resume after restore.
        /// </summary>
        private TimeSpan startTime;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window features must be requested before SetContentView, so this line and the
            // fullscreen flag come first.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.UserMobileVerificationLayout);
            // Class references kept in the base activity. StartHomeTabBarActivity builds its
            // intent from HomeTabBarActivityClass.
            HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));
            ProductTourActivityClass = Java.Lang.Class.FromType(typeof(ProductOnboardingCarouselActivity));
            smsViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.vsLoginSMS);
            tvAreaCode = FindViewById<TextView>(Resource.Id.tvAreaCode);
            etMobileNo = FindViewById<EditText>(Resource.Id.etMobileNo);
            btnSendVerificationPin = FindViewById<Button>(Resource.Id.btnSendVerificationPin);
            tvDidntRecivePin = FindViewById<TextView>(Resource.Id.tvDidntRecivePin);
            tvMobileChange = FindViewById<TextView>(Resource.Id.tvMobileChange);
            tvMobileChangeClick = FindViewById<TextView>(Resource.Id.tvMobileChangeClick);
            tvgetstarted = FindViewById<TextView>(Resource.Id.tvgetstarted);
            tvverifyNumber = FindViewById<TextView>(Resource.Id.tvverifyNumber);
            imgFlag = FindViewById<ImageView>(Resource.Id.imgFlag);
            tvTimer = FindViewById<TextView>(Resource.Id.tvTimer);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            progressBar = FindViewById<Android.Widget.ProgressBar>(Resource.Id.progressBar);
            tvSignin = FindViewById<TextView>(Resource.Id.tvSignin);
            list_bottomsheetcontainer = FindViewById<LinearLayout>(Resource.Id.list_bottomsheetcontainer);
            tvvalidationmessage = FindViewById<TextView>(Resource.Id.tvvalidationmessage);
            tvNeedHelp = FindViewById<TextView>(Resource.Id.tvNeedHelp);
            MobileValidationStepTwoContainer = FindViewById<RelativeLayout>(Resource.Id.MobileValidationStepTwoContainer);
            mobileValidationStepOneContainer = FindViewById<RelativeLayout>(Resource.Id.mobileValidationStepOneContainer);
            MainLayoutInputSection = FindViewById<LinearLayout>(Resource.Id.MainLayoutInputSection);
            registration_mainlayout = FindViewById<LinearLayout>(Resource.Id.registration_mainlayout);
            // The header image lives inside the toolbar, so it is looked up from the toolbar view
            // rather than from the activity root.
            imgCuraicon = toolbar.FindViewById<ImageView>(Resource.Id.imgCuraicon);
            verificationscrollview = FindViewById<NestedScrollView>(Resource.Id.verificationscrollview);
            tvMobileValidationEnterMobileNo = FindViewById<TextView>(Resource.Id.tvMobileValidationEnterMobileNo);
            firstcontainer_btnLayout = FindViewById<LinearLayout>(Resource.Id.firstcontainer_btnLayout);
            mainLayout = FindViewById<CoordinatorLayout>(Resource.Id.mainLayout);
            pincodeLayout = FindViewById<LinearLayout>(Resource.Id.pincodeLayout);
            tvMobileValidationEnterPinCode = FindViewById<TextView>(Resource.Id.tvMobileValidationEnterPinCode);
            stepOneInputLayout = FindViewById<LinearLayout>(Resource.Id.stepOneInputLayout);
            stepTwoInputLayout = FindViewById<LinearLayout>(Resource.Id.stepTwoInputLayout);
            tvmessage = FindViewById<TextView>(Resource.Id.tvmessage);
            linearLayoutChange = FindViewById<LinearLayout>(Resource.Id.linearLayoutChange);

            // The dial code and the number stay left to right even when the rest of the layout is
            // right to left.
            MainLayoutInputSection.LayoutDirection = LayoutDirection.Ltr;

            // Arabic gets its own header image and a progress bar rotated 180 degrees, so progress
            // fills from the right.
            if (Globalization.isArabic)
            {
                imgCuraicon.SetImageResource(Resource.Drawable.GetStarted_ar);
                progressBar.Rotation = 180;
            }
            else
            {
                imgCuraicon.SetImageResource(Resource.Drawable.GetStarted);
            }
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            SupportActionBar.SetDisplayShowHomeEnabled(false);
            FontHelper.ApplyGradientTextColor(tvgetstarted);
            FontHelper.ApplyGradientTextColor(tvverifyNumber);
            pinEntry = FindViewById<PinEntryEditText>(Resource.Id.pinEntry);
            if (pinEntry != null)
            {
                pinEntry.SetOnPinEnteredListener(new UserPinMobileValidationSignupEnteredListener(this));
            }
            SetupResendPinLabel();

            // A numeric input type brings up a digit keyboard. The text can still hold non-English
            // digits, which the send handler converts with NormalizeToEnglishDigits.
            etMobileNo.InputType = Android.Text.InputTypes.ClassNumber;
            // PrepareDefaultValues is wrapped once so the same action can fill every callback slot
            // of the location lookup at the end of OnCreate.
            Action DefaultValues = new Action(() =>
            {
                PrepareDefaultValues();
            });
            pinEntry.Text = string.Empty;
            etMobileNo.Text = string.Empty;
            // Builds the resend countdown without starting it. StartOTPTimer or
            // OnRestoreInstanceState starts it later.
            timer = new Timer();
            _timespan = new TimeSpan();
            _timespan = TimeSpan.FromSeconds(60);
            _oneSecond = new TimeSpan(0, 0, 0, 1);
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
            // Removing the handlers first keeps each one attached once. The FocusChange removal
            // works with a new delegate because delegates with the same target and method compare
            // equal.
            UnRegisterEvents();
            RegisterEvents();
            // Sets the initial state: the field is empty, so the send button starts disabled.
            SetupButtonBackgroundColor();
            // A caller can pass isLoginWithOTP to open straight on the PIN step with the Up arrow
            // shown.
            IsLoginWithOTP = Intent.GetBooleanExtra("isLoginWithOTP", false);
            if (IsLoginWithOTP)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                smsViewSwitcher.ShowNext();
            }

            // Restores with the same keys that OnSaveInstanceState writes. The flag is looked up
            // again from the ISO code rather than read as a saved id.
            if (savedInstanceState != null)
            {
                FromSaveInstance = true;
                tvAreaCode.Text = savedInstanceState.GetString("countryCode");
                SelectedISOCode = savedInstanceState.GetString("ISOCode");
                SelectedInternationalDialCode = savedInstanceState.GetString("SelectedInternationalDialCode");

                Flag = Resources.GetIdentifier("flag_" + SelectedISOCode.ToLower(), "drawable", PackageName);
                imgFlag.SetImageResource(Flag);
            }
            else
            {
                // A fresh start shows the fixed default code at once. PrepareDefaultValues may
                // replace it later with the server default.
                SetDefaultCountryCode();
            }

            // Invisible, unlike Gone, keeps the messages' space in the layout, so showing an error
            // does not shift the inputs.
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            tvmessage.Visibility = ViewStates.Invisible;

            UIHelpers.DismissKeyboardonTouch(this, registration_mainlayout);

            // Each of the four callback slots that are filled gets PrepareDefaultValues, so the
            // default country load runs whichever of those outcomes the lookup reports.
            GeoLocationHelper.GetUserLocation(this, DefaultValues, DefaultValues, null, null, DefaultValues, DefaultValues);
        }

        /// <summary>
        /// Fixed fallback country, used on a fresh start and when the server default request fails.
        /// Any exception is logged and the current selection is left as it was.
        /// </summary>
        private void SetDefaultCountryCode()
        {
            try
            {
                SelectedInternationalDialCode = "966";
                SelectedISOCode = "SA";
                tvAreaCode.Text = "+" + SelectedInternationalDialCode;
                Flag = Resources.GetIdentifier("flag_" + SelectedISOCode.ToLower(), "drawable", PackageName);
                imgFlag.SetImageResource(Flag);
                // Country object that marks the preselected entry when the country bottom sheet is
                // first built.
                country = new Country { DialCode = SelectedISOCode, Code = SelectedInternationalDialCode, Flag = Flag, IsSelected = true };
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Adds the same handlers that UnRegisterEvents removes. The change-number link is wired
        /// separately in SetupMobileChangeText.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                tvNeedHelp.Click += TvNeedHelp_Click;
                etMobileNo.FocusChange += new EventHandler<View.FocusChangeEventArgs>(inputText_Focused);
                etMobileNo.AfterTextChanged += etText_Changed;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// OnCreate calls this before RegisterEvents, and OnDestroy calls it to detach the
        /// handlers. It also removes the change-number click handler.
        /// </summary>
        private void UnRegisterEvents()
        {
            try
            {
                etMobileNo.FocusChange -= new EventHandler<View.FocusChangeEventArgs>(inputText_Focused);
                etMobileNo.AfterTextChanged -= etText_Changed;
                tvMobileChangeClick.Click -= Changemobilenumber_OnClickAction;
                tvNeedHelp.Click -= TvNeedHelp_Click;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Runs after every edit so the send button's enabled state always follows the current
        /// text.
        /// </summary>
        private void etText_Changed(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() => { SetupButtonBackgroundColor(); });
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The button is enabled for any non-empty text, including whitespace only. Real validation
        /// happens later in the send handler.
        /// </summary>
        private void SetupButtonBackgroundColor()
        {
            try
            {
                if (string.IsNullOrEmpty(etMobileNo.Text))
                {
                    btnSendVerificationPin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.button_disabled_bg));
                    btnSendVerificationPin.Enabled = false;
                }
                else
                {
                    btnSendVerificationPin.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.okbutton));
                    btnSendVerificationPin.Enabled = true;
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Runs on a timer thread once per second and hands off to InitiateTimer.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                InitiateTimer();
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Each tick shows the remaining time and then subtracts one second. From 60 seconds the
        /// label shows 1:00, 0:59, through 0:00, after which the value becomes -1 second. The next
        /// tick then stops the timer, hides the label and enables the resend link.
        /// OnRestoreInstanceState also calls this directly so the label updates without waiting for
        /// the first tick.
        /// </summary>
        public void InitiateTimer()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    if (_timespan >= TimeSpan.Zero)
                    {
                        tvTimer.Visibility = ViewStates.Visible;
                        // The format string gives minutes without padding and two-digit seconds:
                        // 60 seconds shows as "1:00" and 9 seconds as "0:09".
                        tvTimer.Text = _timespan.ToString(@"m\:ss");
                        _timespan = _timespan.Subtract(_oneSecond);
                        tvDidntRecivePin.Clickable = false;
                        tvDidntRecivePin.Enabled = false;
                        tvDidntRecivePin.SetTextColor(Color.ParseColor("#801C8899"));
                        startTime = _timespan;
                    }
                    else
                    {
                        timer.Stop();
                        tvTimer.Visibility = ViewStates.Invisible;
                        tvDidntRecivePin.Clickable = true;
                        tvDidntRecivePin.Enabled = true;
                        tvDidntRecivePin.SetTextColor(Color.ParseColor("#1C8899"));
                        startTime = _timespan;
                    }
                });
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Swaps the number field's background between the focused and unfocused styles.
        /// </summary>
        private void inputText_Focused(object sender, TextView.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                MainLayoutInputSection.Background = ContextCompat.GetDrawable(this, Resource.Drawable.bg_btn_mobilenumber_blue);
            }
            else
            {
                MainLayoutInputSection.Background = ContextCompat.GetDrawable(this, Resource.Drawable.bg_btn_mobilenumber_gray);
            }
        }

        /// <summary>
        /// The click handler is removed before it is added, so repeat calls from OnCreate and
        /// OnRestoreInstanceState leave exactly one handler. The link's enabled state is left to
        /// InitiateTimer.
        /// </summary>
        private void SetupResendPinLabel()
        {
            try
            {
                var linkText = Globalization.LocalizedString("ResendPin");
                tvDidntRecivePin.SetTextColor(Color.ParseColor("#801C8899"));
                tvDidntRecivePin.Click -= ResendPin_OnClickAction;
                tvDidntRecivePin.Click += ResendPin_OnClickAction;
                tvDidntRecivePin.SetText(linkText, TextView.BufferType.Spannable);
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Sends the resend request down the existing-account path or the new-account path,
        /// depending on the last send response.
        /// </summary>
        private void ResendPin_OnClickAction(object sender, System.EventArgs e)
        {
            try
            {
                if (IsMobileNumberExisted)
                {
                    btnResendVerificationPinClicked_MobileNoExisted(null);
                }
                else
                {
                    btnResendVerificationPinClicked(null);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Resend for an existing account. On success it stores the new request id, restarts the
        /// 60-second countdown and shows a confirmation. If the backend reports the code as not
        /// sent, it shows the server's error message. Past the retry limit, the alert's callback
        /// finishes the activity.
        /// </summary>
        private void btnResendVerificationPinClicked_MobileNoExisted(View sender)
        {
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            resendRetries++;
            if (resendRetries <= maxResendRetries)
            {
                var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMessage), true);

                BLL.SendVerificationCode(new SendVerificationCodeRequest() { IsoCode = SelectedISOCode, MobileNumber = MobileNumber }).Success(result =>
                {
                    dialog?.Dismiss();

                    if (result.IsSent)
                    {
                        _serverSideRequestId = result.RequestId;
                        RunOnUiThread(() => { dialog?.Dismiss(); StartOTPTimer(); DialogHelper.ShowAlert(this, Globalization.LocalizedString("VerifyMobileDesc")); });
                    }
                    else
                    {
                        RunOnUiThread(() => { DialogHelper.ShowAlert(this, result.ErrorMessage); });
                    }
                }).Error(ex =>
                {
                    dialog?.Dismiss();
                    var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, msg);
                });
            }
            else
            {
                DialogHelper.ShowAlert(this, "", Globalization.LocalizedString("PinResendMaxRetriesErrorMsg"), () =>
                {
                    this.Finish();
                });
            }
        }

        /// <summary>
        /// Fills the PIN step with the entered number and a "Change" link, but only once
        /// MobileNumber is set. The row's direction follows the app language.
        /// </summary>
        private void SetupMobileChangeText()
        {
            try
            {
                if (!string.IsNullOrEmpty(MobileNumber))
                {

                    if (Globalization.isArabic)
                    {
                        linearLayoutChange.LayoutDirection = LayoutDirection.Rtl;
                    }
                    else
                    {
                        linearLayoutChange.LayoutDirection = LayoutDirection.Ltr;
                    }



                    this.tvMobileChangeClick.Text = Globalization.LocalizedString("Change");
                    this.tvMobileChangeClick.Click -= Changemobilenumber_OnClickAction;
                    this.tvMobileChangeClick.Click += Changemobilenumber_OnClickAction;
                    tvMobileChangeClick.SetTextColor(Color.ParseColor("#05879B"));
                    tvMobileChange.Text = MobileNumber;
                    pinEntry.RequestFocus();
                    // The soft keyboard is requested 200 ms after focus is requested, so it opens
                    // for the PIN field once that field is focused.
                    Handler handler = new Handler();
                    handler.PostDelayed(() =>
                    {
                        InputMethodManager imm = (InputMethodManager)GetSystemService(Service.InputMethodService);
                        imm.ShowSoftInput(pinEntry, ShowFlags.Implicit);
                    }, 200);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Goes back to the number step, hides any messages and the keyboard, and resets the
        /// progress bar to its first position.
        /// </summary>
        private void Changemobilenumber_OnClickAction(object sender, System.EventArgs e)
        {
            try
            {
                tvvalidationmessage.Visibility = ViewStates.Invisible;
                tvmessage.Visibility = ViewStates.Invisible;
                UIHelpers.HideSoftKeyboard(this);
                smsViewSwitcher?.ShowPrevious();
                progressBar.SetProgress(1, true);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Turns the Java character sequence from the PIN view into a .NET string.
        /// </summary>
        public void OnPinEntered(Java.Lang.ICharSequence str)
        {
            RaiseAllPinDigitsFilled(str.ToString());
        }

        /// <summary>
        /// Existing accounts always verify. On the sign-up path verification runs only when the PIN
        /// differs from PinCodeResponse. Verification runs on the UI thread because it shows a
        /// progress HUD and changes views.
        /// </summary>
        public void RaiseAllPinDigitsFilled(string pin)
        {
            PinCode = pin;
            if (IsMobileNumberExisted)
            {
                RunOnUiThread(() => { ContinueWithOTPVerification(); });
            }
            else
            {
                if (PinCodeResponse != PinCode)
                {
                    RunOnUiThread(() => { ContinueWithOTPVerification(); });
                }
            }
        }

        /// <summary>
        /// Shows one progress HUD and follows one of two paths. Login sends the number, request id
        /// and PIN to the backend. Registration builds a VerifyOtp request and, once verified,
        /// passes it to email setup. Errors appear in red under the PIN or in an alert.
        /// </summary>
        public void ContinueWithOTPVerification()
        {
            try
            {
                var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMessage), true);

                if (IsMobileNumberExisted)
                {
                    try
                    {
                        BLL.LoginWithOTP(MobileNumber, _serverSideRequestId, PinCode).Success(async q =>
                        {
                            // An empty user id means the code was rejected. The failure is tracked
                            // with "Is Valid Code" false, and nothing is saved.
                            if (string.IsNullOrEmpty(q.UserId))
                            {
                                dialog?.Dismiss();
                                DialogHelper.ShowAlert(this, "Failed!");
                                Analytics.Track("Entered Verification Code", new Dictionary<string, object>
                                {
                                    { "Entered Mobile Number", MobileNumber },
                                    { "Is Valid Code", false },
                                    { "Verification Method", "Mobile Number" },
                                    { "Screen", "Sign In" }
                                });

                                return;
                            }

                            // Saves the user id and name in preferences and sets up CurrentUser.
                            // It uses the returned meta, or the existing CurrentUser.Meta when the
                            // response has none.
                            AppPreferencesHelper.Put("UserName", q.UserName);
                            AppPreferencesHelper.Put("UserId", q.UserId);
                            Microsoft.AppCenter.AppCenter.SetUserId(q.UserId);
                            CurrentUser.Init(q.Meta ?? CurrentUser.Meta);
                            AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);

                            // The analytics login events are deferred to the location lookup's
                            // callbacks and run whichever of those outcomes it reports.
                            Action ContinueToAuthenticate = () =>
                            {
                                Analytics.LoginUser(q.UserId, q.Meta ?? CurrentUser.Meta);
                                Analytics.LoginUserPeopleAddOn(q.UserId, q.Meta ?? CurrentUser.Meta);

                                Analytics.Track("Logged In", new Dictionary<string, object>() { { "Login Credentials", "Mobile Number" } });

                                Analytics.Track("Entered Verification Code", new Dictionary<string, object>
                                {
                                    { "Entered Mobile Number", MobileNumber },
                                    { "Is Valid Code", true },
                                    { "Verification Method", "Mobile Number" },
                                    { "Screen", "Sign In" }
                                });

                                try
                                {
                                    AppsFlyerLib.Instance.LogEvent(this, "af_login",
                                    new Dictionary<string, Java.Lang.Object>
                                    {
                                        {"af_content_type", true},
                                        {"af_customer_user_id", CurrentUser.UserId}
                                    });
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            };

                            GeoLocationHelper.GetUserLocation(this, ContinueToAuthenticate, ContinueToAuthenticate, null, null, ContinueToAuthenticate, ContinueToAuthenticate);
                            // Without meta in the response, TriggerRefreshUserMeta handles what
                            // follows. With meta, the home screen opens straight away.
                            if (q.Meta == null)
                            {
                                TriggerRefreshUserMeta();
                            }
                            else
                            {
                                StartHomeTabBarActivity();
                            }
                            dialog?.Dismiss();
                        }).Error(ex =>
                        {
                            dialog?.Dismiss();
                            var errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                            // A login error shows under the PIN rather than in a dialog, so the
                            // user can retype the code.
                            tvvalidationmessage.Visibility = ViewStates.Visible;
                            tvvalidationmessage.SetTextColor(Android.Graphics.Color.Red);
                            tvvalidationmessage.Text = errorMsg;
                        });
                    }
                    catch (System.Exception ex)
                    {
                        dialog?.Dismiss();
                        Logger.LogException(ex);
                    }
                }
                else
                {
                    // Kept in the field so the same request, with its request id and OTP, can be
                    // serialized for the email setup screen.
                    accountRegisterationRequest = new AccountRegisterationRequest()
                    {
                        IsoCode = SelectedISOCode,
                        MobileNumber = MobileNumber,
                        Otp = PinCode,
                        Step = RegisterRequestStep.VerifyOtp,
                        RequestId = _serverSideRequestId
                    };
                    BLL.NewSignupRegistration(accountRegisterationRequest).Success(result =>
                    {
                        try
                        {
                            dialog?.Dismiss();
                            // A verified code clears the PIN and moves on to
                            // EmailAddressSetupActivity with the request as JSON. Otherwise the
                            // server's error text shows in red.
                            if (result.IsVerified)
                            {
                                RunOnUiThread(() =>
                                {
                                    pinEntry.Text = string.Empty;
                                    var intentSignUp = new Intent(this, typeof(EmailAddressSetupActivity));
                                    intentSignUp.PutExtra("AccountRegisterationRequest", JsonSerializer.SerializeToString<AccountRegisterationRequest>(accountRegisterationRequest));
                                    StartActivity(intentSignUp);
                                });
                            }
                            else
                            {
                                RunOnUiThread(() =>
                                {
                                    dialog?.Dismiss();
                                    tvvalidationmessage.Visibility = ViewStates.Visible;
                                    tvvalidationmessage.SetTextColor(Color.Red);
                                    tvvalidationmessage.Text = result.ErrorMsg;
                                });
                            }
                            // Tracked for both outcomes, with the verification result as "Is Valid
                            // Code".
                            Analytics.Track("Entered Verification Code", new Dictionary<string, object>
                            {
                                { "Entered Mobile Number", MobileNumber },
                                { "Is Valid Code", result.IsVerified },
                                { "Verification Method", "Mobile Number" },
                                { "Screen", "Sign Up" }
                            });
                        }
                        catch (System.Exception e)
                        {
                            dialog?.Dismiss();
                            var msg = Logger.HandleExceptionAndGetErrorMsg(e);
                            DialogHelper.ShowErrorAlert(this, msg);
                        }
                    }).Error(ex =>
                    {
                        dialog?.Dismiss();
                        var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, msg);
                    });
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                dialog?.Dismiss();
            }
        }

        /// <summary>
        /// Exported under this name so the layout's onClick attribute can reach it. The callback
        /// updates the dial code, flag, ISO code and the flag's tag, then closes the sheet and
        /// hides the keyboard.
        /// </summary>
        [Java.Interop.Export("ImageLayoutClicked")]
        public void ImageLayoutClicked(View sender)
        {
            Action<string, string, string, int> CallbackonCountrySelected = (string name, string code, string dialCode, int flagDrawableResId) =>
                {
                    tvAreaCode.Text = "+" + dialCode;
                    SelectedInternationalDialCode = dialCode;
                    imgFlag.SetImageResource(flagDrawableResId);
                    imgFlag.Tag = flagDrawableResId;
                    SelectedISOCode = code;
                    BottomSheetHelperMethods.DismissBottomSheet();
                    UIHelpers.HideSoftKeyboard(this);
                };

            UIHelpers.HideSoftKeyboard(this);
            AddBottomSheetWithCountryCodeList(CallbackonCountrySelected);
        }

        /// <summary>
        /// Validates the number and asks the backend for a code, then follows the flow type the
        /// backend returns. Validation errors show in red in tvmessage and stop the handler before
        /// any request is sent.
        /// </summary>
        [Java.Interop.Export("btnMobileValidationSendVerificationPinClicked")]
        public void btnMobileValidationSendVerificationPinClicked(View sender)
        {
            ProgressDialog dialog = null;
            try
            {
                tvvalidationmessage.Visibility = ViewStates.Invisible;
                tvmessage.Visibility = ViewStates.Invisible;

                // Trimmed and converted to English digits before the empty and format checks.
                string MobileNo = etMobileNo.Text.Trim().NormalizeToEnglishDigits();

                if (MobileNo.IsNullOrEmpty())
                {
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = Globalization.LocalizedString("MustEnterMobileNumber");
                    return;
                }

                if (!ValidationHelper.isValidMobileNumber(MobileNo))
                {
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = Globalization.LocalizedString("InvalidMobileNumberFormat");
                    return;
                }

                // Numbers that start with 0 are normalized again from the trimmed field text.
                if (MobileNo.StartsWith("0", StringComparison.Ordinal))
                {
                    MobileNo = ValidationHelper.NormalizeMobileNumber(etMobileNo.Text.Trim());
                }

                string internationalDialCode = SelectedInternationalDialCode;

                if (internationalDialCode.IsNullOrEmpty())
                {
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = Globalization.LocalizedString("MissingInternationalDialCode");
                    return;
                }

                // The dial code and local digits are joined before the final normalization: dial
                // code "12" and local number "34567" give "1234567".
                MobileNumber = internationalDialCode + MobileNo; ;

                MobileNumber = ValidationHelper.NormalizeMobileNumber(MobileNumber, true);

                dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMessage), true);

                BLL.SendVerificationCode(new SendVerificationCodeRequest() { IsoCode = SelectedISOCode, MobileNumber = MobileNumber }).Success(result =>
                {
                    try
                    {
                        dialog?.Dismiss();
                        _serverSideRequestId = result.RequestId;

                        UIHelpers.HideSoftKeyboard(this);
                        // A missing IsOtpEnabled value counts as enabled, so the PIN step is the
                        // default.
                        this.isOtpEnabled = result.IsOtpEnabled ?? true;

                        // "Login" and "Register" each split on isOtpEnabled. "AutoLogin" signs in
                        // without a PIN. Any other value shows the response's error message.
                        switch (result.AuthFlowType)
                        {
                            // Existing account with OTP: starts the countdown, relabels the help
                            // link as password login, sets the progress bar to 4 and shows the PIN
                            // step.
                            case "Login":
                                if (isOtpEnabled)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        TrackEventVerifyCredentialsExisting();
                                        this.IsMobileNumberExisted = true;
                                        StartOTPTimer();
                                        this.tvNeedHelp.Text = Globalization.LocalizedString("LoginWithPassword");
                                        TrackEventRequestedPinCodeSignin();
                                        pinEntry.Text = string.Empty;
                                        this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                                        this.SupportActionBar.SetDisplayShowHomeEnabled(true);
                                        tvvalidationmessage.Visibility = ViewStates.Invisible;
                                        progressBar.SetProgress(4, true);
                                        smsViewSwitcher.ShowNext();
                                        this.SetupMobileChangeText();
                                        dialog?.Dismiss();
                                    });
                                }
                                else
                                {
                                    // Existing account without OTP: password login opens, carrying
                                    // the number and the existing-account flag.
                                    IsMobileNumberExisted = true;
                                    var intentMobile = new Intent(this, typeof(LoginActivity));
                                    intentMobile.PutExtra("IsMobileNumberExisted", IsMobileNumberExisted);
                                    intentMobile.PutExtra("MobileNumber", MobileNumber);
                                    this.StartActivity(intentMobile);
                                }

                                break;

                            // New account with OTP: sets the progress bar to 2, starts the
                            // countdown and shows the PIN step with the normal help link.
                            case "Register":
                                if (isOtpEnabled)
                                {
                                    TrackEventVerifyCredentialNew();
                                    var accountRegisterationRequest = new AccountRegisterationRequest()
                                    {
                                        MobileNumber = this.MobileNumber,
                                        IsoCode = this.SelectedISOCode,
                                        RequestId = result.RequestId,
                                        Step = RegisterRequestStep.VerifyOtp
                                    };

                                    progressBar.SetProgress(2, true);
                                    TrackEventRequestedPinCodeSignUp();
                                    this.tvNeedHelp.Text = Globalization.LocalizedString("NeedHelp");
                                    StartOTPTimer();
                                    this.IsMobileNumberExisted = false;
                                    pinEntry.Text = string.Empty;
                                    this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                                    this.SupportActionBar.SetDisplayShowHomeEnabled(true);
                                    tvvalidationmessage.Visibility = ViewStates.Invisible;
                                    smsViewSwitcher.ShowNext();
                                    this.SetupMobileChangeText();
                                    dialog?.Dismiss();
                                }
                                else
                                {
                                    // New account without OTP: the PIN step is skipped, and the
                                    // request goes to email setup without a Step value.
                                    var accountRegisterationRequest = new AccountRegisterationRequest()
                                    {
                                        MobileNumber = this.MobileNumber,
                                        IsoCode = this.SelectedISOCode,
                                        RequestId = result.RequestId,
                                    };
                                    progressBar.Progress = 3;
                                    var intentSignUp = new Intent(this, typeof(EmailAddressSetupActivity));
                                    intentSignUp.PutExtra("AccountRegisterationRequest", JsonSerializer.SerializeToString<AccountRegisterationRequest>(accountRegisterationRequest));
                                    this.StartActivity(intentSignUp);
                                }

                                break;

                            case "AutoLogin":
                                {
                                    AutoLogin();
                                }

                                break;

                            default:
                                dialog?.Dismiss();
                                tvmessage.Visibility = ViewStates.Visible;
                                tvmessage.SetTextColor(Color.Red);
                                tvmessage.Text = result?.ErrorMessage;
                                break;
                        }
                    }
                    catch (System.Exception e)
                    {
                        dialog?.Dismiss();
                        var msg = Logger.HandleExceptionAndGetErrorMsg(e);
                        DialogHelper.ShowErrorAlert(this, msg);
                    }
                }).Error(ex =>
                {
                    dialog?.Dismiss();
                    var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, msg);
                });
            }
            catch (System.Exception ex)
            {
                this.dialog?.Dismiss();
                var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                DialogHelper.ShowErrorAlert(this, msg);
            }
        }

        /// <summary>
        /// Signs in without a PIN. It saves the user the same way as the PIN login, except that it
        /// does not set the AppCenter user id and it tags the login event with "No OTP Required".
        /// An empty user id shows a failure alert and stops.
        /// </summary>
        private void AutoLogin()
        {
            var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMessage), true);

            try
            {
                BLL.LoginWithoutOTP(MobileNumber).Success(result =>
                {
                    try
                    {
                        dialog?.Dismiss();

                        if (string.IsNullOrEmpty(result.UserId))
                        {
                            dialog?.Dismiss();
                            DialogHelper.ShowAlert(this, "Failed!");

                            return;
                        }

                        AppPreferencesHelper.Put("UserName", result.UserName);
                        AppPreferencesHelper.Put("UserId", result.UserId);
                        CurrentUser.Init(result.Meta ?? CurrentUser.Meta);
                        AppPreferencesHelper.PutLong("OrganizationId", CurrentUser.OrganizationId);

                        Action ContinueToAuthenticate = () =>
                        {
                            Analytics.LoginUser(result.UserId, result.Meta ?? CurrentUser.Meta);
                            Analytics.LoginUserPeopleAddOn(result.UserId, result.Meta ?? CurrentUser.Meta);

                            Analytics.Track("Logged In", new Dictionary<string, object>() { { "Login Credentials", "Mobile Number" }, { "No OTP Required", true } });
                            try
                            {
                                AppsFlyerLib.Instance.LogEvent(this, "af_login",
                                new Dictionary<string, Java.Lang.Object>
                                {
                                        {"af_content_type", true},
                                        {"af_customer_user_id", CurrentUser.UserId}
                                });
                            }
                            catch (System.Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        };

                        // As with PIN login, the analytics calls wait for the location lookup. The
                        // next screen depends on whether meta came back.
                        GeoLocationHelper.GetUserLocation(this, ContinueToAuthenticate, ContinueToAuthenticate, null, null, ContinueToAuthenticate, ContinueToAuthenticate);
                        if (result.Meta == null)
                        {
                            TriggerRefreshUserMeta();
                        }
                        else
                        {
                            StartHomeTabBarActivity();
                        }
                        dialog?.Dismiss();
                    }
                    catch (System.Exception e)
                    {
                        dialog?.Dismiss();
                        Logger.LogException(e);
                    }
                }).Error(ex =>
                {
                    dialog?.Dismiss();
                    var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, msg);
                });
            }
            catch (System.Exception ex)
            {
                dialog?.Dismiss();
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Does two jobs. For an existing account it opens password login with the number. For a
        /// new account it opens the localized support page in WebViewActivity.
        /// </summary>
        private void TvNeedHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.IsMobileNumberExisted)
                {
                    var intentMobile = new Intent(this, typeof(LoginActivity));
                    intentMobile.PutExtra("IsMobileNumberExisted", this.IsMobileNumberExisted);
                    intentMobile.PutExtra("MobileNumber", this.MobileNumber);
                    this.StartActivity(intentMobile);
                }
                else
                {
                    var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMessage), true);
                    Analytics.Track("Clicked Need Help Button", new Dictionary<string, object>() { { "MobileNumber", MobileNumber } });
                    var intent = new Intent(this, typeof(WebViewActivity));
                    intent.PutExtra("Title", string.Empty);
                    intent.PutExtra("Url", "http://app-support.example/" + Globalization.LocalizedString("UrlLanguage") + "/support/");
                    StartActivity(intent);
                    dialog?.Dismiss();
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Exported so the layout's onClick attribute can open the login screen by name.
        /// </summary>
        [Java.Interop.Export("tvSigninClicked")]
        public void tvSigninClicked(View sender)
        {
            try
            {
                var intentskip = new Intent(this, typeof(LoginActivity));
                this.StartActivity(intentskip);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Resets the countdown to 60 seconds and starts the timer. Calling it while the timer runs
        /// restarts the count from 60.
        /// </summary>
        private void StartOTPTimer()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    _timespan = new TimeSpan();
                    _timespan = TimeSpan.FromSeconds(60);
                    timer.Start();
                });
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        private bool ValidateMobileNumber()
        {
            try
            {
                var alert = DialogHelper.CreateAlert(this, Globalization.LocalizedString("Error"), "");
                var result = true;
                var mobileNo = etMobileNo.Text.Trim();
                if (mobileNo.IsNullOrEmpty())
                {
                    alert.SetMessage(Globalization.LocalizedString("MustEnterEmail"));
                    alert.Show();
                    result = false;
                }
                else if (mobileNo[0] == '0' && mobileNo.Length > 1)
                {
                     mobileNo = mobileNo.Remove(0, 1);
                    MobileNumber = SelectedInternationalDialCode + mobileNo;
                    result = true;
                }
                return result;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Resend for a new account, sharing the retry counter with the existing-account path. Each
        /// click is tracked with "Reach Max Trials". A code the backend reports as not sent shows
        /// the localized resend error instead of the server message.
        /// </summary>
        public void btnResendVerificationPinClicked(View sender)
        {
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            tvmessage.Visibility = ViewStates.Invisible;
            resendRetries++;
            if (resendRetries <= maxResendRetries)
            {
                Analytics.Track("Clicked Resend Verification Code Button", new Dictionary<string, object>() { { "Entered Mobile Number", MobileNumber }, { "Reach Max Trials", false } });
                var dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMessage), true);
                BLL.SendVerificationCode(new SendVerificationCodeRequest() { IsoCode = SelectedISOCode, MobileNumber = MobileNumber }).Success(result =>
                {
                    Analytics.Track("Signup Mobile Validation Pin Code Resent");
                    dialog?.Dismiss();
                    if (result.IsSent)
                    {
                        _serverSideRequestId = result.RequestId;
                        RunOnUiThread(() =>
                        {
                            dialog?.Dismiss();
                            StartOTPTimer();
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("VerifyMobileDesc"));
                        });
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("PinResendError"));
                            dialog?.Dismiss();
                        });
                    }
                }).Error(ex =>
                {
                    dialog?.Dismiss();
                    var msg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, msg);
                });
            }
            else
            {
                Analytics.Track("Clicked Resend Verification Code Button", new Dictionary<string, object>() { { "Entered Mobile Number", MobileNumber }, { "Reach Max Trials", true } });
                DialogHelper.ShowAlert(this, "", Globalization.LocalizedString("PinResendMaxRetriesErrorMsg"), () =>
                {
                    this.Finish();
                });
                dialog?.Dismiss();
            }
        }

        /// <summary>
        /// On success it takes the dial code, ISO code, tenant email addresses and flag from the
        /// server response. On failure it falls back to the fixed default. Both paths track the
        /// screen view.
        /// </summary>
        private void PrepareDefaultValues()
        {
            // The server default is fetched only on a fresh start. After a restore, the
            // saved selection is kept and only the screen view is tracked.
            if (!FromSaveInstance || string.IsNullOrEmpty(SelectedISOCode))
            {
                BLL.GetDefaultCountry(new DefaultCountryRequest()).Success(q =>
                {
                    RunOnUiThread(() =>
                    {
                        dialog?.Dismiss();
                        SelectedInternationalDialCode = q.Result.InternationalDialCode;
                        SelectedISOCode = q.Result.ISOCode;
                        TenantEmailAddresses = q.TenantEmailAddresses;
                        tvAreaCode.Text = "+" + q.Result.InternationalDialCode;
                        Flag = Resources.GetIdentifier("flag_" + q.Result.ISOCode.ToLower(), "drawable", PackageName);
                        imgFlag.SetImageResource(Flag);
                        country = new Country { DialCode = SelectedISOCode, Code = SelectedInternationalDialCode, Flag = Flag, IsSelected = true };
                    });
                    TrackEvent();
                }).Error(ex =>
                {
                    RunOnUiThread(() =>
                    {
                        dialog?.Dismiss();
                        SetDefaultCountryCode();
                        TrackEvent();

                        Logger.HandleExceptionAndGetErrorMsg(ex);
                    });
                });
            }
            else
            {
                dialog?.Dismiss();
                TrackEvent();
            }
        }

        private void TrackEvent()
        {
            Analytics.Track("Viewed Get Started Screen", new Dictionary<string, object>() { { "Type", "Mobile" }, { "Country", SelectedISOCode } });
        }

        /// <summary>
        /// ClearTask together with NewTask starts the home screen as the root of a fresh task, so
        /// the sign-in screens are removed from the back stack. Finish closes this activity as
        /// well.
        /// </summary>
        private void StartHomeTabBarActivity()
        {
            try
            {
                var intent = new Intent(this, HomeTabBarActivityClass);
                intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                StartActivity(intent);
                this.Finish();
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// The helper is created once, with the first callback and country. Later taps reuse it and
        /// add the sheet only when it is not already visible.
        /// </summary>
        private void AddBottomSheetWithCountryCodeList(Action<string, string, string, int> callbackonCountrySelected)
        {
            try
            {
                if (bottomSheetHelper == null)
                {
                    bottomSheetHelper = new CoutryCodeSelectionBottomSheetHelper(this, callbackonCountrySelected, country);
                }
                if (!BottomSheetHelperMethods.IsBottomSheetVisible)
                {
                    bottomSheetHelper.AddListBottomSheet();
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// The toolbar's Up arrow runs the same logic as the system back button. The method reports
        /// every menu item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    break;
            }

            return true;
        }

        /// <summary>
        /// Back clears the PIN first. On the PIN step it returns to the number step and hides the
        /// Up arrow. Otherwise it closes an open country sheet, and only then does it leave the
        /// activity. The keyboard is hidden in every case.
        /// </summary>
        public override void OnBackPressed()
        {
            pinEntry.Text = string.Empty;
            if (smsViewSwitcher.CurrentView.Id == MobileValidationStepTwoContainer.Id)
            {
                RunOnUiThread(() =>
                {
                    smsViewSwitcher.ShowPrevious();
                    SupportActionBar.SetDisplayHomeAsUpEnabled(false);
                    SupportActionBar.SetDisplayShowHomeEnabled(false);
                    progressBar.SetProgress(1, true);
                });
            }
            else if (BottomSheetHelperMethods.IsBottomSheetVisible)
            {
                BottomSheetHelperMethods.DismissBottomSheet();
            }
            else
            {
                base.OnBackPressed();
            }

            UIHelpers.HideSoftKeyboard(this);
        }

        /// <summary>
        /// Runs on every resume and reads static flags that EmailAddressSetupActivity and
        /// LoginActivity expose. When one of them is set and OTP is enabled, the switcher steps
        /// back one view and the Up arrow is hidden. Otherwise the flags are cleared, and on the
        /// PIN step the Up arrow is shown.
        /// </summary>
        public void HandleNavigation()
        {
            try
            {
                var currentView = smsViewSwitcher?.CurrentView;

                // The flags are cleared on each path so a single return from those screens is
                // handled only once.
                if (EmailAddressSetupActivity.IsBackPressedFromEmail || LoginActivity.IsMobileChangeFromLogin)
                {
                    if (isOtpEnabled)
                    {
                        progressBar.Progress = 2;
                        smsViewSwitcher?.ShowPrevious();
                        EmailAddressSetupActivity.IsBackPressedFromEmail = false;
                        LoginActivity.IsMobileChangeFromLogin = false;
                        SupportActionBar?.SetDisplayHomeAsUpEnabled(false);
                        SupportActionBar?.SetDisplayShowHomeEnabled(false);

                        return;
                    }
                }

                if(EmailAddressSetupActivity.IsBackPressedFromEmail)
                {
                    EmailAddressSetupActivity.IsBackPressedFromEmail = false;
                }

                if (LoginActivity.IsMobileChangeFromLogin)
                {
                    LoginActivity.IsMobileChangeFromLogin = false;
                }

                progressBar.SetProgress(1, true);

                if (currentView.Id == MobileValidationStepTwoContainer.Id)
                {
                    SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
                    SupportActionBar?.SetDisplayShowHomeEnabled(true);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Only the flag is updated here. The switch to the PIN step that OnCreate makes for this
        /// flag is not repeated.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            IsLoginWithOTP = intent.GetBooleanExtra("isLoginWithOTP", false);
        }

        /// <summary>
        /// Adding the layout listener here and removing it in OnPause keeps one registration per
        /// visible period. HandleNavigation then adjusts the step after the user returns from
        /// another screen.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            tvmessage.Visibility = ViewStates.Invisible;
            var vto = verificationscrollview.ViewTreeObserver;
            if (vto.IsAlive)
                vto.AddOnGlobalLayoutListener(this);

            HandleNavigation();
        }

        protected override void OnPause()
        {
            base.OnPause();
            verificationscrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }

        /// <summary>
        /// Disposing the timer stops further ticks. The handlers, the layout listener and any open
        /// country sheet are also removed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            timer.Dispose();
            UnRegisterEvents();
            verificationscrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            BottomSheetHelperMethods.DismissBottomSheet();
        }

        /// <summary>
        /// The key names must match those read in OnCreate and OnRestoreInstanceState.
        /// TimeSpan.Seconds is the seconds component, from 0 to 59, so 45 seconds remaining saves
        /// 45.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            try
            {
                outState.PutString("countryCode", tvAreaCode.Text);
                outState.PutInt("flagResource", Flag);
                outState.PutString("ISOCode", SelectedISOCode);
                outState.PutString("SelectedInternationalDialCode", SelectedInternationalDialCode);
                outState.PutString("MobileNumber", MobileNumber);
                outState.PutBoolean("isOtpEnabled", isOtpEnabled);
                outState.PutBoolean("IsLoginWithOTP", IsLoginWithOTP);

                viewIndex = smsViewSwitcher.DisplayedChild;
                outState.PutInt("VisibleContainer", viewIndex);
                outState.PutDouble("elapsedTime", startTime.Seconds);
                outState.PutString("serverSideRequestId", _serverSideRequestId);
                outState.PutBoolean("IsMobileNumberExisted", IsMobileNumberExisted);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Runs after OnCreate and reapplies the saved country, number, flow flags, request id and
        /// visible step. It then rebuilds the change-number row, the resend link and the help text.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            try
            {
                tvAreaCode.Text = savedInstanceState.GetString("countryCode");
                SelectedISOCode = savedInstanceState.GetString("ISOCode");
                SelectedInternationalDialCode = savedInstanceState.GetString("SelectedInternationalDialCode");

                Flag = Resources.GetIdentifier("flag_" + SelectedISOCode.ToLower(), "drawable", PackageName);
                imgFlag.SetImageResource(Flag);
                MobileNumber = savedInstanceState.GetString("MobileNumber");
                isOtpEnabled = savedInstanceState.GetBoolean("isOtpEnabled");
                IsLoginWithOTP = savedInstanceState.GetBoolean("IsLoginWithOTP");
                viewIndex = savedInstanceState.GetInt("VisibleContainer");

                var elapsedTime = savedInstanceState.GetDouble("elapsedTime");
                _serverSideRequestId = savedInstanceState.GetString("serverSideRequestId");
                IsMobileNumberExisted = savedInstanceState.GetBoolean("IsMobileNumberExisted");
                smsViewSwitcher.DisplayedChild = viewIndex;
                SetupMobileChangeText();
                SetupResendPinLabel();

                if (IsMobileNumberExisted)
                {
                    tvNeedHelp.Text = Globalization.LocalizedString("LoginWithPassword");
                }
                else
                {
                    tvNeedHelp.Text = Globalization.LocalizedString("NeedHelp");
                }

                // The countdown resumes from the saved seconds. Starting with a saved 20, the
                // label shows 0:20 at once and counts down to 0:00, and the tick after that
                // enables resend.
                _timespan = new TimeSpan();
                _timespan = TimeSpan.FromSeconds((long)elapsedTime);
                timer.Start();
                InitiateTimer();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// A touch-down outside the country sheet's container closes the sheet and hides the
        /// keyboard. Every event is still passed to the base class.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            try
            {
                if (ev.Action == MotionEventActions.Down)
                {
                    if (bottomSheetHelper != null && BottomSheetHelperMethods.IsBottomSheetVisible)
                    {
                        Android.Graphics.Rect outRect = new Android.Graphics.Rect();
                        list_bottomsheetcontainer.GetGlobalVisibleRect(outRect);

                        if (!outRect.Contains((int)ev.RawX, (int)ev.RawY))
                        {
                            UIHelpers.HideSoftKeyboard(this);
                            BottomSheetHelperMethods.DismissBottomSheet();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            return base.DispatchTouchEvent(ev);
        }

        /// <summary>
        /// Detects the keyboard by comparing the visible frame's bottom with the screen height. It
        /// then moves the current step's input and button layouts.
        /// </summary>
        public void OnGlobalLayout()
        {
            try
            {
                Rect r = new Rect();
                mainLayout.GetWindowVisibleDisplayFrame(r);

                var screenHeight = Resources.DisplayMetrics.HeightPixels;
                var keypadHeight = screenHeight - r.Bottom;
                keypadHeight = keypadHeight < 0 ? 0 : keypadHeight;
                // The keyboard counts as shown when it covers more than 15% of the screen. On a
                // 2000-pixel screen with the frame ending at 1200, the 800-pixel gap is more than
                // 300.
                this.isKeyboardVisible = keypadHeight > screenHeight * 0.15;

                var currentView = smsViewSwitcher?.CurrentView;

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                float heightPixels = (float)displayMetrics.HeightPixels;

                var width = (float)displayMetrics.WidthPixels;

                // Height divided by width. A 1920 x 1080 screen gives 1.777, which rounds to 1.78,
                // so the negative-margin branch below runs. A 2400 x 1080 screen gives 2.22, above
                // 1.78 and taller than 1600 pixels, so it does not.
                var aspectRatio = heightPixels / width;

                if (currentView?.Id == mobileValidationStepOneContainer?.Id)
                {
                    RunOnUiThread(() =>
                    {
                        if (isKeyboardVisible)
                        {
                            registration_mainlayout.Post(() =>
                            {
                                // On those shorter screens the input layout is pulled up by a
                                // negative top margin, so the heading above it moves off screen.
                                if (Math.Round((float)aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    (stepOneInputLayout.LayoutParameters as RelativeLayout.LayoutParams).SetMargins(0, -(tvMobileValidationEnterMobileNo.Top - 20), 0, 0);
                                }
                                // A bottom margin equal to the keyboard height keeps the send
                                // button above the keyboard. Both changes are posted so they apply
                                // after the current layout pass.
                                var layoutParams = (firstcontainer_btnLayout.LayoutParameters as RelativeLayout.LayoutParams);
                                layoutParams.SetMargins(0, 0, 0, keypadHeight);
                                firstcontainer_btnLayout.LayoutParameters = layoutParams;
                            });
                        }
                        else
                        {
                            registration_mainlayout.Post(() =>
                            {
                                if (Math.Round((float)aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    (stepOneInputLayout.LayoutParameters as RelativeLayout.LayoutParams).SetMargins(0, 0, 0, 0);
                                }
                                var layoutParams = (firstcontainer_btnLayout.LayoutParameters as RelativeLayout.LayoutParams);
                                layoutParams.SetMargins(0, 0, 0, 0);
                                firstcontainer_btnLayout.LayoutParameters = layoutParams;
                            });
                        }
                    });
                }
                else if (currentView?.Id == MobileValidationStepTwoContainer?.Id)
                {
                    RunOnUiThread(() =>
                    {
                        if(isKeyboardVisible)
                        {
                            registration_mainlayout.Post(() =>
                            {
                                if (Math.Round((float)aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    (stepTwoInputLayout.LayoutParameters as RelativeLayout.LayoutParams).SetMargins(0, -(linearLayoutChange.Top - 20), 0, 0);
                                }
                                // On the PIN step the same bottom margin lifts the PIN layout
                                // above the keyboard.
                                var layoutParams = (pincodeLayout.LayoutParameters as RelativeLayout.LayoutParams);
                                layoutParams.SetMargins(0, 0, 0, keypadHeight);
                                pincodeLayout.LayoutParameters = layoutParams;
                            });
                        }
                        else
                        {
                            registration_mainlayout.Post(() =>
                            {
                                if (Math.Round((float)aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    (stepTwoInputLayout.LayoutParameters as RelativeLayout.LayoutParams).SetMargins(0, 0, 0, 0);
                                }
                                // With the keyboard hidden, the margins go back to zero.
                                var layoutParams = (pincodeLayout.LayoutParameters as RelativeLayout.LayoutParams);
                                layoutParams.SetMargins(0, 0, 0, 0);
                                pincodeLayout.LayoutParameters = layoutParams;
                            });
                        }
                    });
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// The number is read from the accountRegisterationRequest field, so it is null until that
        /// field is assigned.
        /// </summary>
        public void TrackEventVerifyCredentialsExisting()
        {
            Analytics.Track("Viewed Verify Credentials Screen", new Dictionary<string, object>()
                            {
                                { "Entered Mobile Number", accountRegisterationRequest?.MobileNumber },
                                { "Account Status", "Existing" },
                                { "Type", "Mobile" }
                            });
        }

        /// <summary>
        /// Same event as the existing-account version, with "New" as the account status and the
        /// number again read from the registration request field.
        /// </summary>
        public void TrackEventVerifyCredentialNew()
        {
            Analytics.Track("Viewed Verify Credentials Screen", new Dictionary<string, object>()
                            {
                                { "Entered Mobile Number", accountRegisterationRequest?.MobileNumber },
                                { "Account Status", "New" },
                                { "Type", "Mobile" }
                            });
        }

        /// <summary>
        /// Tracks a PIN request on the sign-in path.
        /// </summary>
        public void TrackEventRequestedPinCodeSignin()
        {
            Analytics.Track("Requested Pin Code", new Dictionary<string, object>()
                            {
                                { "Screen", "Sign In" },
                                { "Verification Method ", "Mobile number" },
                            });
        }

        /// <summary>
        /// Tracks a PIN request on the sign-up path.
        /// </summary>
        public void TrackEventRequestedPinCodeSignUp()
        {
            Analytics.Track("Requested Pin Code", new Dictionary<string, object>()
                            {
                                { "Screen", " Sign Up" },
                                { "Verification Method", "Mobile number" },
                            });
        }
    }

}
