/*
 * Runs a two-step password reset. The first step takes an email address or a mobile number, and
 * the second takes the PIN the server sends. Step one builds a ResetPasswordRequest, calls
 * BLL.ResetPassword and keeps the returned request id in _serverSideRequestId. When all PIN digits
 * are in, that id and the PIN are copied into the same request and sent as step two; on success
 * the serialized request goes to EmailAddressSetupActivity. A one-second timer counts down 60
 * seconds before the resend label is enabled, and the saved-state bundle carries the country,
 * mode, request id, request and remaining seconds across recreation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Android.Content;
using Zaldazo.Backend.Service.ServiceModel;
using AndroidX.Core.Widget;
using Com.Alimuzaffar.Lib.Pin;
using Android.App;
using Android.Graphics;
using Zaldazo.Droid.Core;
using Android.Text;
using AndroidX.Core.Content;
using Android.Util;
using ServiceStack.Text;
using System.Timers;
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Content.PM;
using AndroidX.CoordinatorLayout.Widget;
using Android.Graphics.Drawables;
using AndroidX.Annotations;
using Android.Graphics.Drawables.Shapes;
using Android.Views;
using Android.Widget;
using Java.Interop;
using ServiceStack;
using View = Android.Views.View;
using Boolean = System.Boolean;
using String = System.String;
using Animation = Android.Views.Animations.Animation;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// The activity is locked to portrait with pan-on-keyboard input. It also listens to global
    /// layout changes, so it can lift its button and PIN rows above the soft keyboard, and to
    /// touches, so it can hide the keyboard.
    /// </summary>
    [Activity(Theme = "@style/NewTutorialTheme", Label = "", ScreenOrientation = (ScreenOrientation.Portrait), WindowSoftInputMode = (SoftInput.AdjustPan))]
    public class ResetPasswordActivity : BaseActivity, View.IOnTouchListener, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private EditText etInput;
        private VerificationSelectionBottomSheetHelper verificationSelectionBottomSheetHelper;
        private CoutryCodeSelectionBottomSheetHelper coutryCodeSelectionBottomSheetHelper;
        /// <summary>
        /// This is the same view as resetpasswordviewswitcher below, because OnCreate looks both up
        /// by the resetpassword_viewswitcher id. The code moves between the input step and the PIN
        /// step with ShowNext and ShowPrevious on it.
        /// </summary>
        private ViewSwitcher resetpasswordViewSwitcher;
        private TextView tvInputChange, tvTimer, tvDidntRecivePin, tvverifyHeader, tvHeader, tvmessage;
        /// <summary>
        /// Holds the trimmed input from the last press of the send button.
        /// btnSendVerificationPinClicked sets it before it chooses the mobile, email or username
        /// path.
        /// </summary>
        public string InputString;
        /// <summary>
        /// The one request object that both steps share. Each step-one send creates it again. Step
        /// two and resends then change its RequestId, AuthCode and StepNo in place, and its JSON is
        /// saved with the instance state.
        /// </summary>
        public ResetPasswordRequest resetRequest { get; set; }
        private Toolbar toolbar;
        private int LocaitonCountryId;
        private string PinCodeResponse;
        private String SelectedISOCode;
        private Boolean PinCodeRequestEnabled;
        /// <summary>
        /// Set to true when the user reached step two through the channel-choice sheet.
        /// OnRestoreInstanceState then shows SavedInstMobileNumber or SavedInstanceEmail, which
        /// come from the server reply, instead of the typed input.
        /// </summary>
        private Boolean FromBottomSheet = false;
        public String PinCode = string.Empty;
        /// <summary>
        /// Counts every resend press, including the one that goes over the limit. It is compared
        /// with maxResendRetries after it has been incremented.
        /// </summary>
        private int resendRetries = 0;
        /// <summary>
        /// A System.Timers.Timer with a 1000 ms interval. Its Elapsed event fires off the UI
        /// thread, so InitiateTimer moves each tick onto the UI thread before it touches views.
        /// </summary>
        private Timer timer;
        
        /// <summary>
        /// The time left in the PIN countdown. It is set to 60 seconds when the countdown restarts,
        /// loses one second per tick, and the countdown ends once it drops below zero.
        /// </summary>
        private TimeSpan _timespan;
        private TimeSpan _oneSecond;
        private PinEntryEditText pinEntry;
        public Action<bool, string, int> OnAuthenticatedCallback;

        /// <summary>
        /// Because the counter is incremented before the check, resend presses 1 to 10 reach the
        /// server and press 11 shows the limit alert and closes the screen.
        /// </summary>
        private int maxResendRetries = 10;

        /// <summary>
        /// The loading dialog created in OnCreate. PrepareDefaultValues dismisses it, and every
        /// later step request shows it again and dismisses it when done.
        /// </summary>
        private ProgressDialog dialog;
        /// <summary>
        /// The request id from the latest successful step-one or resend reply.
        /// RaiseAllPinDigitsFilled copies it into resetRequest.RequestId so that step two refers to
        /// the same server request.
        /// </summary>
        private string _serverSideRequestId;
        private LinearLayout bottom_sheet_container, list_bottomsheetcontainer, firstcontainer_btnLayout, pincodeLayout,
            MainLayoutInputSection;
        private RelativeLayout resetPasswordStepOneContainer, OTPValidationStepTwoContainer;
        private TextView tvAreaCode;
        private ImageView imgFlag;
        LinearLayout CountryCodeLayout;
        public String SelectedInternationalDialCode;
        public string MobileNumber, UserEmail;
        public string SavedInstMobileNumber, SavedInstanceEmail;
        /// <summary>
        /// Filled from the default-country reply in PrepareDefaultValues.
        /// </summary>
        private Zaldazo.Backend.Service.ServiceModel.Types.TenantEmailAddresses tenantEmailAddresses;
        /// <summary>
        /// The drawable id of the flag that is shown. Resources.GetIdentifier gives 0 when no
        /// flag_&lt;iso&gt; drawable exists.
        /// </summary>
        [DrawableRes]
        public int Flag { get; set; }
        /// <summary>
        /// Built from the default-country reply. It is handed to the country picker sheet when that
        /// helper is first created.
        /// </summary>
        private CountryPicker.Country country { get; set; }
        /// <summary>
        /// Selects VerificationMethod.Mobile or VerificationMethod.Email for username-based
        /// requests, and is saved across recreation.
        /// </summary>
        public bool IsMobile { get; set; }
        /// <summary>
        /// Set when OnCreate receives a bundle. PrepareDefaultValues then skips the server lookup,
        /// so the restored country is not overwritten.
        /// </summary>
        private bool FromSaveInstance { get; set; }

        private LinearLayout StepOneContainer, StepTwoContainer, linearLayoutChange;

        private RelativeLayout resetpasswordLayout, resetpassword_mainlayout;
        private ViewSwitcher resetpasswordviewswitcher;
        private TextView tvVerifyDesc, tvvalidationmessage, tvEnterInput, tvNeedHelp, tvMobileChangeClick;
        private OTPVerificationOption selectedverificationoption;
        private AdvancedButton btnSendVerificationCode;
        private ClickableURLSpan resendPin;
        private ImageView imgCuraicon;
        private NestedScrollView resetpasswordscrollview;
        /// <summary>
        /// Set by OnGlobalLayout when the hidden part of the screen is more than 15% of its height.
        /// </summary>
        private Boolean isKeyboardVisible = false;
        private CoordinatorLayout resetmainLayout;
        private ProgressBar progressBar;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // A window feature has to be requested before content is set, which is why this comes
            // ahead of base.OnCreate and SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);
            this.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.resetpassword);
            etInput = FindViewById<EditText>(Resource.Id.etInput);
            resetpasswordViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.resetpassword_viewswitcher);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            pinEntry = FindViewById<PinEntryEditText>(Resource.Id.txt_pin_entry);
            tvTimer = FindViewById<TextView>(Resource.Id.tvTimer);
            tvDidntRecivePin = FindViewById<TextView>(Resource.Id.tvDidntRecivePin);
            tvHeader = FindViewById<TextView>(Resource.Id.tvHeader);
            resetPasswordStepOneContainer = FindViewById<RelativeLayout>(Resource.Id.firstContainer);
            OTPValidationStepTwoContainer = FindViewById<RelativeLayout>(Resource.Id.secondContainer);
            tvAreaCode = FindViewById<TextView>(Resource.Id.tvAreaCode);
            imgFlag = FindViewById<ImageView>(Resource.Id.imgFlag);
            CountryCodeLayout = FindViewById<LinearLayout>(Resource.Id.CountryCodeLayout);
            MainLayoutInputSection = FindViewById<LinearLayout>(Resource.Id.MainLayoutInputSection);
            resetpassword_mainlayout = FindViewById<RelativeLayout>(Resource.Id.resetpassword_mainlayout);

            resetpasswordLayout = FindViewById<RelativeLayout>(Resource.Id.resetpassword_mainlayout);
            resetpasswordviewswitcher = FindViewById<ViewSwitcher>(Resource.Id.resetpassword_viewswitcher);
            tvVerifyDesc = FindViewById<TextView>(Resource.Id.tvVerifyDesc);
            tvInputChange = FindViewById<TextView>(Resource.Id.tvInputChange);
            tvMobileChangeClick = FindViewById<TextView>(Resource.Id.tvMobileChangeClick);
            // The header and validation texts are looked up inside the main reset layout instead
            // of the whole window.
            tvverifyHeader = resetpasswordLayout.FindViewById<TextView>(Resource.Id.tvverifyHeader);
            tvvalidationmessage = resetpasswordLayout.FindViewById<TextView>(Resource.Id.tvvalidationmessage);
            btnSendVerificationCode = FindViewById<AdvancedButton>(Resource.Id.btnSendVerificationCode);
            bottom_sheet_container = FindViewById<LinearLayout>(Resource.Id.bottom_sheet_container);
            imgCuraicon = toolbar.FindViewById<ImageView>(Resource.Id.imgCuraicon);
            resetmainLayout = FindViewById<CoordinatorLayout>(Resource.Id.resetPassword_Layout);
            resetpasswordscrollview = FindViewById<NestedScrollView>(Resource.Id.resetpassword_scrollview);

            firstcontainer_btnLayout = FindViewById<LinearLayout>(Resource.Id.firstcontainer_btnLayout);
            tvEnterInput = FindViewById<TextView>(Resource.Id.tvEnterInput);

            pincodeLayout = FindViewById<LinearLayout>(Resource.Id.pincodeLayout);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            tvNeedHelp = FindViewById<TextView>(Resource.Id.tvNeedHelp);

            list_bottomsheetcontainer = FindViewById<LinearLayout>(Resource.Id.list_bottomsheetcontainer);
            StepOneContainer = FindViewById<LinearLayout>(Resource.Id.StepOneContainer);
            StepTwoContainer = FindViewById<LinearLayout>(Resource.Id.StepTwoContainer);

            linearLayoutChange = FindViewById<LinearLayout>(Resource.Id.linearLayoutChange);
            tvmessage = FindViewById<TextView>(Resource.Id.tvmessage);

            if (pinEntry != null)
            {
                // Registers a PIN-complete listener that holds this activity. Step two starts from
                // RaiseAllPinDigitsFilled once a full PIN is available.
                pinEntry.SetOnPinEnteredListener(new UserPinMobileValidationSignupEnteredListener(this));
            }

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_arrow_back_white_24dp);

            // The toolbar logo depends on the language: Arabic gets its own image.
            if (Globalization.isArabic)
            {
                imgCuraicon.SetImageResource(Resource.Drawable.arabicloginbgview);
            }
            else
            {
                imgCuraicon.SetImageResource(Resource.Drawable.login_logo);
            }
            FontHelper.ApplyGradientTextColor(tvHeader);
            FontHelper.ApplyGradientTextColor(tvverifyHeader);
            // The loading dialog appears at once and stays up until PrepareDefaultValues has
            // fetched the default country, or has found restored state and skipped the fetch.
            dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMsg), true, false);
            // The same action is passed to several callback positions of GetUserLocation below.
            // Whichever of those paths fires, it leads into PrepareDefaultValues.
            Action prepareUserLocationAction = () => PrepareDefaultValues();
            SetupResendPinLabel();
            // The timer is set up here but not started. StartOTPTimer, SetupValuefromBottomSheet
            // and OnRestoreInstanceState are the ones that start it.
            timer = new Timer();
            _timespan = new TimeSpan();
            _timespan = TimeSpan.FromSeconds(60);
            _oneSecond = new TimeSpan(0, 0, 0, 1);
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
            // The messages are Invisible, so they keep their space. The country-code row is Gone
            // until the input parses as a number.
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            tvmessage.Visibility = ViewStates.Invisible;
            CountryCodeLayout.Visibility = ViewStates.Gone;

            // Detaching first means each handler ends up attached once, even if this runs again on
            // the same views.
            UnRegisterEvents();
            RegisterEvents();

            // Puts the send button in its disabled, gray state, because the input is still empty
            // at this point.
            SetupButtonBackgroundColor();
            UIHelpers.DismissKeyboardonTouch(this,resetpasswordLayout);
            // After recreation the country comes from the bundle, and FromSaveInstance stops
            // PrepareDefaultValues from replacing it with the server default.
            if (savedInstanceState != null)
            {
                FromSaveInstance = true;
                tvAreaCode.Text = savedInstanceState.GetString("countryCode");
                SelectedISOCode = savedInstanceState.GetString("ISOCode");
                SelectedInternationalDialCode = savedInstanceState.GetString("SelectedInternationalDialCode");
                // The resource name is "flag_" plus the lower-cased ISO code, so ISO "AB" looks up
                // drawable flag_ab.
                Flag = this.Resources.GetIdentifier("flag_" + SelectedISOCode.ToLower(), "drawable", this.PackageName);
                imgFlag.SetImageResource(Flag);
            }
            else
            {
                SetDefaultCountryCode();
            }
            // The default-country lookup runs through the location helper's callbacks, and the
            // screen-view analytics event is sent right after.
            GeoLocationHelper.GetUserLocation(this, prepareUserLocationAction, prepareUserLocationAction, null, null, prepareUserLocationAction, prepareUserLocationAction);
            Analytics.Track("Viewed Forgot Password");
        }

        /// <summary>
        /// tvMobileChangeClick is not attached here. SetupMobileChangeText attaches it when step
        /// two is shown, and UnRegisterEvents detaches it.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                tvNeedHelp.Click += TvNeedHelp_Click;
                etInput.AfterTextChanged += afterInput_TextChanged;
                etInput.FocusChange += inputText_Focused;
                tvDidntRecivePin.Click += ResendPin_OnClickAction;

            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Logs the help tap only when a request already exists. The logged value is the email or
        /// the mobile number, whichever matches the request's method. It then opens WebViewActivity
        /// with an empty title and a support page URL whose path takes the localized "UrlLanguage"
        /// string.
        /// </summary>
        private void TvNeedHelp_Click(object sender, EventArgs e)
        {
            try
            {
                if (resetRequest != null)
                {
                    var eventName = "Clicked Need Help Button";
                    var eventArgs = new Dictionary<string, object>();
                    eventArgs.Add("Entered Email/Mobile Number", resetRequest?.VerificationMethod == VerificationMethod.Email ? resetRequest?.UserEmail : resetRequest?.MobileNumber);
                    Analytics.Track(eventName, eventArgs);
                }
                Intent webViewIntent = new Intent(this, typeof(WebViewActivity));
                webViewIntent.PutExtra("Title", string.Empty);
                webViewIntent.PutExtra("Url", "http://support.example/" + Globalization.LocalizedString("UrlLanguage") + "/support/");
                this.StartActivity(webViewIntent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        private void UnRegisterEvents()
        {
            try
            {
                tvNeedHelp.Click -= TvNeedHelp_Click;
                etInput.AfterTextChanged -= afterInput_TextChanged;
                etInput.FocusChange -= inputText_Focused;
                tvDidntRecivePin.Click -= ResendPin_OnClickAction;
                tvMobileChangeClick.Click -= Changemobilenumber_OnClickAction;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// The country-code row is shown only while the text parses as a long. For example,
        /// "5550100" shows it, while "name@mail" or an empty field hides it. Leading and trailing
        /// spaces or a leading sign still parse, but more than 19 digits do not. The button state
        /// is refreshed after every edit.
        /// </summary>
        private void afterInput_TextChanged(object sender, AfterTextChangedEventArgs e)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    var isInt = long.TryParse(etInput.Text, out long val);
                    CountryCodeLayout.Visibility = isInt ? ViewStates.Visible : ViewStates.Gone;
                    SetupButtonBackgroundColor();
                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// The button is enabled exactly when the text is non-empty. Whitespace-only text counts as
        /// non-empty here, and btnSendVerificationPinClicked later trims it and reports
        /// InvalidInput.
        /// </summary>
        private void SetupButtonBackgroundColor()
        {
            try
            {
                if (String.IsNullOrEmpty(etInput.Text))
                {
                    btnSendVerificationCode.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cell_darkgrayrectangle_selector));
                    btnSendVerificationCode.Enabled = false;
                }
                else
                {
                    btnSendVerificationCode.SetBackgroundDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.input_layout_lightblue_border));
                    btnSendVerificationCode.Enabled = true;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

        }
        /// <summary>
        /// Swaps the input section's background between a focused look and the normal border look.
        /// </summary>
        private void inputText_Focused(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                MainLayoutInputSection.Background = ContextCompat.GetDrawable(this, Resource.Drawable.newinputlayoutselector);
            }
            else
            {
                MainLayoutInputSection.Background = ContextCompat.GetDrawable(this, Resource.Drawable.input_layout_border);
            }
        }
        /// <summary>
        /// The resend label starts in the same dimmed color that InitiateTimer uses while the
        /// countdown runs. Whether it is clickable is left to the timer ticks.
        /// </summary>
        private void SetupResendPinLabel()
        {
            try
            {
                tvDidntRecivePin.SetTextColor(Color.ParseColor("#801C8899"));
                var resendPinText = Globalization.LocalizedString("ResendPin");
                tvDidntRecivePin.SetText(resendPinText, TextView.BufferType.Spannable);

            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// A tap on the resend label goes through the same path as the resend button, with no view
        /// passed in.
        /// </summary>
        private void ResendPin_OnClickAction(object sender, EventArgs e)
        {
            try
            {
                btnResendVerificationPinClicked(null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        /// <summary>
        /// Called after the user picks a channel for input that is neither a mobile number nor an
        /// email. The analytics event runs before ResetPasswordByUserName replaces resetRequest, so
        /// its method value comes from any earlier request, or is null.
        /// </summary>
        public void SetupValuefromBottomSheet(bool isMobile)
        {
            try
            {
                var eventName = "Requested Pin Code";
                var eventArgs = new Dictionary<string, object>();
                eventArgs.Add("Screen", "Forgot Password");
                eventArgs.Add("Verification Method", resetRequest?.VerificationMethod.ToString());
                Analytics.Track(eventName, eventArgs);

                // ResetHeaders also sets IsMobile, and ResetPasswordByUserName reads IsMobile to
                // pick the VerificationMethod, so this call has to come first.
                ResetHeaders(isMobile);
                // On this path the countdown starts when the channel is chosen, before the server
                // has answered.
                RunOnUiThread(() =>
                {
                    timer.Start();
                });
                // Clears any earlier PIN, so the new code is typed into an empty field.
                pinEntry.Text = string.Empty;
                FromBottomSheet = true;
                ResetPasswordByUserName();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Sets IsMobile and picks the step-two header and description strings for mobile or email
        /// verification.
        /// </summary>
        public void ResetHeaders(bool isMobile)
        {
            try
            {
                IsMobile = isMobile;
                if (!isMobile)
                {
                    tvverifyHeader.Text = Globalization.LocalizedString("VerifyEmailAdd");
                    tvVerifyDesc.Text = Globalization.LocalizedString("VerifyEmailAddDesc");
                }
                else
                {
                    tvverifyHeader.Text = Globalization.LocalizedString("VerifyMobileNumber");
                    tvVerifyDesc.Text = Globalization.LocalizedString("MobileDesctxt");
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Does nothing when given null or an empty string, which leaves the previous destination
        /// text and focus as they were. Otherwise it shows where the PIN was sent and a "Change"
        /// link, and puts focus on the PIN field.
        /// </summary>
        public void SetupMobileChangeText(string InputString)
        {
            if (!string.IsNullOrEmpty(InputString))
            {

                if (Globalization.isArabic)
                {
                    linearLayoutChange.LayoutDirection = Android.Views.LayoutDirection.Rtl;
                }
                else
                {
                    linearLayoutChange.LayoutDirection = Android.Views.LayoutDirection.Ltr;

                }
                tvMobileChangeClick.Text = Globalization.LocalizedString("Change");
                // Removing before adding keeps a single click handler, even though this method
                // runs on every step-one success and on every restore.
                tvMobileChangeClick.Click -= Changemobilenumber_OnClickAction;
                tvMobileChangeClick.Click += Changemobilenumber_OnClickAction;
                tvMobileChangeClick.SetTextColor(Color.ParseColor("#05879B"));
                tvInputChange.Text = InputString;
                // The 500 ms delay lets the view switch finish before the PIN field takes focus
                // and the soft keyboard is requested.
                Handler handler = new Handler();
                handler.PostDelayed(() =>
                {
                    pinEntry.RequestFocus();
                    InputMethodManager i = (InputMethodManager)GetSystemService(InputMethodService);
                    i.ShowSoftInput(pinEntry, ShowFlags.Implicit);
                }, 500);
            }
        }
        /// <summary>
        /// Goes back to the input step and hides both messages, so old errors do not show up there.
        /// </summary>
        private void Changemobilenumber_OnClickAction(object sender, EventArgs e)
        {
            try
            {
                tvvalidationmessage.Visibility = ViewStates.Invisible;
                tvmessage.Visibility = ViewStates.Invisible;
                resetpasswordviewswitcher?.ShowPrevious();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Sends the step-one request again with the current resetRequest, and on success restarts
        /// the 60-second countdown. Once the retry limit has passed, it shows an alert whose
        /// callback finishes the activity.
        /// </summary>
        public void btnResendVerificationPinClicked(View sender)
        {
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            tvmessage.Visibility = ViewStates.Invisible;
            // Example: after ten resends resendRetries is 10. The eleventh press makes it 11,
            // which is more than 10, so the else branch runs.
            resendRetries++;
            if (resendRetries <= maxResendRetries)
            {
                try
                {
                    // This local dialog hides the field of the same name, so each resend shows and
                    // dismisses its own loading dialog.
                    ProgressDialog dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.LoadingMsg), true, false);
                    // StepNo goes back to One because a failed PIN attempt leaves the shared
                    // request at step Two.
                    resetRequest.StepNo = PasswordResetStep.One;
                    BLL.ResetPassword(resetRequest).Success(result =>
                    {
                        dialog?.Dismiss();
                        if (result.isValid)
                        {
                            var eventName = "Clicked Resend Verification Code Button";
                            var eventArgs = new Dictionary<string, object>();
                            eventArgs.Add("Entered Mobile Number", resetRequest?.MobileNumber);
                            eventArgs.Add("Reach Max Trials", false);
                            Analytics.Track(eventName, eventArgs);
                            string messgeKey = resetRequest.VerificationMethod == VerificationMethod.Mobile ? Globalization.LocalizedString("VerifyMobileDesc") : Globalization.LocalizedString("VerifyEmailAddress");
                            // The new request id replaces the old one, so the next PIN submission
                            // sends this id.
                            _serverSideRequestId = result.RequestId;
                            verificationmethod = resetRequest.VerificationMethod;
                            RunOnUiThread(() =>
                            {
                                dialog?.Dismiss();
                                // Restarts the countdown at 60 seconds and shows a confirmation
                                // alert worded for mobile or email.
                                StartOTPTimer();
                                DialogHelper.ShowAlert(this, messgeKey, null, null);
                            });
                        }
                        else
                        {
                            RunOnUiThread(() => {

                                // Uses the server's error text, or a generic localized message
                                // when that text is null or empty.
                                string errMessage = string.IsNullOrEmpty(result.ErrorMsg) ? Globalization.LocalizedString("GenericErrorMsg") : result.ErrorMsg;
                                tvvalidationmessage.Visibility = ViewStates.Visible;
                                tvvalidationmessage.SetTextColor(Color.Red);
                                tvvalidationmessage.Text = errMessage;
                            });
                        }
                    }, true).Error(ex =>
                    {
                        // A transport failure shows an error alert instead of the inline
                        // validation message.
                        dialog?.Dismiss();
                        var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, str);
                    }, true);
                }
                catch (Exception ex)
                {
                    dialog?.Dismiss();
                    Logger.LogException(ex);
                }
            }
            else
            {
                // Over the limit, no request is sent. The event is logged with "Reach Max Trials"
                // set to true.
                var eventName = "Clicked Resend Verification Code Button";
                var eventArgs = new Dictionary<string, object>();
                eventArgs.Add("Entered Mobile Number", resetRequest?.MobileNumber);
                eventArgs.Add("Reach Max Trials", true);
                Analytics.Track(eventName, eventArgs);
                DialogHelper.ShowAlert(this, "", Globalization.LocalizedString("PinResendMaxRetriesErrorMsg"), () => { this.Finish(); });
            }
        }

        /// <summary>
        /// Resets the remaining time to 60 seconds on the UI thread and starts the timer. Calling
        /// Start on a timer that is already running leaves it running.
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
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Each one-second tick only hands off to InitiateTimer, which does its work on the UI
        /// thread.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                InitiateTimer();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Each tick shows the remaining time and then lowers it by one second, so a 60-second run
        /// shows 1:00 down to 0:00. On the next tick the value is -0:01, which stops the timer and
        /// makes the resend label clickable again.
        /// </summary>
        public void InitiateTimer()
        {
            try
            {
                RunOnUiThread(() =>
               {
                   // While the time is zero or more, the label shows it in m:ss format, for
                   // example 45 seconds as "0:45", and resend stays disabled.
                   if (_timespan >= TimeSpan.Zero)
                   {
                       tvTimer.Visibility = ViewStates.Visible;
                       tvTimer.Text = _timespan.ToString(@"m\:ss");
                       _timespan = _timespan.Subtract(_oneSecond);
                       tvDidntRecivePin.Clickable = false;
                       tvDidntRecivePin.Enabled = false;
                       tvDidntRecivePin.SetTextColor(Color.ParseColor("#801C8899"));
                       // startTime mirrors the remaining time after each step. OnSaveInstanceState
                       // saves it so the countdown can continue after recreation.
                       startTime = _timespan;
                   }
                   else
                   {
                       // Stopping here ends the ticks. The timer does not start again until a new
                       // send, a resend or a restore.
                       timer.Stop();
                       tvTimer.Visibility = ViewStates.Invisible;
                       tvDidntRecivePin.Clickable = true;
                       tvDidntRecivePin.Enabled = true;
                       tvDidntRecivePin.SetTextColor(Color.ParseColor("#1C8899"));
                       startTime = _timespan;
                   }
               });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Opens EmailAddressSetupActivity and passes the flag plus resetRequest as a JSON string.
        /// The request then holds the RequestId and AuthCode that step two accepted.
        /// </summary>
        public void ContinueWithAddingPassword(bool fromResetPassword)
        {
            try
            {
                Intent emailAddressSetupIntent = new Intent(this, typeof(EmailAddressSetupActivity));
                emailAddressSetupIntent.PutExtra("fromResetPassword", fromResetPassword);
                emailAddressSetupIntent.PutExtra("resetRequest", JsonSerializer.SerializeToString(resetRequest));
                StartActivity(emailAddressSetupIntent);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Stores the PIN and binds resetRequest to the latest server request id before step two is
        /// sent. The AuthCode is set on the UI thread, right before
        /// ResetPasswordByUserNameOrEmailStep2 runs.
        /// </summary>
        public void RaiseAllPinDigitsFilled(string pin)
        {
            PinCode = pin;
            resetRequest.RequestId = _serverSideRequestId;
            RunOnUiThread(() =>
            {
                resetRequest.AuthCode = PinCode;
                ResetPasswordByUserNameOrEmailStep2();
            });
        }


        /// <summary>
        /// The step-one request for plain usernames. It creates a new resetRequest whose method
        /// follows IsMobile. On success it saves the request id, shows the destination the server
        /// reports, and switches to the PIN step.
        /// </summary>
        private void ResetPasswordByUserName()
        {
            try
            {
                resetRequest = new ResetPasswordRequest()
                {
                    Username = etInput.Text.Trim(),
                    StepNo = PasswordResetStep.One,
                    AuthCode = PinCode,
                    VerificationMethod = IsMobile ? VerificationMethod.Mobile : VerificationMethod.Email
                };
                dialog?.Show();
                BLL.ResetPassword(resetRequest).Success(result =>
                {
                    try
                    {
                        dialog?.Dismiss();
                        if (result.isValid)
                        {
                            _serverSideRequestId = result.RequestId;
                            // This is replaced right away by SetupMobileChangeText, unless the
                            // value passed there is null or empty, in which case the email text
                            // stays.
                            tvInputChange.Text = result.UserEmail;
                            // A progress value of 2 marks the PIN step, and OnBackPressed sets it
                            // back to 1.
                            progressBar.Progress = 2;
                            if (IsMobile)
                            {
                                SetupMobileChangeText(result.MobileNumber);
                                verificationmethod = VerificationMethod.Mobile;
                                // The server-reported destination is kept so
                                // OnRestoreInstanceState can show it again when FromBottomSheet is
                                // set.
                                SavedInstMobileNumber = result.MobileNumber;
                            }
                            else
                            {
                                SetupMobileChangeText(result.UserEmail);
                                verificationmethod = VerificationMethod.Email;
                                SavedInstanceEmail = result.UserEmail;
                            }
                            resetpasswordviewswitcher.ShowNext();
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                // An invalid reply leaves the screen on step one and shows the
                                // server's message, or a generic one when the server gives none.
                                string errMessage = string.IsNullOrEmpty(result.ErrorMsg) ? Globalization.LocalizedString("GenericErrorMsg") : result.ErrorMsg;
                                tvmessage.Visibility = ViewStates.Visible;
                                tvmessage.SetTextColor(Color.Red);
                                tvmessage.Text = errMessage;
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, str);
                    }
                }, true).Error(ex =>
                {
                    dialog?.Dismiss();
                    var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = str;
                }, true);
            }
            catch (Exception ex)
            {
                // Any exception raised while sending only dismisses the loading dialog, and no
                // message is shown.
                dialog?.Dismiss();
                var str = Logger.HandleExceptionAndGetErrorMsg(ex);
            }
        }

        /// <summary>
        /// Sends the PIN as step two of the same request. On success it moves on to password setup;
        /// on failure it shows the error under the PIN field.
        /// </summary>
        private void ResetPasswordByUserNameOrEmailStep2()
        {
            try
            {
                // StepNo has to be Two here. Resends set it back to One, so it is set again on
                // every submission.
                resetRequest.StepNo = PasswordResetStep.Two;
                dialog.Show();
                BLL.ResetPassword(resetRequest).Success(result =>
                {
                    try
                    {
                        var eventName = "Submitted Reset Password PIN Code";
                        var eventArgs = new Dictionary<string, object>();
                        eventArgs.Add("Credentials Type", resetRequest.VerificationMethod == VerificationMethod.Email ? "Email" : "Mobile Number");
                        Analytics.Track(eventName, eventArgs);
                        dialog?.Dismiss();
                        if (result.isValid)
                        {
                            // Copies the id in again before resetRequest is serialized for the
                            // next activity.
                            resetRequest.RequestId = _serverSideRequestId;
                            verificationmethod = resetRequest.VerificationMethod;
                            ContinueWithAddingPassword(true);
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                string errMessage = string.IsNullOrEmpty(result.ErrorMsg) ? Globalization.LocalizedString("GenericErrorMsg") : result.ErrorMsg;
                                tvvalidationmessage.Visibility = ViewStates.Visible;
                                tvvalidationmessage.SetTextColor(Color.Red);
                                tvvalidationmessage.Text = errMessage;
                            });
                        }
                        // This event is logged for valid and invalid codes alike, and "Is Valid
                        // Code" tells them apart.
                        var eventName3 = "Entered Verification Code";
                        var eventArgs3 = new Dictionary<string, object>();
                        eventArgs3.Add("Entered Mobile Number", this.MobileNumber);
                        eventArgs3.Add("Verification Method", this.resetRequest?.VerificationMethod.ToString());
                        eventArgs3.Add("Is Valid Code", result.isValid);
                        eventArgs3.Add("Screen", "Forgot Password");
                        Analytics.Track(eventName3, eventArgs3);
                    }
                    catch (Exception ex)
                    {
                        var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, str);
                    }
                }, true).Error(ex =>
                {
                    dialog?.Dismiss();
                    var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                    tvvalidationmessage.Visibility = ViewStates.Visible;
                    tvvalidationmessage.SetTextColor(Color.Red);
                    tvvalidationmessage.Text = str;
                }, true);
            }
            catch (Exception ex)
            {
                dialog?.Dismiss();
                var str = Logger.HandleExceptionAndGetErrorMsg(ex);
            }
        }
        /// <summary>
        /// Turns the Java character sequence into a string and starts the step-two flow.
        /// </summary>
        public void OnPinEntered(Java.Lang.ICharSequence str)
        {
            RaiseAllPinDigitsFilled(str.ToString());
        }
        /// <summary>
        /// Export lets the layout's onClick attribute find this method by name.
        /// </summary>
        [Export("btnSendVerificationPinClicked")]
        public void btnSendVerificationPinClicked(View sender)
        {
            try
            {
                tvvalidationmessage.Visibility = ViewStates.Invisible;
                tvmessage.Visibility = ViewStates.Invisible;
                // This local variable hides the InputString field, and the field is assigned from
                // it further down.
                var InputString = etInput.Text.Trim();
                pinEntry.Text = String.Empty;
                // An empty value after trimming stops here with an inline message, and no request
                // is sent.
                if (InputString.IsNullOrEmpty())
                {
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = Globalization.LocalizedString("InvalidInput");
                    return;
                }
                Analytics.Track("Requested Reset Password");
                this.InputString = InputString;
                UIHelpers.HideSoftKeyboard(this);
                // The mobile-number format is tested before the email format. Input that matches
                // neither opens a sheet that asks which channel the account's PIN should go to.
                if (ValidationHelper.checkIsMobileNumber(InputString))
                {
                    ResetPasswordByMobile();
                }
                else if (ValidationHelper.checkIsEmailAddress(InputString))
                {
                    ResetPasswordByEmail();
                }
                else
                {
                    // When the user picks a channel, the mobile choice sets isMobile, the username
                    // request starts, and the sheet closes.
                    Action<OTPVerificationOption> verificationOptionSelected = (selectedverificationoption) =>
                    {
                        var isMobile = selectedverificationoption == OTPVerificationOption.MobileNumber;
                        SetupValuefromBottomSheet(isMobile);
                        BottomSheetHelperMethods.DismissBottomSheet();
                    };

                    AddBottomSheetWithOTPVerificationOption(verificationOptionSelected);
                }
            }
            catch (Exception ex)
            {
                var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                DialogHelper.ShowErrorAlert(this, str);
            }
        }

        /// <summary>
        /// The step-one request by mobile number. The typed digits are normalized, the shown dial
        /// code is put in front, and on success step two opens for mobile verification.
        /// </summary>
        private void ResetPasswordByMobile()
        {
            try
            {
                var InputString = etInput.Text.Trim();
                // Digits are converted to English digits before the leading-zero check, so input
                // in other digit scripts is handled the same way.
                InputString = InputString.NormalizeToEnglishDigits();
                if (InputString.StartsWith("0", StringComparison.Ordinal)) { InputString = InputString.NormalizeMobileNumber(false, true); }
                // Example: area text "+1" and input "5550100" give MobileNumber "+15550100".
                MobileNumber = tvAreaCode.Text.Trim() + InputString;
                dialog.Show();
                resetRequest = new ResetPasswordRequest()
                {
                    MobileNumber = this.MobileNumber,
                    StepNo = PasswordResetStep.One,
                    VerificationMethod = VerificationMethod.Mobile
                };
                BLL.ResetPassword(resetRequest).Success(result =>
                {
                    try
                    {
                        dialog?.Dismiss();
                        if (result.isValid)
                        {
                            var eventName = "Requested Pin Code";
                            var eventArgs = new Dictionary<string, object>();
                            eventArgs.Add("Screen", "Forgot Password");
                            eventArgs.Add("Verification Method", "Mobile Number");
                            Analytics.Track(eventName, eventArgs);
                            _serverSideRequestId = result.RequestId;
                            // The view changes run on the UI thread: countdown restart, mobile
                            // headers, destination text, progress 2, and the switch to the PIN
                            // step.
                            RunOnUiThread(() => {
                                StartOTPTimer();
                                tvverifyHeader.Text = Globalization.LocalizedString("VerifyMobileNumber");
                                tvVerifyDesc.Text = Globalization.LocalizedString("MobileDesctxt");
                                SetupMobileChangeText(MobileNumber);
                                progressBar.Progress = 2;
                                resetpasswordviewswitcher.ShowNext();
                                verificationmethod = VerificationMethod.Mobile;
                            });
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                string errMessage = string.IsNullOrEmpty(result.ErrorMsg) ? Globalization.LocalizedString("GenericErrorMsg") : result.ErrorMsg;
                                tvmessage.Visibility = ViewStates.Visible;
                                tvmessage.SetTextColor(Color.Red);
                                tvmessage.Text = errMessage;
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, str);
                    }
                }, true).Error(ex =>
                {
                    dialog?.Dismiss();
                    var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = str;
                }, true);
            }
            catch (Exception ex)
            {
                dialog?.Dismiss();
                var str = Logger.HandleExceptionAndGetErrorMsg(ex);
            }
        }
        /// <summary>
        /// The step-one request by email. The trimmed input is sent as UserEmail, and on success
        /// step two opens for email verification.
        /// </summary>
        private void ResetPasswordByEmail()
        {
            try
            {
                UserEmail = etInput.Text.Trim();
                resetRequest = new ResetPasswordRequest()
                {
                    UserEmail = this.UserEmail,
                    StepNo = PasswordResetStep.One,
                    VerificationMethod = VerificationMethod.Email
                };
                dialog.Show();
                BLL.ResetPassword(resetRequest).Success(result =>
                {
                    try
                    {
                        dialog?.Dismiss();
                        if (result.isValid)
                        {
                            var eventName = "Requested Pin Code";
                            var eventArgs = new Dictionary<string, object>();
                            eventArgs.Add("Screen", "Forgot Password");
                            eventArgs.Add("Verification Method", "Email");
                            Analytics.Track(eventName, eventArgs);
                            _serverSideRequestId = result.RequestId;
                            RunOnUiThread(() =>
                            {
                                StartOTPTimer();
                                tvverifyHeader.Text = Globalization.LocalizedString("VerifyEmailAdd");
                                tvVerifyDesc.Text = Globalization.LocalizedString("VerifyEmailAddDesc");
                                SetupMobileChangeText(UserEmail);
                                progressBar.Progress = 2;
                                resetpasswordviewswitcher.ShowNext();
                                verificationmethod = VerificationMethod.Email;
                            });
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                string errMessage = string.IsNullOrEmpty(result.ErrorMsg) ? Globalization.LocalizedString("GenericErrorMsg") : result.ErrorMsg;
                                tvmessage.Visibility = ViewStates.Visible;
                                tvmessage.SetTextColor(Color.Red);
                                tvmessage.Text = errMessage;
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, str);

                    }
                }, true).Error(ex =>
                {
                    dialog?.Dismiss();
                    var str = Logger.HandleExceptionAndGetErrorMsg(ex);
                    tvmessage.Visibility = ViewStates.Visible;
                    tvmessage.SetTextColor(Color.Red);
                    tvmessage.Text = str;
                }, true);
            }
            catch (Exception ex)
            {
                dialog?.Dismiss();
                var str = Logger.HandleExceptionAndGetErrorMsg(ex);
            }
        }
        /// <summary>
        /// A new verification-choice helper is created on every call. The country helper is
        /// cleared, so DispatchTouchEvent measures this sheet's container.
        /// </summary>
        private void AddBottomSheetWithOTPVerificationOption(Action<OTPVerificationOption> verificationOptionSelected)
        {
            try
            {
                coutryCodeSelectionBottomSheetHelper = null;
                verificationSelectionBottomSheetHelper = new VerificationSelectionBottomSheetHelper(this, verificationOptionSelected);
                // The sheet is added only when none is already showing, unless the visibility flag
                // reads true. The countdown is reset to 60 seconds at the same time.
                if (BottomSheetHelperMethods.IsBottomSheetVisible != true)
                {
                    _timespan = new TimeSpan();
                    _timespan = TimeSpan.FromSeconds(60);
                    verificationSelectionBottomSheetHelper.AddVerificationBottomSheet();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);

            }
        }
        /// <summary>
        /// The fallback country used when there is no saved state or the server lookup fails. It
        /// sets the dial code, the ISO code, the "+"-prefixed area text and the matching flag.
        /// </summary>
        private void SetDefaultCountryCode()
        {
            try
            {
                SelectedInternationalDialCode = "966";
                SelectedISOCode = "SA";
                tvAreaCode.Text = "+" + SelectedInternationalDialCode;
                Flag = this.Resources.GetIdentifier("flag_" + SelectedISOCode.ToLower(), "drawable", this.PackageName);
                imgFlag.SetImageResource(Flag);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Asks the server for the default country unless the state was restored. Either way the
        /// loading dialog from OnCreate is dismissed.
        /// </summary>
        private void PrepareDefaultValues()
        {
            // Only a fresh start asks the server. A restored screen keeps its bundle values and
            // just closes the loading dialog.
            if (!FromSaveInstance)
            {
                BLL.GetDefaultCountry(new DefaultCountryRequest()).Success(res =>
                {
                    RunOnUiThread(() =>
                    {
                        SelectedInternationalDialCode = res.Result.InternationalDialCode;
                        SelectedISOCode = res.Result.ISOCode;
                        tenantEmailAddresses = res.TenantEmailAddresses;
                        tvAreaCode.Text = "+" + res.Result.InternationalDialCode;
                        // The flag for the server's ISO code is found the same way as in
                        // SetDefaultCountryCode.
                        Flag = this.Resources.GetIdentifier("flag_" + res.Result.ISOCode.ToLower(), "drawable", this.PackageName);
                        imgFlag.SetImageResource(Flag);
                        // The country object is kept for the picker sheet, which receives it when
                        // AddBottomSheetWithCountryCodeList first creates its helper.
                        country = new CountryPicker.Country();
                        country.DialCode = this.SelectedISOCode;
                        country.Code = this.SelectedInternationalDialCode;
                        country.Flag = this.Flag;
                        dialog?.Dismiss();
                    });
                }, true).Error(ex =>
                {
                    // On a lookup failure the dialog is closed, the fallback country is used, and
                    // the error is only logged.
                    RunOnUiThread(() =>
                    {
                        dialog?.Dismiss();
                        SetDefaultCountryCode();
                        Logger.HandleExceptionAndGetErrorMsg(ex);
                    });
                }, true);
            }
            else { dialog?.Dismiss(); }
        }

        /// <summary>
        /// The toolbar home arrow runs the same step-aware back handling as the hardware back key.
        /// True is returned for every item.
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
        /// Saves the country, the typed values, the visible step, the remaining countdown seconds,
        /// the mode flags, the server request id and the request as JSON.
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
                // Reads the switcher's current child index, so the same step can be shown again
                // after recreation.
                viewIndex = resetpasswordViewSwitcher.DisplayedChild;
                outState.PutInt("VisibleContainer", viewIndex);
                // Only the Seconds component is stored. Because startTime is set after each
                // subtraction it stays at 59 or less, so this equals the total; after the
                // countdown ends it is -1.
                outState.PutDouble("elapsedTime", startTime.Seconds);
                outState.PutString("UserEmail", UserEmail);
                outState.PutString("verificationmethod", verificationmethod.ToString());
                outState.PutBoolean("IsMobile", IsMobile);
                outState.PutBoolean("FromBottomSheet", FromBottomSheet);
                outState.PutString("SavedInstMobileNumber", SavedInstMobileNumber);
                outState.PutString("SavedInstanceEmail", SavedInstanceEmail);
                outState.PutString("serverSideRequestId", _serverSideRequestId);
                outState.PutString("resetRequest", JsonSerializer.SerializeToString(resetRequest));
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Restores the values saved in OnSaveInstanceState. It then rebuilds the step-two headers
        /// and destination text, returns to the saved step, and resumes the countdown.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            try
            {
                tvAreaCode.Text = savedInstanceState.GetString("countryCode");
                SelectedISOCode = savedInstanceState.GetString("ISOCode");
                SelectedInternationalDialCode = savedInstanceState.GetString("SelectedInternationalDialCode");
                Flag = this.Resources.GetIdentifier("flag_" + SelectedISOCode.ToLower(), "drawable", this.PackageName);
                imgFlag.SetImageResource(Flag);
                MobileNumber = savedInstanceState.GetString("MobileNumber");
                UserEmail = savedInstanceState.GetString("UserEmail");
                viewIndex = savedInstanceState.GetInt("VisibleContainer");
                IsMobile = savedInstanceState.GetBoolean("IsMobile");

                SavedInstanceEmail = savedInstanceState.GetString("SavedInstanceEmail");
                SavedInstMobileNumber = savedInstanceState.GetString("SavedInstMobileNumber");
                FromBottomSheet = savedInstanceState.GetBoolean("FromBottomSheet");
                _serverSideRequestId = savedInstanceState.GetString("serverSideRequestId");
                var jsonReq = savedInstanceState.GetString("resetRequest");
                if (!string.IsNullOrEmpty(jsonReq))
                {
                    resetRequest = JsonSerializer.DeserializeFromString<ResetPasswordRequest>(jsonReq);
                    // Headers and destination text come from the saved request's method. Email
                    // with FromBottomSheet false shows UserEmail; every other case shows
                    // MobileNumber.
                    if (resetRequest?.VerificationMethod == VerificationMethod.Email && FromBottomSheet == false )

                    {
                        ResetHeaders(isMobile: false);
                        SetupMobileChangeText(UserEmail);
                    }
                    else
                    {
                        ResetHeaders(isMobile: true);
                        SetupMobileChangeText(MobileNumber);
                    }
                    // When the user came through the channel sheet, the typed input was a
                    // username. The server-reported email or mobile saved in step one is shown
                    // instead, replacing the choice made just above.
                    if (FromBottomSheet)
                    {
                        if (resetRequest?.VerificationMethod == VerificationMethod.Email)
                        {
                            ResetHeaders(isMobile: false);
                            SetupMobileChangeText(SavedInstanceEmail);
                        }
                        else
                        {
                            ResetHeaders(isMobile: true);
                            SetupMobileChangeText(SavedInstMobileNumber);
                        }
                    }
                }
                // Example: a saved value of 42 resumes at 0:42. A saved value of -1 goes straight
                // to the finished branch of InitiateTimer and enables resend.
                var value = savedInstanceState.GetDouble("elapsedTime");
                resetpasswordViewSwitcher.DisplayedChild = viewIndex;
                SetupResendPinLabel();
                _timespan = new TimeSpan();
                _timespan = TimeSpan.FromSeconds((long)value);
                // InitiateTimer is also called directly, so the label updates at once instead of
                // one interval later.
                timer.Start();
                InitiateTimer();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Any message from before the screen was paused is hidden again.
            tvvalidationmessage.Visibility = ViewStates.Invisible;
            tvmessage.Visibility = ViewStates.Invisible;
            // The layout listener is added on every resume and removed in OnPause, so keyboard
            // tracking is active only while the screen is visible.
            ViewTreeObserver viewTreeObserver = resetpasswordscrollview.ViewTreeObserver;
            if (viewTreeObserver.IsAlive)
            {
                viewTreeObserver.AddOnGlobalLayoutListener(this);
            }
            // A static flag that reports a return from EmailAddressSetupActivity. The switcher
            // steps back once and progress is set to 2. The flag is then cleared so this happens
            // only once.
            if (EmailAddressSetupActivity.IsBackPressedFromEmail)
            {
                resetpasswordviewswitcher.ShowPrevious();
                progressBar.Progress = 2;
                EmailAddressSetupActivity.IsBackPressedFromEmail = false;
            }

        }

        /// <summary>
        /// From the PIN step, back returns to the input step and sets progress to 1 without leaving
        /// the screen. On any other view it falls through to the normal back behavior. The keyboard
        /// is hidden in both cases.
        /// </summary>
        public override void OnBackPressed()
        {
            if (resetpasswordviewswitcher.CurrentView.Id == OTPValidationStepTwoContainer.Id)
            {
                resetpasswordviewswitcher.ShowPrevious();
                progressBar.Progress = 1;

            }
            else
            {
                base.OnBackPressed();
            }
            UIHelpers.HideSoftKeyboard(this);
        }
        /// <summary>
        /// Export lets the layout bind this click by name. The callback applies the picked
        /// country's "+"-prefixed dial code, flag and ISO code, then closes the sheet.
        /// </summary>
        [Export("ImageLayoutClicked")]
        public void ImageLayoutClicked(View sender)
        {
            Action<string, string, string, int> callbackonCountrySelected = (name, code, dialCode, flagDrawableResId) =>
            {
                tvAreaCode.Text = "+" + dialCode;
                this.SelectedInternationalDialCode = dialCode;
                this.Flag = flagDrawableResId;
                imgFlag.SetImageResource(flagDrawableResId);
                SelectedISOCode = code;
                BottomSheetHelperMethods.DismissBottomSheet();
            };
            UIHelpers.HideSoftKeyboard(this);
            AddBottomSheetWithCountryCodeList(callbackonCountrySelected);
        }
        /// <summary>
        /// The country helper is created once and reused, so the country passed in is the one known
        /// at the first opening. The verification helper is cleared so touch handling targets the
        /// list container.
        /// </summary>
        private void AddBottomSheetWithCountryCodeList(Action<string, string, string, int> callbackonCountrySelected)
        {
            try
            {
                verificationSelectionBottomSheetHelper = null;
                if (coutryCodeSelectionBottomSheetHelper == null)
                {
                    coutryCodeSelectionBottomSheetHelper = new CoutryCodeSelectionBottomSheetHelper(this, callbackonCountrySelected, country);
                }
                if (BottomSheetHelperMethods.IsBottomSheetVisible != true)
                {
                    coutryCodeSelectionBottomSheetHelper.AddListBottomSheet();
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// While a sheet helper exists, a touch outside that sheet's container dismisses the sheet
        /// and hides the keyboard. That touch is not passed on to the views underneath.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            try
            {
                var outRect = new Rect();
                // Only one helper is non-null at a time, because each add method clears the other.
                // The rectangle therefore describes the container of the sheet most recently set
                // up.
                if (verificationSelectionBottomSheetHelper != null)
                {
                    bottom_sheet_container.GetGlobalVisibleRect(outRect);
                }
                if (coutryCodeSelectionBottomSheetHelper != null)
                {
                    list_bottomsheetcontainer.GetGlobalVisibleRect(outRect);
                }
                // With no helper the rectangle stays empty, so every touch counts as outside. Both
                // branches below still need a helper, so the touch goes on to the base dispatch.
                if (!outRect.Contains((int)ev.GetX(), (int)ev.GetY()))
                {
                    if (verificationSelectionBottomSheetHelper != null && BottomSheetHelperMethods.IsBottomSheetVisible != false)
                    {
                        UIHelpers.HideSoftKeyboard(this);
                        BottomSheetHelperMethods.DismissBottomSheet();
                        return false;
                    }
                    else if (coutryCodeSelectionBottomSheetHelper != null && BottomSheetHelperMethods.IsBottomSheetVisible != false)
                    {
                        UIHelpers.HideSoftKeyboard(this);
                        BottomSheetHelperMethods.DismissBottomSheet();
                        return false;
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
        /// Detaches the input handlers and the layout listener, and closes any open sheet, when the
        /// activity is destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            UnRegisterEvents();
            resetpasswordscrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            BottomSheetHelperMethods.DismissBottomSheet();

        }
        protected override void OnPause()
        {
            base.OnPause();
            resetpasswordscrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }
        /// <summary>
        /// Hides the keyboard and returns false, so the touch is still handled by the view
        /// underneath.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            UIHelpers.HideSoftKeyboard(this);
            return false;
        }

        /// <summary>
        /// Works out the keyboard height from the visible window frame and moves the active step's
        /// content. The button row or PIN row gets a bottom margin equal to the keyboard height,
        /// and on shorter screens the step container also gets a negative top margin.
        /// </summary>
        public void OnGlobalLayout()
        {
            try
            {
                Rect visibleFrame = new Rect();
                resetmainLayout.GetWindowVisibleDisplayFrame(visibleFrame);
                int screenHeight = Resources.DisplayMetrics.HeightPixels;
                // Example: a 2000 px tall screen with the visible frame ending at 1200 gives a 800
                // px keypad height. That is more than 300 px (15% of 2000), so the keyboard counts
                // as visible.
                int keypadHeight = screenHeight - visibleFrame.Bottom;
                keypadHeight = keypadHeight < 0 ? 0 : keypadHeight;
                isKeyboardVisible = keypadHeight > screenHeight * 0.15;
                var currentView = resetpasswordViewSwitcher.CurrentView;

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                float heightPixels = displayMetrics.HeightPixels;
                // This is height divided by width. For example, 1920 by 1080 gives 1.777..., which
                // rounds to 1.78.
                float aspectRatio = heightPixels / displayMetrics.WidthPixels;
                if (currentView.Id == resetPasswordStepOneContainer.Id)
                {


                    RunOnUiThread(() =>
                    {
                        if (isKeyboardVisible)
                        {
                            resetpassword_mainlayout.Post(() =>
                            {
                                // The top margin is moved only when the rounded ratio is 1.78 or
                                // less, or the height is 1600 px or less. A 2340 by 1080 screen,
                                // with ratio 2.17, keeps its layout. Example: tvEnterInput.Top =
                                // 300 gives a top margin of -280.
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    ((RelativeLayout.LayoutParams)StepOneContainer.LayoutParameters).SetMargins(0, -(tvEnterInput.Top - 20), 0, 0);
                                }                               
                                // A bottom margin equal to the keyboard height keeps the send
                                // button row just above the keyboard.
                                var layoutParms = (RelativeLayout.LayoutParams)firstcontainer_btnLayout.LayoutParameters;
                                layoutParms.SetMargins(0, 0, 0, keypadHeight);
                                firstcontainer_btnLayout.LayoutParameters = layoutParms;
                            });

                        }
                        else
                        {
                            // When the keyboard hides, both margins go back to zero.
                            resetpassword_mainlayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    ((RelativeLayout.LayoutParams)StepOneContainer.LayoutParameters).SetMargins(0, 0, 0, 0);
                                }
                                var layoutParms = (RelativeLayout.LayoutParams)firstcontainer_btnLayout.LayoutParameters;
                                layoutParms.SetMargins(0, 0, 0, 0);
                                firstcontainer_btnLayout.LayoutParameters = layoutParms;
                            });

                        }
                    });

                }
                else if (currentView.Id == OTPValidationStepTwoContainer.Id)
                {
                    // The PIN step follows the same rules, using linearLayoutChange.Top minus 40
                    // for the top shift and pincodeLayout for the bottom margin.
                    RunOnUiThread(() =>
                    {
                        if (isKeyboardVisible)
                        {

                            resetpassword_mainlayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    ((RelativeLayout.LayoutParams)StepTwoContainer.LayoutParameters).SetMargins(0, -(linearLayoutChange.Top - 40), 0, 0);
                                }

                                var layoutParms = (RelativeLayout.LayoutParams)pincodeLayout.LayoutParameters;
                                layoutParms.SetMargins(0, 0, 0, keypadHeight);
                                pincodeLayout.LayoutParameters = layoutParms;
                            });

                        }
                        else
                        {
                            resetpassword_mainlayout.Post(() =>
                            {
                                if (Math.Round(aspectRatio, 2) <= 1.78 || heightPixels <= 1600)
                                {
                                    ((RelativeLayout.LayoutParams)StepTwoContainer.LayoutParameters).SetMargins(0, 0, 0, 0);
                                }
                                var layoutParms = (RelativeLayout.LayoutParams)pincodeLayout.LayoutParameters;
                                layoutParms.SetMargins(0, 0, 0, 0);
                                pincodeLayout.LayoutParameters = layoutParms;
                            });

                        }
                    });

                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// The switcher's child index, copied into the bundle and read back on restore.
        /// </summary>
        private int viewIndex;
        /// <summary>
        /// The remaining countdown after the last tick, saved as seconds in OnSaveInstanceState.
        /// </summary>
        private TimeSpan startTime;
        /// <summary>
        /// The channel of the last successful request. Only its ToString form goes into the saved
        /// bundle.
        /// </summary>
        private VerificationMethod verificationmethod;
    }
}
