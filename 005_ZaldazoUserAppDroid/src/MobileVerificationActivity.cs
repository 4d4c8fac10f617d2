/*
 * Once the base verification activity reports authentication, opens SignUpActivity carrying the
 * verified mobile number and location country id.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Zaldazo.Droid.Core.Activities;
using Google.Android.Material.TextField;

namespace Zaldazo.UserApp.Droid
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class MobileVerificationActivity : MobileVerificationBaseActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// The callback is assigned after base.OnCreate, and the activity start is posted
			// through RunOnUiThread so it happens on the UI thread wherever the callback fires.
			this.OnAuthenticatedCallback = (status, mobile, LocationCountryId) =>
			{
				RunOnUiThread(() =>
				{
					Intent dashboardIntent = new Intent(this, typeof(SignUpActivity));
					dashboardIntent.PutExtra("MobileNumber", mobile);
					// The country id is sent as a string extra, so SignUpActivity has to read it
					// as a string.
					dashboardIntent.PutExtra("LocationCountryId", LocationCountryId.ToString());

					StartActivity(dashboardIntent);
				});
			};
		}
	}
}
