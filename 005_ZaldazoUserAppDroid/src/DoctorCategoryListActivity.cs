/*
 * Shows a doctor category list screen by hosting a single list fragment in the base list layout.
 * The category id, title, selected country and deep-link flag come from the starting intent and go
 * into the fragment's constructor. The fragment is added under a fixed tag so it can be found
 * again after the activity is recreated.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Fragment.App;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class DoctorCategoryListActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            SetContentView(Resource.Layout.BaseListFragmentLayout);
            // Missing extras fall back to -1 for the category, 0 for the country and false for the
            // deep-link flag, and the title stays null.
            var categoryId = Intent.GetIntExtra("CategoryId", -1);
            var categoryTitle = Intent.GetStringExtra("CategoryTitle");
            var countryId = Intent.GetIntExtra("SelectedCountryId", 0);
            var fromDeepLink = Intent.GetBooleanExtra("FromDeepLink", false);
            DoctorCategoryListFragment fragment = new DoctorCategoryListFragment(categoryId, categoryTitle, countryId, fromDeepLink);

            var ft = SupportFragmentManager.BeginTransaction();
            // A fragment restored from saved state has lost the category it was built with, so the
            // new one takes its place instead of being added over it.
            var restored = SupportFragmentManager.FindFragmentByTag("doctorcategorylist_fragment");
            if (restored != null)
            {
                ft.Remove(restored);
            }
            ft.Add(Resource.Id.container, fragment, "doctorcategorylist_fragment");
            ft.Commit();
            
        }
        
    }
}
