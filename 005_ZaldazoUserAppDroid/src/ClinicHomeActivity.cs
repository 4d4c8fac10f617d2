/*
 * Hosts the clinic consultation list. On a fresh start it adds a ClinicHomeListFragment to the
 * clinic_home_container view. Each time the activity resumes, it sets the in-app context to the
 * clinics-list value and asks SyreLinDelegate to show in-app messages for this activity.
 */
using Android.App;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;
using Android.Content.PM;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
	[Activity(Label = "ClinicHomeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ClinicHomeActivity : AppCompatActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ClinicHomeActivity);

			// The fragment is added only on a fresh OnCreate; on re-creation from saved state
			// the fragment manager restores the existing instance.
			if (bundle == null)
			{
			// The fragment is built with the parameterless constructor, so its DocId stays 0 and
			// the list is not narrowed to a single doctor.
			ClinicHomeListFragment ClinicHomeListActivityfrag = new ClinicHomeListFragment();
			AndroidX.Fragment.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
			transaction.Add(Resource.Id.clinic_home_container, ClinicHomeListActivityfrag, "ClinicHomeListActivity_fragment");

			transaction.Commit();
			}



		}
        protected override void OnResume()
        {
            base.OnResume();
            // This runs on every resume, not only on first creation, so returning to the screen
            // sets the context again before messages are shown.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.com_zaldazo_inapp_clinics_list.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
    }
}
