/*
 * Lets the signed-in user view and edit their profile: first and last name, gender and date of
 * birth, with the mobile number shown read-only. OnCreate wires the views and handlers and starts
 * LoadRemoteData, whose success stores the returned profile in ViewModel, mirrors gender and birth
 * date into CurrentUser, and then binds the fields on the UI thread. Tapping the date text or its
 * dropdown icon opens a date picker whose result comes back through OnDateSet. Saving runs
 * ContinueWithEditingProfile, which validates the inputs, writes them into the same ViewModel and
 * sends it with BLL.UpdateUserProfile. The activity finishes once the success alert is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;

using ServiceStack;
using ServiceStack.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Util;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Android.Graphics.Drawables;
using Android.Content.PM;


using Zaldazo.Droid.Core;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

using Java.Interop;


namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// Implementing IOnDateSetListener lets the DatePickerFragment created in InvokeDOBFragment
    /// report the chosen date back to OnDateSet on this activity.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = ("@style/ZaldazoMaterialTheme.NoActionBar"))]
    public class EditUserProfileActivity : BaseActivity, DatePickerDialog.IOnDateSetListener
    {
        #region IBOutlets

        EditText etFirstName;
        EditText etLastName;
        EditText etMobile;
        Spinner spinnerGender;

        TextView tvDOB;

        public AccountRegisterationResponse accountRegisterationResponse { get; set; }
        
        Button btnEditProfile;

        #endregion IBOutlets

        #region Declarations

        /// <summary>
        /// Stays null until the user picks a date; once set, it takes priority over
        /// ViewModel.Birthdate as the picker's starting date.
        /// </summary>
        private DateTime? DOB;
        /// <summary>
        /// Null until GetUserProfile succeeds; BindData and the save path both return early while
        /// it is null.
        /// </summary>
        public UserProfileDto ViewModel { get; set; }
        AdvancedButton btnSave, btnCancel;
        ImageButton imgdropdown;

        #endregion declarations

        #region Events


         string UserName = string.Empty;
        /// <summary>
        /// Assigned on each save attempt and invoked only when the success alert is cancelled or
        /// dismissed, so the activity closes after the user has seen the message.
        /// </summary>
        private Action successEditAction;

        #endregion; 

        #region Auth properties

        private string UserPassword;
        private string UserId;
        
        #endregion

        #region lifecyle

        /// <summary>
        /// Setup order matters: the views must be found before the spinner and handlers are set up,
        /// and the spinner must have its items before BindData later selects a gender index.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {

                base.OnCreate (savedInstanceState);

                Title = "EditProfileInfo".LocalizedString();

                FontHelper.ApplyFontForToolbarTitle(this);

                SetContentView(Resource.Layout.EditUserProfileActivity);

                etFirstName = FindViewById<EditText>(Resource.Id.etFirstName);
                etLastName = FindViewById<EditText>(Resource.Id.etLastName);
                etMobile = FindViewById<EditText>(Resource.Id.etPhone);
                spinnerGender = FindViewById<Spinner>(Resource.Id.spinner_gender);

                tvDOB = FindViewById<TextView>(Resource.Id.tvDob);

                btnSave = FindViewById<AdvancedButton>(Resource.Id.btnSave);
                btnCancel = FindViewById<AdvancedButton>(Resource.Id.btnCancel);

                imgdropdown=FindViewById<ImageButton>(Resource.Id.imgdrop);


                SetupGenderSpinner();
                RegisterEvents ();

                // Returns before the profile arrives; the fields are filled later by BindData
                // through the completion callback.
                FetchData();

                // The number is shown but cannot be edited or focused; its text is still copied
                // back into ViewModel on save.
                etMobile.Enabled = false;
                etMobile.Focusable = false;

                // These extras are optional: without the JSON string, neither the response nor the
                // password is set.
                var accountRegisterationResponseSerializedString = Intent.GetStringExtra("AccountRegisterationResponse");
                if (accountRegisterationResponseSerializedString != null)
                {
                    this.accountRegisterationResponse = JsonSerializer.DeserializeFromString<AccountRegisterationResponse>(accountRegisterationResponseSerializedString);
                    this.UserPassword = Intent.GetStringExtra("UserPassword");

                }

          
                                                            
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The in-app context is set before ShowInAppMessage so that any message shown is
            // chosen for this page.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.UserEditProfilePage.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
        #endregion lifecyle

        /// <summary>
        /// Removing each handler before adding it keeps exactly one subscription per button, even
        /// if this method runs more than once.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                imgdropdown.Click-= Imgdropdown_Click;
                imgdropdown.Click += Imgdropdown_Click;

                tvDOB.Click -= TvDOB_Click;
                tvDOB.Click += TvDOB_Click;

                btnSave.Click -= BtnSave_Click;
                btnSave.Click += BtnSave_Click;

                btnCancel.Click -= BtnCancel_Click;
                btnCancel.Click += BtnCancel_Click;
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
                imgdropdown.Click -= Imgdropdown_Click;
                tvDOB.Click -= TvDOB_Click;

                btnSave.Click -= BtnSave_Click;
                btnCancel.Click -= BtnCancel_Click;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel discards unsaved edits exactly as the back button does.
                OnBackPressed();

            }catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // The tapped view is passed on so ContinueWithEditingProfile can disable it while
                // a save is running.
                var buttonObject = (View)sender;
                ContinueWithEditingProfile(buttonObject);  

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void TvDOB_Click(object sender, EventArgs e)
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

        /// <summary>
        /// The dropdown icon opens the same picker as tapping the date text.
        /// </summary>
        private void Imgdropdown_Click(object sender, EventArgs e)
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

        private void InvokeDOBFragment() {
            try
            {

                 // The starting date comes from the picked DOB if there is one, otherwise from the
                 // loaded birth date, and otherwise from the current time.
                 var dateofBirth = DOB == null ?  ViewModel.Birthdate : DOB;

                    if (dateofBirth != null)
                    {
                        DatePickerFragment frag = new DatePickerFragment(dateofBirth.Value.ToLocalTime(), this);
                        frag.Show(this.SupportFragmentManager, "dateofbirth_picker");
                    }
                    else
                    {
                        DatePickerFragment frag = new DatePickerFragment(DateTime.UtcNow.ToLocalTime(), this);
                        frag.Show(this.SupportFragmentManager, "dateofbirth_picker");
                    }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #region IBActions

        public void FetchData()
        {
            LoadRemoteData(() => {
                this.RunOnUiThread(BindData);
            });
        }

        /// <summary>
        /// Shows an optional progress dialog and requests the profile for the user id stored in
        /// preferences. On success it dismisses the dialog, stores the result in ViewModel, copies
        /// gender and birth date into CurrentUser, and runs completionBlock. On error it dismisses
        /// the dialog and shows the handled error message.
        /// </summary>
        public void LoadRemoteData(Action completionBlock = null, bool showLoading = true)
        {


                    Android.App.ProgressDialog dialog = null;
                    if (showLoading)
                    {
                        dialog = ProgressHud.Show(this, message: "LoadingUserInformation".LocalizedString());
                    }

                    

                    BLL.GetUserProfile(userId: AppPreferencesHelper.GetInt("UserId"))
                       .Success((q) =>
                        {

                            if (showLoading)
                            {
                                dialog?.Dismiss();
                            }

                            ViewModel = q.Result;

                            if (!string.IsNullOrEmpty(ViewModel.Gender))
                            {
                                // Any gender other than exactly "Male" is stored as the female
                                // label in all three languages.
                                CurrentUser.Gender_en = ViewModel.Gender == "Male" ? "Male" : "Female";
                                CurrentUser.Gender_ar = ViewModel.Gender == "Male" ? "ذكر" : "أنثى";
                                CurrentUser.Gender_tr = ViewModel.Gender == "Male" ? "Erkek" : "kadın";
                            }

                            if (ViewModel.Birthdate != null)
                            {
                                CurrentUser.DOB = ViewModel.Birthdate.Value;
                            }

                            if (completionBlock != null)
                            {
                                completionBlock();
                            }

                        }, true)
                       .Error((ex) =>
                       {
                           if (showLoading)
                           {
                               dialog?.Dismiss();
                           }
                           DialogHelper.ShowErrorAlert(this, message: "", error: Logger.HandleExceptionAndGetErrorMsg(ex));
                       }, true);

                }

        /// <summary>
        /// The items are listed as Male (position 0), Female (1) and the empty choice (2); BindData
        /// and the save path depend on this order and on the localized texts.
        /// </summary>
        public void SetupGenderSpinner()
        {
            List<string> items = new List<string>();
            items.Add("GenderItemMale".LocalizedString());
            items.Add("GenderItemFemale".LocalizedString());
            items.Add("GenderItemEmpty".LocalizedString());
            string[] mydataset = items.ToArray();
            var spinnerAdapter = new SpinnerAdapter<string>(this, Resource.Layout.InputSpinnerItem, mydataset);
            spinnerGender.Adapter = spinnerAdapter;

            spinnerGender.SetSelection(spinnerAdapter.Count);


        }

        #region DatePicker Delegate

        /// <summary>
        /// Stores the picker's date and shows it as dd/MM/yyyy with en-US formatting; this text is
        /// what ContinueWithEditingProfile parses back, so both sides must use the same pattern.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            try
            {

                DOB = view.DateTime.ToUniversalTime();
                DOB = (view.DateTime);
                tvDOB.Text = DOB.Value.ToString("dd/MM/yyyy", new CultureInfo("en-US"));


            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #endregion DatePicker Delegate

        /// <summary>
        /// Toggles the tapped view to block repeat taps, validates the trimmed inputs, and then
        /// updates ViewModel and sends it to the server. The view is enabled again on every failure
        /// path, but not on success, where the activity finishes after the success alert is closed.
        /// </summary>
        public void ContinueWithEditingProfile(View sender)
        {

            try
            {
                sender.Enabled= !sender.Enabled;

                // Finishing is deferred until the user closes the success alert; see
                // SuccessAlert_Cancel_DismissEvent.
                successEditAction = new Action(() =>
                {
                    Finish();
                });
                //Alert messages
                var ErrorAlert = DialogHelper.CreateAlert(this, title: "Error".LocalizedString());

                var SuccessAlert = DialogHelper.CreateAlert(this, title: "");

                var firstName = etFirstName?.Text.Trim();
                var lastName = etLastName?.Text.Trim();
                var gender = spinnerGender?.SelectedItem?.ToString().Trim();
                var mobile = etMobile?.Text.Trim();
                var dob = tvDOB?.Text.Trim();

                // Choosing the empty spinner item counts as no gender, so the GenderReqVal check
                // below rejects it.
                if (gender == "GenderItemEmpty".LocalizedString())
                {
                    gender = string.Empty;
                }

                DateTime outdate = default(DateTime);

                bool validationFlag = true;

           
                // The rules are checked in order and only the first one that fails is reported.
                // For example, an empty last name together with a 20-character first name shows
                // only LastNameReqVal.
                if (string.IsNullOrEmpty(firstName))
                {
                    ErrorAlert.SetMessage("FirstNameReqVal".LocalizedString());
                    ErrorAlert.Show();
                    validationFlag = false;
                }
                else if (string.IsNullOrEmpty(lastName))
                {
                    ErrorAlert.SetMessage("LastNameReqVal".LocalizedString());
                    ErrorAlert.Show();
                    validationFlag = false;
                }
                else if (firstName.Length > 15)
                {
                    ErrorAlert.SetMessage("FirstNameLengthVal".LocalizedString());
                    ErrorAlert.Show();
                    validationFlag = false;
                }
                else if (lastName.Length > 15)
                {
                    ErrorAlert.SetMessage("LastNameLengthVal".LocalizedString());
                    ErrorAlert.Show();
                    validationFlag = false;
                }
                else if (string.IsNullOrEmpty(gender))
                {
                    ErrorAlert.SetMessage("GenderReqVal".LocalizedString());
                    ErrorAlert.Show();
                    validationFlag = false;
                }
                else if (string.IsNullOrEmpty(dob))
                {
                    ErrorAlert.SetMessage("DOBReqVal".LocalizedString());
                    ErrorAlert.Show();
                    validationFlag = false;
                }
                else if (!ValidationHelper.ValidateString(firstName))
                {

                    ErrorAlert.SetMessage("Validatefirstname".LocalizedString());
                    ErrorAlert.Show();

                    validationFlag = false;

                }
                else if (!ValidationHelper.ValidateString(lastName))
                {
                    ErrorAlert.SetMessage("Validatelastname".LocalizedString());
                    ErrorAlert.Show();

                    validationFlag = false;

                }



                if (validationFlag)
                {
                    try {
                        // If parsing throws, the exception is logged and outdate keeps
                        // default(DateTime), which is then assigned to Birthdate.
                        outdate = DateTime.ParseExact(dob, "dd/MM/yyyy",new CultureInfo("en-US"));
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }


                    // Names are lower-cased before title-casing so mixed input is normalised; for
                    // example, "jOHN" becomes "john" and then "John".
                    firstName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(firstName.ToLower());
                    lastName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(lastName.ToLower());
                    var userDisplayName = string.Format("{0} {1}", firstName, lastName);

                    // Turns the localized spinner label back into the English value stored on the
                    // server; anything other than the Male label becomes "Female".
                    gender = gender == "GenderItemMale".LocalizedString() ? "Male" : "Female";

                    // Without a loaded profile there is nothing to update, so the save is dropped
                    // and the button is enabled again.
                    if (ViewModel == null)
                    {
                        sender.Enabled = true;
                        return;
                    }

                    var dialog = ProgressHud.Show(this, message: "Loading".LocalizedString());

                    ViewModel.FirstName = firstName;
                    ViewModel.LastName = lastName;
                    ViewModel.PhoneNumber = etMobile.Text.Trim();
                    ViewModel.Gender = gender;
                    ViewModel.Birthdate = outdate;


                    Analytics.Track("Updated Profile Data");

                    BLL.UpdateUserProfile(ViewModel)
                       .Success((q) =>
                        {
                            dialog?.Dismiss();

                            // A completed call can still carry ErrorMsg; this is treated as a
                            // failure, and the activity stays open with the button enabled.
                            if (q.ErrorMsg != null) {

                                DialogHelper.ShowErrorAlert(this, q.ErrorMsg);
                                sender.Enabled = true;
                                return;
                            }

                            SuccessAlert.SetMessage("EditProfileSuccess".LocalizedString());
                            // Both the cancel and the dismiss events run the same handler, so
                            // closing the alert in either way finishes the activity.
                            SuccessAlert.CancelEvent -= SuccessAlert_Cancel_DismissEvent;
                            SuccessAlert.CancelEvent += SuccessAlert_Cancel_DismissEvent;
                            SuccessAlert.DismissEvent -= SuccessAlert_Cancel_DismissEvent;
                            SuccessAlert.DismissEvent += SuccessAlert_Cancel_DismissEvent;
                            SuccessAlert.Show();

                            Analytics.Track("Saved Personal Profile Data");

                            IntercomDelegate.UpdateUserProfileName(userDisplayName);

                            // CurrentUser is updated from the values just saved, so other screens
                            // see the new name, gender, birth date and phone number without
                            // reloading.
                            if (!string.IsNullOrEmpty(ViewModel.Gender))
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


                        }, true, TaskContinuationOptions.OnlyOnRanToCompletion)
                       .Error((ex) =>
                       {
                           dialog?.Dismiss();
                           // Transport or server exceptions reuse the validation alert, with the
                           // handled error text as its message.
                           ErrorAlert.SetMessage(Logger.HandleExceptionAndGetErrorMsg(ex));
                           ErrorAlert.Show();
                           sender.Enabled = true;
                       }, true);
                }
                else {

                    sender.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Runs successEditAction, which finishes the activity, when the success alert is cancelled
        /// or dismissed.
        /// </summary>
        private void SuccessAlert_Cancel_DismissEvent(object sender, EventArgs e)
        {
            try
            {
                this.successEditAction?.Invoke();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Export exposes this method to Java under the name EditProfileBtn_Clicked so it can be
        /// bound as a click handler, and it reuses the same save path as btnSave.
        /// </summary>
        [Export("EditProfileBtn_Clicked")]
        public void EditProfileBtn_Clicked(View sender)
        {
            ContinueWithEditingProfile(sender);
        }
        #endregion IBActions

        #region BindData

        /// <summary>
        /// Fills the views from ViewModel. It must run on the UI thread, which is why FetchData
        /// wraps it in RunOnUiThread.
        /// </summary>
        private void BindData() {

            if (ViewModel == null) {
                return;
            }

            etFirstName.Text = ViewModel.FirstName?.Trim();
            etLastName.Text = ViewModel.LastName?.Trim();

            if (!ViewModel.Gender.IsNullOrEmpty())
            {

                // This matches the spinner order set up in SetupGenderSpinner: "Male" selects 0
                // and any other non-empty value selects 1.
                var selectedGenderIndex = ViewModel.Gender == "Male" ? 0 : 1;
                spinnerGender.SetSelection(selectedGenderIndex);
            }


            etMobile.Text = ViewModel.PhoneNumber?.Trim();
            // A missing birth date or DateTime.MinValue leaves the date text empty, so saving then
            // asks for a date of birth. Otherwise the date is converted to local time first; for
            // example, 5 March 1990 is shown as "05/03/1990".
            if (ViewModel.Birthdate.HasValue && ViewModel.Birthdate != global::System.DateTime.MinValue)
            {
                tvDOB.Text = (ViewModel.Birthdate.Value.ToLocalTime()).ToString("dd/MM/yyyy", new CultureInfo("en-US"));
            }
        }


        #endregion BindData

        /// <summary>
        /// Unhooks the click handlers registered in RegisterEvents when the activity is destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            UnRegisterEvents();
        }

    }
}
