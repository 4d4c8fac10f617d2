/*
 * Runs the signup phone-number check in two steps held in one ViewSwitcher: entering the number,
 * then entering the SMS PIN. On create it shows a progress dialog and starts a location lookup;
 * several of its outcomes fall back to PrepareDefaultValues, which loads the default country's
 * dial code and flag. The send button joins the chosen dial code and the typed number and asks the
 * backend to start registration. The server's answer either ends the flow at once or switches to
 * the PIN view and stores a request id. A completed PIN is checked against that request id, and
 * success reports the number and country id through OnAuthenticatedCallback before the activity
 * finishes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Com.Alimuzaffar.Lib.Pin;
using Android.Content;
using ServiceStack;
using AndroidX.Annotations;
using Zaldazo.Backend.Service.ServiceModel;
using Xamarin;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Keeps the state both steps share, so the send response must arrive before PIN checking or
    /// resending has the values it needs.
    /// </summary>
    public class MobileVerificationBaseActivity : BaseActivity
    {
        /// <summary>
        /// Called with true, the normalized full number and the server's country id, and only while
        /// MobileNumber is non-empty; when it is null the activity still finishes without
        /// reporting.
        /// </summary>
        public Action<bool, string, int> OnAuthenticatedCallback;
        public string PinCode;
        ViewSwitcher smsViewSwitcher;
        TextView tvAreaCode;
        EditText etMobileNo;
        Button btnSendVerificationPin;
        TextView tvDidntRecivePin;
        PinEntryEditText pinEntry;
        /// <summary>
        /// Null until the first send succeeds; each successful resend replaces it, so the PIN is
        /// always checked against the latest request.
        /// </summary>
        string _serverSideRequestId;
        /// <summary>
        /// Set only by the send button, as dial code plus local number after normalization; resend
        /// reuses it unchanged.
        /// </summary>
        public string MobileNumber = string.Empty;
        public string verificationErroMesasge = string.Empty;
        Zaldazo.Backend.Service.ServiceModel.Types.TenantEmailAddresses TenantEmailAddresses;
        public string SelectedInternationalDialCode;
        ImageView imgFlag;
        /// <summary>
        /// Filled only from the first send response; the resend bypass path needs it to be non-zero
        /// before it reports success.
        /// </summary>
        int LocaitonCountryId;

        [DrawableResAttribute]
        public int Flag { get; set; }
        string PinCodeResponse;
        string SelectedISOCode;
        bool PinCodeRequestEnabled;
        /// <summary>
        /// Resend counter against the limit below; with a limit of 3, taps one to three send a
        /// request and the fourth closes the flow.
        /// </summary>
        int resendRetries = 0;
        int maxResendRetries = 3;
        /// <summary>
        /// Loading dialog opened in OnCreate and closed by PrepareDefaultValues on both success and
        /// error; the send and resend methods use their own local dialogs with the same name.
        /// </summary>
        ProgressDialog dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            FontHelper.ApplyFontForActionBarTitle(Globalization.LocalizedString("SignupMobileValidationModalNavTitle"), this);
            SetContentView(Resource.Layout.mobile_verification_activity);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            smsViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.mobileValidationSmsViewSwitcher);
            tvAreaCode = FindViewById<TextView>(Resource.Id.tvMobileValidationAreaCode);
            etMobileNo = FindViewById<EditText>(Resource.Id.etMobileValidationMobileNo);
            btnSendVerificationPin = FindViewById<Button>(Resource.Id.btnMobileValidationSendVerificationPin);
            tvDidntRecivePin = FindViewById<TextView>(Resource.Id.tvMobileValidationDidntRecivePin);
            imgFlag = FindViewById<ImageView>(Resource.Id.imgFlag);

            pinEntry = FindViewById<PinEntryEditText>(Resource.Id.txtMobileValidationPinEntry);
            // If the layout has no PIN view, no listener is attached and a typed PIN never starts
            // verification.
            if (pinEntry != null)
            {
                pinEntry.SetOnPinEnteredListener(new PinMobileValidationSignupEnteredListener(this));
            }
            SetupResendPinLabel();

            etMobileNo.InputType = Android.Text.InputTypes.ClassPhone;
            Analytics.Track("Viewed Signup Mobile Validation Modal");
            // This dialog stays up until PrepareDefaultValues finishes, so it hides the screen
            // while the default country loads.
            dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.Loading), true);
            Action fallback = new Action(delegate ()
            {
                PrepareDefaultValues();
            });
            // The same fallback is passed for several lookup outcomes, so each of those ends by
            // loading the default country.
            GeoLocationHelper.GetUserLocation(this, fallback, fallback, null, null, fallback, fallback);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        private void SetupResendPinLabel()
        {
            // The label is the instruction, a space, then the resend text; IndexOf finds the
            // resend text so only that part is clickable. With "Didn't get it?" (14 chars) and
            // "Resend", the span runs from 15 to 21.
            string labelText = Globalization.LocalizedString("DidNotReceivePinInstruction") + " " + Globalization.LocalizedString("ReSendVerificationPin");
            string urlPlaceHolder = Globalization.LocalizedString("ReSendVerificationPin");
            SpannableString ss = new SpannableString(labelText);
            ClickableURLSpan clickableSpan = new ClickableURLSpan("http://telehealth.example", 0, underline: false);
            // Tapping the span runs the same resend flow as a button would, with a null sender.
            clickableSpan.OnClickAction += delegate ()
            {
                btnResendVerificationPinClicked(null);
            };
            //Select the portion of the sentence what the user should click on
            var startIndex = labelText.IndexOf(urlPlaceHolder);
            var endIndex = startIndex + urlPlaceHolder.Length;

            // With ExclusiveInclusive, text added after the span's end joins the span and text
            // added before its start does not.
            ss.SetSpan(clickableSpan, startIndex, endIndex, SpanTypes.ExclusiveInclusive);
            // Finalize
            tvDidntRecivePin.SetText(ss, TextView.BufferType.Spannable);
            // Without LinkMovementMethod the TextView would not pass taps to the clickable span.
            tvDidntRecivePin.MovementMethod = new LinkMovementMethod();
        }

        // Raised by pin view while typing
        public void OnPinEntered(Java.Lang.ICharSequence str)
        {
            // Fires once the PIN view holds all its digits and passes the full PIN on for server
            // checking.
            RaiseAllPinDigitsFilled(str.ToString());
        }

        public void RaiseAllPinDigitsFilled(string pin)
        {
            // Each completed entry makes a new server call, so retyping the PIN checks it again.
            PinCode = pin;
            // The server checks the pin against the code it sent for this request id.
            BLL.VerifyRegisterationPinCode(new RegisterationPinCodeVerification
            {
                PinCode = PinCode,
                RequestId = _serverSideRequestId
            }).Success(result =>
            {
                // A wrong PIN only shows an error; the activity stays open so the user can type
                // again.
                if (!result.IsVerified)
                {
                    RunOnUiThread(delegate ()
                    {
                        DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("SignupVerificationSMSVal"));
                    });
                    return;
                }

                //Callback to instantiate user creation step.
                if (OnAuthenticatedCallback != null && !MobileNumber.IsNullOrEmpty())
                {
                    OnAuthenticatedCallback(true, MobileNumber, LocaitonCountryId);
                }

                Finish();
            }).Error(ex =>
            {
                // Network or server failures are logged and shown on the UI thread; the activity
                // stays open.
                string errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                RunOnUiThread(delegate ()
                {
                    DialogHelper.ShowErrorAlert(this, errorMsg, null);
                });
            });
        }

        //This function is also hooked to an XML element. Don't mess with it!
        [Java.Interop.Export("ImgArrowClicked")]
        public void ImgArrowClicked(View sender)
        {
            // Declared before the callback so the lambda can capture it and dismiss the picker
            // after a choice; it is assigned before the picker is shown.
            CountryPicker.CountryPicker picker = null;
            Action<string, string, string, int> callback = new Action<string, string, string, int>(((name, code, dialCode, flagDrawableResId) =>
            {
                // The dial code goes to both the label and the field used to build the number, and
                // the ISO code goes into the registration request.
                tvAreaCode.Text = SelectedInternationalDialCode = dialCode;
                imgFlag.SetImageResource(flagDrawableResId);
                SelectedISOCode = code;
                picker.Dismiss();
            }));
            picker = CountryPicker.CountryPicker.NewInstance("Select Country", callback, Globalization.ActiveLocaleId);
            picker.culture = Java.Util.Locale.Default.Language;
            picker.ShowInternationalDialcode = true;
            var transaction = SupportFragmentManager.BeginTransaction();
            picker.SetListener(new CountryPicker.CountryPickerListener(new Action<string, string, string, int>((arg1, arg2, arg3, arg4) =>
            {
                return;
            })));
            picker.Show(transaction, "COUNTRY_PICKER");
        }

        //This function is also hooked to an XML element. Don't mess with it!
        [Java.Interop.Export("ImageFlagClicked")]
        public void ImageFlagClicked(View sender)
        {
            // Same flow as ImgArrowClicked, so tapping the flag or the arrow opens the same
            // country picker.
            CountryPicker.CountryPicker picker = null;
            Action<string, string, string, int> callback = new Action<string, string, string, int>(((name, code, dialCode, flagDrawableResId) =>
            {
                tvAreaCode.Text = SelectedInternationalDialCode = dialCode;
                imgFlag.SetImageResource(flagDrawableResId);
                SelectedISOCode = code;
                picker.Dismiss();
            }));
            picker = CountryPicker.CountryPicker.NewInstance("Select Country", callback, Globalization.ActiveLocaleId);
            picker.culture = Java.Util.Locale.Default.Language;
            picker.ShowInternationalDialcode = true;
            var transaction = SupportFragmentManager.BeginTransaction();
            picker.SetListener(new CountryPicker.CountryPickerListener(new Action<string, string, string, int>((arg1, arg2, arg3, arg4) =>
            {
                return;
            })));
            picker.Show(transaction, "COUNTRY_PICKER");
        }

        //This function is also hooked to an XML element. Don't mess with it!
        [Java.Interop.Export("btnMobileValidationSendVerificationPinClicked")]
        public void btnMobileValidationSendVerificationPinClicked(View sender)
        {
            try
            {
                // NORMALIZE
                string mobileNumer = etMobileNo.Text.Trim();
                // Empty input after trimming stops here, before any dialog or request.
                if (mobileNumer.IsNullOrEmpty())
                {
                    DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("MustEnterMobileNumber"));
                    return;
                }
                if (!ValidationHelper.isValidMobileNumber(mobileNumer))
                {
                    DialogHelper.ShowErrorAlert(this, null, Globalization.LocalizedString("InvalidMobileNumberFormat"));
                    return;
                }
                // Only ten-character numbers that start with 0 pass through NormalizeMobileNumber
                // without throwing, e.g. "0512345678"; a nine-digit "512345678" skips this step.
                if (mobileNumer.StartsWith("0", StringComparison.Ordinal) && mobileNumer.Length == 10)
                {
                    mobileNumer = ValidationHelper.NormalizeMobileNumber(etMobileNo.Text.Trim(), false);
                }
                string dialCode = SelectedInternationalDialCode;
                // The dial code comes from the picker or from PrepareDefaultValues; when the
                // default lookup failed, TenantEmailAddresses is null and the message gets an
                // empty support address.
                if (dialCode.IsNullOrEmpty())
                {
                    DialogHelper.ShowErrorAlert(this, null, string.Format(Globalization.LocalizedString("MissingInternationalDialCode"), TenantEmailAddresses?.SupportEmailAddress));
                    return;
                }
                MobileNumber = dialCode + mobileNumer;
                // This normalization throws on an invalid number; the outer catch logs the
                // exception and shows it.
                MobileNumber = ValidationHelper.NormalizeMobileNumber(MobileNumber, throwExceptionIfInvalid: true);

                ProgressDialog dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.Loading), true);

                Analytics.Track("Requested Pin Code");

                // AttemptNumber 0 marks the first request; resends send the running retry count
                // instead.
                BLL.InitAccountRegisteration(new AccountRegisterationInitRequest
                {
                    IsoCode = SelectedISOCode,
                    MobileNumber = MobileNumber,
                    AttemptNumber = 0
                }).Success(result =>
                {
                    try
                    {
                        dialog?.Dismiss();

                        // When IsVerified is set, the response values are stored. If PIN requests
                        // are disabled, the flow reports success and finishes without asking for a
                        // PIN; otherwise it switches to the PIN view. When IsVerified is not set,
                        // the server's ErrorMsg is shown.
                        if (result.IsVerified)
                        {
                            PinCodeResponse = result.PinCode;
                            PinCodeRequestEnabled = result.PinCodeRequestEnabled;
                            _serverSideRequestId = result.RequestId;
                            LocaitonCountryId = result.LocationCountryId;

                            if (!PinCodeRequestEnabled)
                            {
                                if (OnAuthenticatedCallback != null && !MobileNumber.IsNullOrEmpty())
                                {
                                    OnAuthenticatedCallback(true, MobileNumber, LocaitonCountryId);
                                }

                                Finish();
                            }
                            else
                            {
                                RunOnUiThread(delegate ()
                                {
                                    // ShowNext moves from the number view to the PIN view; it runs
                                    // on the UI thread because this handler is a backend callback.
                                    smsViewSwitcher.ShowNext();
                                    dialog?.Dismiss();
                                });
                            }

                            return;
                        }
                        else
                        {
                            RunOnUiThread(delegate ()
                            {
                                DialogHelper.ShowErrorAlert(this, result.ErrorMsg, null);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches exceptions thrown inside the success handler, so they are logged
                        // and shown instead of escaping the callback.
                        string errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                        DialogHelper.ShowErrorAlert(this, errorMsg, null);
                    }
                }).Error(ex =>
                {
                    dialog?.Dismiss();
                    string errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, errorMsg, null);
                });
            }
            catch (Exception ex)
            {
                string errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                DialogHelper.ShowErrorAlert(this, errorMsg, null);
            }
        }

        public void btnResendVerificationPinClicked(View sender)
        {
            Analytics.Track("Signup Mobile Validation Pin Code Resent");
            // The counter goes up before the check, so the attempt number sent equals the count:
            // 1, 2, 3.
            resendRetries = resendRetries + 1;
            if (resendRetries <= maxResendRetries)
            {
                ProgressDialog dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.Loading), true);

                BLL.InitAccountRegisteration(new AccountRegisterationInitRequest
                {
                    IsoCode = SelectedISOCode,
                    MobileNumber = MobileNumber,
                    AttemptNumber = resendRetries
                }).Success(result =>
                {
                    dialog?.Dismiss();

                    // Bypass reports success and finishes only when the number and the country id
                    // from the first send are both known.
                    if (result.BypassMobileAuthentication)
                    {
                        if (OnAuthenticatedCallback != null && !MobileNumber.IsNullOrEmpty() && LocaitonCountryId != 0)
                        {
                            if (OnAuthenticatedCallback != null && !MobileNumber.IsNullOrEmpty())
                            {
                                OnAuthenticatedCallback(true, MobileNumber, LocaitonCountryId);
                            }

                            Finish();
                            return;
                        }
                    }
                    else
                    {
                        // The new request id and PIN replace the old ones, so the next PIN entry
                        // is checked against the newest code.
                        if (result.IsVerified)
                        {
                            PinCodeResponse = result.PinCode;
                            _serverSideRequestId = result.RequestId;

                            RunOnUiThread(delegate ()
                            {
                                dialog?.Dismiss();
                                DialogHelper.ShowAlert(this, Globalization.LocalizedString("PinResendSuccess"), null, null);
                            });
                            return;
                        }

                        RunOnUiThread(delegate ()
                        {
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("PinResendError"), null, null);
                        });
                        return;
                    }
                }).Error(ex =>
                {
                    dialog?.Dismiss();
                    string errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
                    DialogHelper.ShowErrorAlert(this, errorMsg, null);
                });
            }
            else
            {
                // Past the limit no request is made; the delegate passed with the alert finishes
                // the activity.
                DialogHelper.ShowAlert(this, "", Globalization.LocalizedString("PinResendMaxRetriesErrorMsg"), delegate ()
               {
                 Finish();
               });
            }
        }

        void PrepareDefaultValues()
        {
            // On success the dial code, ISO code, tenant email addresses, area-code label and flag
            // are all filled from the server's default country.
            BLL.GetDefaultCountry(new DefaultCountryRequest()).Success(q =>
            {
                RunOnUiThread(delegate ()
                {
                    SelectedInternationalDialCode = q.Result.InternationalDialCode;
                    SelectedISOCode = q.Result.ISOCode;
                    TenantEmailAddresses = q.TenantEmailAddresses;
                    tvAreaCode.Text = q.Result.InternationalDialCode;
                    // The flag is found by resource name, e.g. ISO "SA" gives "flag_sa";
                    // GetIdentifier returns 0 if no such drawable exists.
                    Flag = Resources.GetIdentifier("flag_" + q.Result.ISOCode.ToLower(), "drawable", PackageName);
                    imgFlag.SetImageResource(Flag);
                    dialog?.Dismiss();
                });
            }).Error(ex =>
            {
                RunOnUiThread(delegate ()
                {
                    dialog?.Dismiss();
                    // The error path sets only the dial-code and ISO fields; the label and flag
                    // stay unchanged, and TenantEmailAddresses stays null.
                    SelectedInternationalDialCode = "966";
                    SelectedISOCode = "SA";
                    Logger.HandleExceptionAndGetErrorMsg(ex);
                });
            });
        }

    }
}
