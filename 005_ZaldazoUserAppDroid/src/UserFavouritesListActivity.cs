/*
 * Hosts the favourite doctors list fragment under a localized title. On each resume, it sets the
 * in-app message context to favourite doctors and asks for any in-app message to be shown.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Fragment.App;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    [Activity(
        Label = "@string/FavouriteNavTitle",
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class UserFavouritesListActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            Title = Zaldazo.Droid.Core.Globalization.LocalizedString("FavouriteNavTitle");

            SetContentView(Resource.Layout.BaseListFragmentLayout);
            // Only a fresh start adds the fragment; after recreation the fragment manager restores
            // the existing one, and adding again would stack a duplicate.
            if (bundle == null)
            {
                UserFavouritesListFragment fragment = new UserFavouritesListFragment();

                var ft = SupportFragmentManager.BeginTransaction();
                ft.Add(Resource.Id.container, fragment, "UserFavouritesListActivity_fragment");
                ft.Commit();
            }
            
        }

        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.FavoriteDr.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
    }
}
