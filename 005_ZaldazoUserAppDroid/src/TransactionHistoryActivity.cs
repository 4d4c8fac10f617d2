/*
 * Shows the user's transaction history by placing a TransactionHistoryFragment in the frame
 * container, with an up button back to settings. The fragment is added only when none exists under
 * its tag, so one restored after recreation is reused instead of stacked. Each resume sets the
 * in-app message context to the transaction-history value and requests a message.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ParentActivity = typeof(SettingsActivity))]
    public class TransactionHistoryActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        
            // Up navigation goes to SettingsActivity, as declared in the Activity attribute.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SetContentView(Resource.Layout.FragmentContainer_View);

            if (SupportFragmentManager.FindFragmentByTag("transacitonhistory_fragment") == null)
            {
                //Create the fragment and assign it.
                var fragment = new TransactionHistoryFragment();

                var transaction = SupportFragmentManager.BeginTransaction();
                // A new fragment is added only when none has been restored under this tag.
                transaction.Add(Resource.Id.flFragmentContainer, fragment, "transacitonhistory_fragment");
                transaction.Commit();
            }
        }
        

        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.TransHistory.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
    }
}
