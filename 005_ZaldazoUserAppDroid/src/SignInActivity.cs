/*
 * Sets up the user app's sign-in screen on top of a shared base activity. OnCreate calls the base
 * first, then sets the app type string and the Java class handles for the sign-up, home and
 * product-tour screens, and localizes two labels. The click handlers open a store listing, the
 * forgot-password screen, or mobile verification.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Droid.Core;
using System;

namespace Zaldazo.UserApp.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)] 
    public class SignInActivity : SignInActivityBase
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // tvNotStakeholder and tvGetOtherApp are used after this call, so they must be
            // non-null once it returns.
            base.OnCreate(bundle);
            AppType = "UsersApp";
            SignUpActivityClass = Java.Lang.Class.FromType(typeof(SignUpActivity));
            HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));
            ProductTourActivityClass = Java.Lang.Class.FromType(typeof(Activities.ProductOnboardingCarouselActivity));

            tvNotStakeholder.Text = Globalization.LocalizedString("AreYouADoctor");
            tvGetOtherApp.Text = Globalization.LocalizedString("GetOtherAppTitle");
        }

        public override void GetOtherApp_Clicked(View v)
        {
            base.GetOtherApp_Clicked(v);

            try
            {
                // With no activity able to handle the market: URI, StartActivity throws, and the
                // catch shows a toast instead of crashing.
                Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.example.doctorapp.droid");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            catch (Exception)
            {
                Toast.MakeText(this, "Couldn't launch Google Play Store.", ToastLength.Long).Show();
            }
        }

        [Java.Interop.Export("ForgotPasswordBtn_Clicked")]
        public void ForgotPasswordBtn_Clicked(View sender)
        {
            // StartActivity returns at once, so the second toggle restores the button's original
            // state within this call.
            sender.Enabled = !sender.Enabled;
            var signUpIntent = new Intent(this, typeof(ForgotPasswordBaseActivity));
            StartActivity(signUpIntent);
            sender.Enabled = !sender.Enabled;
        }

        public override void SignUpBtn_Clicked(View sender)
        {
            // Sign-up goes to MobileVerificationActivity, not to the SignUpActivity type set in
            // OnCreate.
            var signUpIntent = new Intent(this, typeof(MobileVerificationActivity));
            StartActivity(signUpIntent);
        }
    }
}
