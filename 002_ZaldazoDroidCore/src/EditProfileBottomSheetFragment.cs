/*
 * Shows a bottom sheet where the signed-in user edits first name, last name, gender and date of
 * birth, then saves them. On creation it loads the profile from the backend and fills the fields
 * on the UI thread; the date field is filled by a date picker that calls back through OnDateSet.
 * Proceed validates the inputs, writes them into the loaded profile object and sends it back. On
 * success it closes the sheet, copies the saved values into CurrentUser, logs the user into
 * analytics after a location request, hides any layout bottom sheet and raises
 * OnStartConsultingProfileEvent. Nearly every step catches and logs its own exceptions, so a
 * failure leaves the sheet open and silent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Com.Appsflyer;
using Zaldazo.Droid.Core;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Google.Android.Material.BottomSheet;
using ServiceStack;
using ServiceStack.Text;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Implements IOnDateSetListener so the DatePickerFragment it opens can report the chosen date
    /// straight back to this instance.
    /// </summary>
    public class EditProfileBottomSheetFragment : BottomSheetDialogFragment, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Used both as a plain Context and, by casting, as an AppCompatActivity for the UI thread
        /// and the fragment manager, so it has to be an AppCompatActivity.
        /// </summary>
        Context ctx;
        EditText etFirstName, etLastName;
        TextView tvDOB;
        Spinner spinnerGender;
        ImageButton imgdropdown;
        Button btnProceed;
        AndroidX.AppCompat.App.AlertDialog ErrorAlert, SuccessAlert;
        /// <summary>
        /// Subscribed to SuccessAlert when the view is built and unsubscribed in OnDestroyView; the
        /// save callback later assigns new delegates that run the sheet's Dismiss.
        /// </summary>
        public EventHandler cancelEventHandler, dismissEventHandler;
        UserProfileDto ViewModel { get; set; }
        /// <summary>
        /// Date chosen in the picker during this session; when set it takes priority over the
        /// loaded Birthdate as the picker's starting date.
        /// </summary>
        DateTime? DOB;

        public EditProfileBottomSheetFragment(Context ctx)
        {
            this.ctx = ctx;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                // Applies the app's bottom sheet dialog theme; it has to be set here in OnCreate,
                // before the dialog is built.
                SetStyle(AndroidX.Fragment.App.DialogFragment.StyleNormal, Resource.Style.AppBottomSheetDialogTheme);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View bottomSheetsView = inflater.Inflate(Resource.Layout.completeprofilebottomsheetlayout, container, false);
            try
            {
                // Order matters: views must be found before the spinner, alerts and click handlers
                // use them, and SuccessAlert must exist before its events are wired.
                InitializeViewElements(bottomSheetsView);
                SetupGenderSpinner();

                ErrorAlert = DialogHelper.CreateAlert(ctx, Globalization.LocalizedString("Error"), "");
                SuccessAlert = DialogHelper.CreateAlert(ctx, "", "");
                SetUpClickActionsForViewElements();
                // Starts the profile request last, so BindData runs only after every field it
                // writes has been found.
                FetchData();

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
            return bottomSheetsView;
        }

        public override void OnDestroyView()
        {
            try
            {
                base.OnDestroyView();
                // Removes the handlers added in SetUpClickActionsForViewElements so the destroyed
                // views no longer hold this fragment through them.
                imgdropdown.Click -= Imgdropdown_Click;
                tvDOB.Click -= TvDOB_Click;
                btnProceed.Click -= BtnProceed_Click;
                SuccessAlert.CancelEvent -= cancelEventHandler;
                SuccessAlert.DismissEvent -= dismissEventHandler;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            try
            {
                DOB = view.DateTime.ToUniversalTime();
                DOB = view.DateTime;
                // Written as dd/MM/yyyy with the en-US culture, the same format
                // ContinueWithEditingProfile parses back, e.g. 7 March 1990 shows as 07/03/1990.
                tvDOB.Text = DOB.Value.ToString($"dd/MM/yyyy", new CultureInfo("en-US"));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        /// <summary>
        /// Raised at the end of a successful save so the host can carry on once the profile is
        /// complete.
        /// </summary>
        public event StartConsultingProfileEvent OnStartConsultingProfileEvent;
        public delegate void StartConsultingProfileEvent();
        

        /// <summary>
        /// Fetches the profile of the user id kept in app preferences and, on success, stores it in
        /// ViewModel, refreshes CurrentUser's gender and birth date, then runs completionBlock.
        /// </summary>
        void LoadRemoteData(Action completionBlock = null, bool showLoading = true)
        {
            try
            {
                Android.App.ProgressDialog dialog = null;
                if (showLoading)
                {
                    // Progress HUD is optional; both the success and error paths dismiss it only
                    // when it was shown.
                    dialog = ProgressHud.Show(ctx, null, Globalization.LocalizedString(Resource.String.Loading), true, false);
                }
                BLL.GetUserProfile(AppPreferencesHelper.GetInt("UserId"), false)
                .Success(q =>
                {
                    if (showLoading)
                    {
                        dialog?.Dismiss();
                    }
                    // A null result becomes an empty profile, so BindData still runs and
                    // ContinueWithEditingProfile has an object to fill.
                    ViewModel = q.Result ?? new UserProfileDto();
                    if(!string.IsNullOrEmpty(ViewModel.Gender))
                    {
                        // Any gender other than "Male" counts as female; the label is kept in the
                        // three languages CurrentUser stores.
                        CurrentUser.Gender_en = ViewModel.Gender == "Male" ? "Male" : "Female";
                        CurrentUser.Gender_ar = ViewModel.Gender == "Male" ? "ذكر" : "أنثى";
                        CurrentUser.Gender_tr = ViewModel.Gender == "Male" ? "Erkek" : "kadın";
                    }
                    if(ViewModel.Birthdate != null)
                    {
                        CurrentUser.DOB = ViewModel.Birthdate.Value;
                    }
                    completionBlock?.Invoke();
                })
                .Error(ex =>
                {
                    if (showLoading)
                    {
                        dialog?.Dismiss();
                    }
                    // On failure the completion block is not run, so the fields stay empty.
                    DialogHelper.ShowErrorAlert(ctx, string.Empty, Logger.HandleExceptionAndGetErrorMsg(ex));

                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        void FetchData()
        {
            // The completion block may run off the UI thread, so BindData is posted through the
            // activity before it touches the views.
            LoadRemoteData(() => {
                ((AppCompatActivity)ctx).RunOnUiThread(() => {

                    BindData();
                });
            });
        }

        private void BindData()
        {
            try
            {
                if (ViewModel == null)
                {
                    return;
                }

                etFirstName.Text = ViewModel?.FirstName?.Trim();
                etLastName.Text = ViewModel?.LastName?.Trim();
                // Spinner positions are 0 for male and 1 for female; any other stored value
                // selects female, while an empty one leaves the placeholder selected.
                if (ViewModel?.Gender?.IsNullOrEmpty() == false)
                {
                    spinnerGender.SetSelection(ViewModel.Gender == "Male" ? 0 : 1);
                }
                 if (ViewModel.Birthdate.HasValue)
                {
                    // DateTime.MinValue means no date was saved, so the field is left blank rather
                    // than showing 01/01/0001; real dates are converted to local time first.
                    if(ViewModel.Birthdate.Value != DateTime.MinValue)
                    tvDOB.Text = ViewModel.Birthdate.Value.ToLocalTime().ToString($"dd/MM/yyyy", new CultureInfo("en-US"));

                }
                   
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        void InitializeViewElements(View rootView)
        {
            try
            {
                etFirstName = rootView.FindViewById<EditText>(Resource.Id.etfirstname);
                etLastName = rootView.FindViewById<EditText>(Resource.Id.etlastname);
                tvDOB = rootView.FindViewById<TextView>(Resource.Id.tvEditProfileDOB);
                spinnerGender = rootView.FindViewById<Spinner>(Resource.Id.spinnerGender);
                imgdropdown = rootView.FindViewById<ImageButton>(Resource.Id.imgdropdown);
                btnProceed = rootView.FindViewById<Button>(Resource.Id.btnProceed);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        private void SetupGenderSpinner()
        {
            try
            {
                // Item order sets the indexes used elsewhere: male 0, female 1, empty placeholder
                // 2.
                string[] spinnerItems = new List<string>() { Globalization.LocalizedString("GenderItemMale"),
                Globalization.LocalizedString("GenderItemFemale"), Globalization.LocalizedString("GenderItemEmpty") }.ToArray();
                SpinnerAdapter<String> spinnerAdapter = new SpinnerAdapter<string>(ctx,
                    Resource.Layout.spinner_center_item, spinnerItems);
                spinnerGender.Adapter = spinnerAdapter;
                // Count leaves out the last item, the empty placeholder, so selecting index Count
                // shows "GenderItemEmpty" and no gender is preselected.
                spinnerGender.SetSelection(spinnerAdapter.Count);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }

        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once never
        /// subscribes the same handler twice.
        /// </summary>
        void SetUpClickActionsForViewElements()
        {
            imgdropdown.Click -= Imgdropdown_Click;
            imgdropdown.Click += Imgdropdown_Click;
            tvDOB.Click -= TvDOB_Click;
            tvDOB.Click += TvDOB_Click;
            btnProceed.Click -= BtnProceed_Click;
            btnProceed.Click += BtnProceed_Click;
            SuccessAlert.CancelEvent -= cancelEventHandler;
            SuccessAlert.CancelEvent += cancelEventHandler;
            SuccessAlert.DismissEvent -= dismissEventHandler;
            SuccessAlert.DismissEvent += dismissEventHandler;
            etFirstName.EditorAction -= EtFirstName_EditorAction;
            etFirstName.EditorAction += EtFirstName_EditorAction;
            etLastName.EditorAction -= EtLastName_EditorAction;
            etLastName.EditorAction += EtLastName_EditorAction;
        }

        void EtLastName_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            try
            {
                // The Next key on the last name goes straight to the date picker, since the date
                // field is not typed into.
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Next)
                {
                    InvokeDOBFragment();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        void EtFirstName_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            try
            {
                // Next on the first name moves the focus to the last name.
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Next)
                {
                    etLastName.RequestFocus();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
              
            }
        }

        void BtnProceed_Click(object sender, EventArgs e)
        {
            try
            {
                View _sender = (View)sender;
                ContinueWithEditingProfile(_sender);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
               
            }
        }

        void TvDOB_Click(object sender, EventArgs e)
        {
            try
            {
                InvokeDOBFragment();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
               
            }
        }

        void Imgdropdown_Click(object sender, EventArgs e)
        {
            try
            {
                // The dropdown icon and the date text both open the same date picker.
                InvokeDOBFragment();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
               
            }
        }

        /// <summary>
        /// Opens the date picker starting from the date chosen this session, else the loaded birth
        /// date, else today, all in local time; its result comes back through OnDateSet.
        /// </summary>
        private void InvokeDOBFragment()
        {
            try
            {
                var dateTime = DOB ?? ViewModel?.Birthdate;
                if (dateTime != null)
                {
                    DatePickerFragment fragment = new DatePickerFragment(dateTime.Value.ToLocalTime(), this);
                    // Tag "dateofbirth_picker" names this dialog inside the activity's support
                    // fragment manager.
                    fragment.Show(((AppCompatActivity)ctx).SupportFragmentManager, "dateofbirth_picker");
                }
                else
                {
                    DatePickerFragment fragment = new DatePickerFragment(DateTime.UtcNow.ToLocalTime(), this);
                    fragment.Show(((AppCompatActivity)ctx).SupportFragmentManager, "dateofbirth_picker");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Checks the inputs in a fixed order and, when all pass, saves the profile and runs the
        /// follow-up steps in the success callback.
        /// </summary>
        void ContinueWithEditingProfile(View sender)
        {
            try
            {
                Analytics.Track("Updated Profile Data", null);
                Action successEditAction = () =>
                {
                    Dismiss();
                };
                // Gender is the spinner's shown text; DateOfBirth is the dd/MM/yyyy text written
                // by OnDateSet or BindData.
                string FirstName = etFirstName?.Text.Trim(),
                    LastName = etLastName?.Text.Trim(),
                    Gender = spinnerGender.SelectedItem?.ToString().Trim(),
                    DateOfBirth = tvDOB?.Text.Trim();
                // The placeholder counts as no gender, so the required check below rejects it.
                if (Gender == Globalization.LocalizedString( "GenderItemEmpty"))
                    Gender = string.Empty;
                DateTime dob = default;
                bool isValidationPassed = true;
                const string dateFormatString = @"dd/MM/yyyy";
                // Checks run one after another and the first failure shows only its own message;
                // names are counted after trimming, so a 17-letter first name fails the
                // 15-character limit before the character check runs.
                if (String.IsNullOrEmpty(FirstName))
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "FirstNameReqVal"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (String.IsNullOrEmpty(LastName))
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "LastNameReqVal"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (FirstName.Length > 15)
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "FirstNameLengthVal"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (LastName.Length > 15)
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "LastNameLengthVal"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (String.IsNullOrEmpty(Gender))
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "GenderReqVal"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (String.IsNullOrEmpty(DateOfBirth))
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "DOBReqVal"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (!ValidationHelper.ValidateString(FirstName))
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "Validatefirstname"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }
                else if (!ValidationHelper.ValidateString(LastName))
                {
                    ErrorAlert.SetMessage(Globalization.LocalizedString( "Validatelastname"));
                    ErrorAlert.Show();
                    isValidationPassed = false;
                }

                if (isValidationPassed)
                {
                    try
                    {
                        // Parsed with the same format and culture used to write the field, so
                        // "07/03/1990" reads as 7 March 1990.
                        dob = DateTime.ParseExact(DateOfBirth, dateFormatString, new CultureInfo("en-US"));
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                    // Lowercasing first lets ToTitleCase fix any casing, e.g. "mARY" becomes
                    // "Mary"; the current culture's rules apply.
                    FirstName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(FirstName.ToLower());
                    LastName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(LastName.ToLower());
                    var fullName = $"{FirstName} {LastName}";

                    // Turns the localized spinner text into the stored value: the male label
                    // becomes "Male", anything else "Female".
                    Gender = (Gender == Globalization.LocalizedString("GenderItemMale") ? "Male" : "Female");

                    var dialog = ProgressHud.Show(ctx, null, Globalization.LocalizedString("Loading"), true, false);

                    // Edits the loaded profile object itself, so ViewModel already holds the new
                    // values when the success callback reads it.
                    var profileInfo = ViewModel;
                    profileInfo.FirstName = FirstName;
                    profileInfo.LastName = LastName;
                    profileInfo.Gender = Gender;
                    profileInfo.Birthdate = dob;

                    BLL.UpdateUserProfile(profileInfo)
                        .Success(q =>
                        {
                            dialog?.Dismiss();
                            // A reply with an error message counts as a failure: the alert shows
                            // and the sheet stays open.
                            if (q.ErrorMsg != null)
                            {
                                DialogHelper.ShowErrorAlert(ctx, q.ErrorMsg);
                                return;
                            }
                           

                            // Closes the sheet before the remaining steps; they use only ctx and
                            // shared state, not this fragment's views.
                            Dismiss();
                            Analytics.Track("Saved Personal Profile Data", null);
                            SuccessAlert.SetMessage(Globalization.LocalizedString( "EditProfileSuccess"));
                            cancelEventHandler = delegate
                            {
                                successEditAction?.Invoke();
                            };
                            dismissEventHandler = delegate
                            {
                                successEditAction?.Invoke();
                            };
                            // Refreshes CurrentUser from the saved profile the same way
                            // LoadRemoteData does, so other screens see the new name, gender and
                            // birth date.
                            if (ViewModel.Gender.IsNullOrEmpty() == false)
                            {
                                CurrentUser.Gender_en = ViewModel.Gender == "Male" ? "Male" : "Female";
                                CurrentUser.Gender_ar = ViewModel.Gender == "Male" ? "ذكر" : "أنثى";
                                CurrentUser.Gender_tr = ViewModel.Gender == "Male" ? "Erkek" : "kadın";
                            }
                            if (ViewModel.Birthdate != null)
                            {
                                CurrentUser.DOB = ViewModel.Birthdate.Value;
                            }
                            CurrentUser.MobileNo = ViewModel.PhoneNumber;
                            CurrentUser.FullName = $"{ViewModel.FirstName} {ViewModel.LastName}";

                            string UserId = AppPreferencesHelper.Get("UserId");
                            // Logs the user into analytics and sends an AppsFlyer "af_login"
                            // event; its own try/catch keeps an AppsFlyer error from stopping the
                            // rest.
                            var _goToConsultingForm = new Action(() =>
                            {
                                Analytics.LoginUser(UserId, CurrentUser.Meta);
                                Analytics.LoginUserPeopleAddOn(UserId, CurrentUser.Meta);
                                try
                                {
                                    AppsFlyerLib.Instance.LogEvent(ctx, "af_login", new Dictionary<string, Java.Lang.Object>() {
                                            {"af_content_type", false },
                                            {"af_customer_user_id", CurrentUser.UserId }
                                        });
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogException(ex);
                                }
                            });
                            // The same action is passed in four of the callback positions, so the
                            // analytics login runs in each of those location outcomes.
                            GeoLocationHelper.GetUserLocation((AppCompatActivity)ctx, _goToConsultingForm,
                            _goToConsultingForm, null, null, _goToConsultingForm, _goToConsultingForm);
                            // Hideable must be true before setting StateHidden, or the behaviour
                            // rejects the hidden state. The behaviour exists only when a layout
                            // bottom sheet was opened; this sheet is a dialog, closed above.
                            if (BottomSheetHelperMethods.bottomsheetBehavior != null)
                            {
                                BottomSheetHelperMethods.bottomsheetBehavior.Hideable = true;
                                BottomSheetHelperMethods.bottomsheetBehavior.State = BottomSheetBehavior.StateHidden;
                                BottomSheetHelperMethods.AdjustBottomToolbarHeightWithBottomSheet(false);
                                BottomSheetHelperMethods.bottomsheetcontainer.RemoveAllViews();
                                BottomSheetHelperMethods.IsBottomSheetVisible = false;
                            }
                            // Raised last, after the sheet and any layout bottom sheet are closed.
                            OnStartConsultingProfileEvent?.Invoke();
                        })
                        .Error(ex =>
                        {
                            // A failed request closes the HUD and shows the handled error message;
                            // the sheet stays open so the user can retry.
                            dialog?.Dismiss();
                            ErrorAlert.SetMessage(Logger.HandleExceptionAndGetErrorMsg(ex));
                            ErrorAlert.Show();
                        }
                        );
                }
            }
            catch (Exception ex)
            {
                // Closes any progress HUD still open if an exception escapes before a callback
                // could dismiss it.
                ProgressHud.Dismiss();
                Logger.LogException(ex);
               
            }
        }
    }
}
