/*
 * Shows the success screen reached either after a new account is registered or after a password
 * reset, with the boolean intent extra "fromResetPassword" choosing which. OnCreate adapts the
 * image and texts and deserializes the JSON payload passed in the intent: a registration response
 * or a reset request. The Get Started handler then routes on that same flag. After a reset it
 * opens login or mobile verification, depending on the verification method. After registration it
 * stores the user's identity, initializes the current user, logs analytics, and opens the home
 * screen or refreshes user metadata. Complete My Profile opens an edit-profile bottom sheet.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Appsflyer;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using ServiceStack.Text;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Google.Android.Material.BottomSheet;


namespace Zaldazo.UserApp.Droid.Activities
{
    /// <summary>
    /// Locked to portrait; AdjustResize lets the window shrink when the soft keyboard opens, so
    /// input fields, such as those in the profile sheet, stay reachable.
    /// </summary>
    [Activity(Theme = "@style/NewTutorialTheme", Label = "", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]

    public class AccountCreatedSuccessfullyActivity : BaseActivity
    {
        Button btnGetStarted;
        private LinearLayout btnCompleteProfileLayout;
        private LinearLayout bottomsheetcontainer;

        private LinearLayout bottomsheetLayout;
        private RelativeLayout innerLayout;
        /// <summary>
        /// Read once in OnCreate and read again by BtnGetStarted_Click, so the screen's content and
        /// its navigation always follow the same flow.
        /// </summary>
        private bool fromResetPassword;
        private TextView tvHeaderMessage, tvmessage, txtCompleteProfile;
        ImageView mainimg;
        ImageView imgCuraicon;
        /// <summary>
        /// Set only in the registration branch, and only when the intent carries the extra; the
        /// registration path of Get Started reads its Result.
        /// </summary>
        public AccountRegisterationResponse accountRegisterationResponse { get; set; }
        /// <summary>
        /// Set only in the reset branch when the extra is present; its VerificationMethod decides
        /// which screen Get Started opens.
        /// </summary>
        public ResetPasswordRequest resetPasswordRequest { get; set; }
        string UserPassword;
        string UserName = string.Empty;
        string UserId;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private NestedScrollView editprofilescrollview;
        private bool isKeyboardVisible;
        private CoordinatorLayout mainLayout;

        private BottomSheetBehavior bottomSheetBehavior;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The no-title feature and fullscreen flags are applied before base.OnCreate and
            // SetContentView, because window features must be requested before any content is
            // added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AccountCreatedSuccessfully);
            // Class handles for the base activity; HomeTabBarActivityClass is the target after a
            // registration that returned user metadata.
            HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));
            ProductTourActivityClass = Java.Lang.Class.FromType(typeof(ProductOnboardingCarouselActivity));

            btnGetStarted = FindViewById<Button>(Resource.Id.btnGetStarted);
            btnCompleteProfileLayout = FindViewById<LinearLayout>(Resource.Id.btnCompleteProfile);

            tvHeaderMessage = FindViewById<TextView>(Resource.Id.tvHeaderMessage);
            tvmessage = FindViewById<TextView>(Resource.Id.tvMessage);
            mainimg = FindViewById<ImageView>(Resource.Id.mainimg);
            this.toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            txtCompleteProfile = FindViewById<TextView>(Resource.Id.txtCompleteProfile);

            bottomsheetcontainer = FindViewById<LinearLayout>(Resource.Id.bottomsheetcontainer);
            editprofilescrollview = FindViewById<NestedScrollView>(Resource.Id.editprofilescrollview);
            mainLayout = FindViewById<CoordinatorLayout>(Resource.Id.mainLayout);

            innerLayout = FindViewById<RelativeLayout>(Resource.Id.innerLayout);

            // The header logo is picked from the current language: the Arabic drawable when Arabic
            // is active, otherwise the English one.
            imgCuraicon = toolbar?.FindViewById<ImageView>(Resource.Id.imgCuraicon);
            if (Globalization.isArabic)
                imgCuraicon.SetImageResource(Resource.Drawable.zaldazo_ar_header);
            else
                imgCuraicon.SetImageResource(Resource.Drawable.zaldazo_en_header);

            // Detaching first ensures each handler is attached only once; removing a handler that
            // was never added does nothing.
            UnRegisterEvents();
            RegisterEvents();

            FontHelper.ApplyGradientTextColor(tvHeaderMessage);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            SupportActionBar.SetDisplayShowHomeEnabled(false);

            FontHelper.ApplyGradientTextColor(txtCompleteProfile);

            // Defaults to false, so a launch without this extra is handled as a registration.
            fromResetPassword = Intent.GetBooleanExtra("fromResetPassword", false);
            if (fromResetPassword)
            {
                btnCompleteProfileLayout.Visibility = ViewStates.Gone;
                mainimg.SetImageResource(Resource.Drawable.party_cracker);
                tvHeaderMessage.Text = Globalization.LocalizedString("AllSet");
                tvmessage.Text = Globalization.LocalizedString("PasswordCreated");
                btnGetStarted.Text = Globalization.LocalizedString("GetStarted");
                
                // This is the JSON form of the request, built by the screen that started this one;
                // if it is absent, resetPasswordRequest stays null.
                var resetPassword = Intent.GetStringExtra("resetPasswordRequest");
                if (resetPassword != null)
                {
                    resetPasswordRequest = JsonSerializer.DeserializeFromString<Zaldazo.Backend.Service.ServiceModel.ResetPasswordRequest>(resetPassword);
                    UserPassword = Intent.GetStringExtra("UserPassword");
                    
                }
            }
            else
            {
                mainimg.SetImageResource(Resource.Drawable.congrats_party);
                // This is the registration response serialized as JSON; if it is missing,
                // accountRegisterationResponse stays null.
                var regResponse = Intent.GetStringExtra("AccountRegisterationResponse");
                if (regResponse != null)
                {
                    accountRegisterationResponse = JsonSerializer.DeserializeFromString<AccountRegisterationResponse>(regResponse);
                    UserPassword = Intent.GetStringExtra("UserPassword");
                }
            }
            // Touches on the main layout dismiss the soft keyboard.
            Zaldazo.Droid.Core.UIHelpers.DismissKeyboardonTouch(this, mainLayout);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
        private void RegisterEvents()
        {
            // A failure here, such as a button that was not found, is logged so that OnCreate
            // still finishes building the screen.
            try
            {
                btnGetStarted.Click += BtnGetStarted_Click;
                btnCompleteProfileLayout.Click += BtnCompleteProfile_Click;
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
                btnGetStarted.Click -= BtnGetStarted_Click;
                btnCompleteProfileLayout.Click -= BtnCompleteProfile_Click;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        private void BtnCompleteProfile_Click(object sender, EventArgs e)
        {
          
            try
            {
                Analytics.Track("Clicked Complete My Profile Button: In Congratulations Screen");
                // The sheet receives this activity in its constructor and is shown through the
                // support fragment manager without a tag.
                EditProfileBottomSheetFragment fragment = new EditProfileBottomSheetFragment(this);
                fragment.Show(SupportFragmentManager, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public virtual void BtnGetStarted_Click(object sender, EventArgs e)
        {
            try
            {
                Analytics.Track("Clicked Registration Get Started Button: In Congratulations Screen");

                if (fromResetPassword)
                {
                    // Email resets return to login with its back button hidden; every other
                    // verification method goes to mobile code verification. Both branches finish
                    // this activity so it is not returned to.
                    if (resetPasswordRequest.VerificationMethod == VerificationMethod.Email)
                    {
                        var loginintent = new Intent(this, typeof(LoginActivity));
                        loginintent.AddFlags(ActivityFlags.ClearTask);
                        loginintent.PutExtra("HideBackButton", true);
                        StartActivity(loginintent);
                        Finish();
                    }
                    else
                    {
                        //redirect to verification mobile page
                        var otpIntent = new Intent(this, typeof(UserMobileVerificationActivity));
                        otpIntent.AddFlags(ActivityFlags.ClearTask);
                        StartActivity(otpIntent);
                        Finish();
                    }
                 
                }
                else
                {
                    // Example trace: a Result with UserName "sam", UserId "u1" and OrganizationId
                    // "42" stores those values and the long 42, and blanks the saved password. A
                    // non-numeric OrganizationId makes long.Parse throw after the earlier values
                    // are already saved; the outer catch logs it and no navigation happens.
                    UserName = accountRegisterationResponse.Result.UserName;
                    UserId = accountRegisterationResponse.Result.UserId;
                    AppPreferencesHelper.Put("UserName", UserName);
                    AppPreferencesHelper.Put("UserPassword", string.Empty);
                    AppPreferencesHelper.Put("UserId", UserId);
                    // If the registration returned no metadata, the current user is initialized
                    // with the existing CurrentUser.Meta instead.
                    CurrentUser.Init(accountRegisterationResponse.Result.Meta ?? CurrentUser.Meta);
                    var organizationId = long.Parse(accountRegisterationResponse.Result.OrganizationId);
                    AppPreferencesHelper.PutLong("OrganizationId", organizationId);
                    // The English locale is applied on this thread before the analytics and
                    // AppsFlyer calls that follow.
                    ThreadingHelper.ForceEnLocaleOnRunningThread();
                    Analytics.LoginUser(UserId);
                    Analytics.LoginUserPeopleAddOn(UserId);
                    Analytics.Track("Signed Up");
                    // This inner try means a failed AppsFlyer event is only logged and does not
                    // stop the navigation below.
                    try
                    {
                        AppsFlyerLib.Instance.LogEvent(this, "af_complete_registration", new Dictionary<string, Java.Lang.Object>() { { "af_customer_user_id", CurrentUser.UserId } });
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }

                    // With no metadata, TriggerRefreshUserMeta takes over and this handler
                    // navigates nowhere. Otherwise home opens in a new, cleared task and this
                    // screen finishes.
                    if (accountRegisterationResponse.Result.Meta == null)
                    {
                        TriggerRefreshUserMeta();
                    }
                    else
                    {
                        var tourIntent = new Intent(this, HomeTabBarActivityClass);
                        tourIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                        StartActivity(tourIntent);
                        Finish();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // The handlers are detached when the activity is destroyed, so the buttons no longer
            // reference this activity.
            UnRegisterEvents();
        }
    }
}
