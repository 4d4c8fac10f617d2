/*
 * Shows a bottom sheet in which the user picks email or mobile number for OTP verification, and
 * reports the choice through a callback. The constructor stores the activity and the callback,
 * inflates the sheet layout once and wires the row and proceed handlers.
 * AddVerificationBottomSheet must then be called to place that view in the activity's
 * bottomsheet_container through BottomSheetHelperMethods. Tapping a row records the option and
 * updates the radio visuals. Proceed either shows an error when nothing is chosen, or hides the
 * sheet through the shared static state of BottomSheetHelperMethods and then invokes the callback.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Zaldazo.Droid.Core;
using Google.Android.Material.BottomSheet;

namespace Zaldazo.UserApp.Droid
{
    public sealed class VerificationSelectionBottomSheetHelper
    {
        /// <summary>
        /// The context activity
        /// </summary>
        Activity ctx;

        Android.Graphics.Typeface fontAwesomeFont;


        /// <summary>
        /// The bottom sheet verification layout.
        /// </summary>
        LinearLayout bottomSheetVerificationLayout;

        /// <summary>
        /// The bottom sheet list layout.
        /// </summary>
        LinearLayout bottomSheetListLayout;

        /// <summary>
        /// Behaviour control object for handling the drag and touch events of bottom sheet
        /// </summary>
        BottomSheetBehavior sheetBehavior;

        /// <summary>
        /// Denotes whether bottom sheet is currently visible or not
        /// </summary>
        bool isBottomSheetVisible = false;


        RadioButton emailradiobutton;
        RadioButton mobileradiobutton;
        LinearLayout BottomSheetContainer;
        View verificationbottomsheet;
        View mobilenumberlayout;
        View emailLinearlayout;
        View countrycodeListBottomSheet;
        View country_code_list_activity;
        Button btnproceed;

        private OTPVerificationOption selectedverificationoption;
        /// <summary>
        /// Static field, so it is shared by every instance and overwritten each time a new helper
        /// is constructed.
        /// </summary>
        public static Action<OTPVerificationOption> onVerificationOptionSelected;

        /// <summary>
        /// This per-instance copy of the callback is the one that Proceed invokes.
        /// </summary>
        private readonly Action<OTPVerificationOption> ownVerificationOptionSelected;

        ImageView radioImageView1;
        ImageView radioImageView2;

        bool changeradiobuttonstate = true;


        public VerificationSelectionBottomSheetHelper(Activity _ctx, Action<OTPVerificationOption> verificationOptionSelected)
        {
            ctx = _ctx;
            onVerificationOptionSelected = verificationOptionSelected;
            ownVerificationOptionSelected = verificationOptionSelected;
            // Construction looks up bottomsheet_container through the activity, so the activity's
            // content view has to be set before this helper is created.
            RegisterUIElements();
        }
       
        /// <summary>
        /// Pair UI Elements from XML
        /// </summary>
        private void RegisterUIElements()
        {
            try
            {
                BottomSheetContainer = ctx.FindViewById<LinearLayout>(Resource.Id.bottomsheet_container);
                verificationbottomsheet = ctx.LayoutInflater.Inflate(Resource.Layout.verificationbottomsheet, null);
                emailradiobutton = verificationbottomsheet.FindViewById<RadioButton>(Resource.Id.radiobutton1);
                mobilenumberlayout = verificationbottomsheet.FindViewById(Resource.Id.mobilenumberById);
                mobileradiobutton = verificationbottomsheet.FindViewById<RadioButton>(Resource.Id.radiobutton2);
                btnproceed = verificationbottomsheet.FindViewById<Button>(Resource.Id.btnpickup);
                radioImageView1 = verificationbottomsheet.FindViewById<ImageView>(Resource.Id.radioImageView1);
                radioImageView2 = verificationbottomsheet.FindViewById<ImageView>(Resource.Id.radioImageView2);
                emailLinearlayout = verificationbottomsheet.FindViewById(Resource.Id.emailrow);
                // Each handler is removed before it is added, so running this setup again still
                // leaves exactly one subscription per event.
                emailLinearlayout.Click -= new EventHandler(changebuttonstate);
                emailLinearlayout.Click += new EventHandler(changebuttonstate);
                mobilenumberlayout.Click -= new EventHandler(changebuttonstate);
                mobilenumberlayout.Click += new EventHandler(changebuttonstate);
                btnproceed.Click -= Btnproceed_Click;
                btnproceed.Click += Btnproceed_Click;
                // Starting at None forces the user to pick a row before Proceed can succeed.
                selectedverificationoption = OTPVerificationOption.None;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void Btnproceed_Click(object sender, EventArgs e)
        {
            try
            {
                // With no choice made, an error alert is shown and the sheet stays open.
                if (selectedverificationoption == OTPVerificationOption.None)
                {
                    ctx.RunOnUiThread(() =>
                    {
                        DialogHelper.ShowErrorAlert(ctx, Globalization.LocalizedString("SelectOption"));
                    });
                }
                else
                {
                    // Hideable is set before the state because the bottom sheet behavior does not
                    // accept the hidden state on a sheet that is not hideable.
                    BottomSheetHelperMethods.bottomsheetBehavior.Hideable = true;
                    BottomSheetHelperMethods.bottomsheetBehavior.State = BottomSheetBehavior.StateHidden;
                    BottomSheetHelperMethods.AdjustBottomToolbarHeightWithBottomSheet(false);
                    BottomSheetHelperMethods.bottomsheetcontainer.RemoveAllViews();
                    BottomSheetHelperMethods.IsBottomSheetVisible = false;
                    emailradiobutton.Checked = false;
                    mobileradiobutton.Checked = false;
                    // The callback runs only after the sheet has been hidden and its container
                    // emptied.
                    ownVerificationOptionSelected(selectedverificationoption);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Create the bottom sheet that lists the verification options
        /// </summary>
        public void AddVerificationBottomSheet()
        {
            try
            {
                // Order matters: the sheet is initialized, cleared, given its handle, filled with
                // the menu, and only then given its drag behavior.
                BottomSheetContainer.Background = ctx.Resources.GetDrawable(Resource.Drawable.bottom_sheet_rounded_background);
                BottomSheetHelperMethods.InitalizeBottomSheet(ctx, BottomSheetContainer, false);

                // Clearing first stops the content from stacking up when this method is called
                // again. It also detaches the single reused inflated view from this container so
                // that it can be added once more.
                BottomSheetContainer.RemoveAllViews();
                BottomSheetHelperMethods.AddHandleToBottomSheet(BottomSheetContainer, true);
                AddVerificationMenuToBottomSheet(BottomSheetContainer);
                BottomSheetHelperMethods.SetUpBottomSheetBehaviourForLinearLayout(BottomSheetContainer, false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

    

        /// <summary>
        /// Adds the one view that RegisterUIElements inflated to the given container.
        /// </summary>
        private void AddVerificationMenuToBottomSheet(ViewGroup bottomSheetContainer, string url = null, View backIcon = null, View fwdIcon = null)
        {

            try
            {
                bottomSheetVerificationLayout = new LinearLayout(ctx);
                bottomSheetContainer.AddView(verificationbottomsheet);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        

        /// <summary>
        /// Handles taps on both option rows. The sender must be a LinearLayout, and its Id decides
        /// the choice: the email row selects Email and the mobile row selects MobileNumber. Both
        /// radio buttons and both images are updated so that exactly one is shown as selected, and
        /// any other Id changes nothing.
        /// </summary>
        public void changebuttonstate(object s, EventArgs e)
        {
            LinearLayout linearlayout = (LinearLayout)s;
            ctx.RunOnUiThread(() => 
            {
                switch (linearlayout.Id)
                {
                    case Resource.Id.emailrow:
                        emailradiobutton.Checked = true;
                        mobileradiobutton.Checked = false;
                        selectedverificationoption = OTPVerificationOption.Email;
                        radioImageView1.SetImageResource(Resource.Drawable.radiobuttonselectedicon);
                        radioImageView2.SetImageResource(Resource.Drawable.radiobuttonunselected);

                        break;

                    case Resource.Id.mobilenumberById:
                        emailradiobutton.Checked = false;
                        mobileradiobutton.Checked = true;
                        selectedverificationoption = OTPVerificationOption.MobileNumber;
                        radioImageView2.SetImageResource(Resource.Drawable.radioselected_new);
                        radioImageView1.SetImageResource(Resource.Drawable.radiobuttonunselectedicon);
                        break;

                    default:
                        break;
                }
            });  
        }

    }
}
