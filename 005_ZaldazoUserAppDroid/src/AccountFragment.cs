/*
 * Builds the Account tab's view, labels its three rows from localized strings and makes each row
 * open its own activity. The user's details are filled in by BindUser on every resume, not when
 * the view is created. BindUser reads the view fields that OnCreateView sets, so it depends on
 * Android calling OnCreateView before OnResume.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using ServiceStack;
using Zaldazo.Droid.Core;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Zaldazo.UserApp.Droid
{
    /// <summary>
    /// The Account tab (the fifth tab of HomeTabBarActivity, the user profile screen that
    /// MainApplicationBase.App.OpenUserProfileScreen selects): the signed-in user's name, mobile
    /// number and picture, and the user's own screens: profile editing, favourite doctors and
    /// settings (payment, language, legal pages, logout).
    /// </summary>
    public class AccountFragment : Fragment
    {
        /// <summary>
        /// Set in OnCreateView and only read afterwards by BindUser; they stay null until the
        /// layout is inflated.
        /// </summary>
        ImageView imgProfilePic;
        TextView tvUserName;
        TextView tvUserMobile;
        LinearLayout rowEditProfile;
        LinearLayout rowFavourites;
        LinearLayout rowSettings;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var view = inflater.Inflate(Resource.Layout.fragment_account, container, false);

            imgProfilePic = view.FindViewById<ImageView>(Resource.Id.imgProfilePic);
            tvUserName = view.FindViewById<TextView>(Resource.Id.tvUserName);
            tvUserMobile = view.FindViewById<TextView>(Resource.Id.tvUserMobile);
            rowEditProfile = view.FindViewById<LinearLayout>(Resource.Id.rowEditProfile);
            rowFavourites = view.FindViewById<LinearLayout>(Resource.Id.rowFavourites);
            rowSettings = view.FindViewById<LinearLayout>(Resource.Id.rowSettings);

            // The row labels come from Globalization, so they follow the app's selected language.
            view.FindViewById<TextView>(Resource.Id.tvEditProfile).Text = Globalization.LocalizedString("EditProfileInfo");
            view.FindViewById<TextView>(Resource.Id.tvFavourites).Text = Globalization.LocalizedString("FavouriteNavTitle");
            view.FindViewById<TextView>(Resource.Id.tvSettings).Text = Globalization.LocalizedString("SettingsNavTitle");

            // Nothing is awaited from these screens; any change they make appears through the
            // OnResume rebind.
            rowEditProfile.Click += (sender, e) => Open(typeof(EditUserProfileActivity));
            rowFavourites.Click += (sender, e) => Open(typeof(UserFavouritesListActivity));
            rowSettings.Click += (sender, e) => Open(typeof(SettingsActivity));

            return view;
        }

        /// <summary>
        /// Bound on every resume, so a name or picture changed on the profile screen shows on
        /// return.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            BindUser();
        }

        void BindUser()
        {
            try
            {
                // Falls back to the user name when the full name is null or empty, e.g. FullName
                // "" and UserName "sam" shows "sam".
                tvUserName.Text = CurrentUser.FullName.IsNullOrEmpty() ? CurrentUser.UserName : CurrentUser.FullName;
                tvUserMobile.Text = CurrentUser.MobileNo;
                if (!CurrentUser.ProfilePic.IsNullOrEmpty())
                {
                    RemoteImageHelper.Display(Context, CurrentUser.ProfilePic, imgProfilePic, Resource.Drawable.placeholderUser);
                }
                else
                {
                    // Setting the placeholder explicitly replaces a picture left over from an
                    // earlier bind.
                    imgProfilePic.SetImageResource(Resource.Drawable.placeholderUser);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, so a failed bind (for instance a
                // null CurrentUser) leaves the earlier texts and keeps the tab open.
                Logger.LogException(ex);
            }
        }

        void Open(Type activityType)
        {
            // The intent carries no extras, so each screen loads its data on its own.
            StartActivity(new Intent(Context, activityType));
        }
    }
}
