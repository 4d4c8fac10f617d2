/*
 * Lists the user's favourite doctors with pull-to-refresh. The first resume, when the list has no
 * adapter yet, shows the spinner and loads, and later loads come from a pull. Loading calls the
 * backend from a background runnable and stores the results in tableItems. BindData then either
 * builds the adapter once or swaps its items and notifies it, and stops the spinner. Tapping a row
 * opens that doctor's profile.
 */
using System;
using Android.OS;
using AndroidX.Fragment.App;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Content;
using ServiceStack;
namespace Zaldazo.UserApp.Droid
{
    public class UserFavouritesListFragment : RefreshableFragmentBase, AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Row positions index into this list, so it must be the same list the adapter was last
        /// given.
        /// </summary>
        List<DoctorListingDto> tableItems = new List<DoctorListingDto>();
        GenericAdapter<DoctorListingDto> mAdapter = null;
        ListView list;
        protected View RootView;
        int CategoryId;

        public UserFavouritesListFragment()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnRefresh()
        {
            LoadAndDisplayData();
        }

        public void LoadAndDisplayData()
        {
            LoadRemoteData(() =>
            {
                BindData();
            });
        }

        public override void OnResume()
        {
            base.OnResume();

            // A missing adapter means nothing has been bound yet; on later resumes the list keeps
            // its data until the user pulls to refresh.
            if(list.Adapter == null){
                PullToRefresh.Refreshing = true;
                LoadAndDisplayData();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootView = inflater.Inflate(Resource.Layout.RefreshListableLayout, container, false);
            PullToRefresh = RootView.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            // PullToRefresh is assigned here and is used by the load and bind paths to start and
            // stop the spinner.
            ConfigureSwipeRefresh();

            list = RootView.FindViewById<ListView>(Resource.Id.moreDoctorsSpecialtyList);
            // The fragment itself handles row taps through IOnItemClickListener.
            list.OnItemClickListener = this;

            return RootView;
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The position maps straight to tableItems, which backs the adapter.
            var selectedItem = tableItems[position];

            var docId = selectedItem.DocId;
            // The name is localized the same way as in the row, so the name passed to the profile
            // matches the one shown in the list.
            var docName = Globalization.GetLocalizedDoctorName(selectedItem.FirstName, selectedItem.FirstName_ar, selectedItem.LastName, selectedItem.LastName_ar, selectedItem.Id, selectedItem.PrimarySpecialtyId, selectedItem.DesignateAsDoctor);

            Intent profileActivityIntent = new Intent(Context, typeof(DoctorProfileCustomerViewActivity));
            profileActivityIntent.PutExtra("DocId", docId);
            profileActivityIntent.PutExtra("DocName", docName);

            StartActivity(profileActivityIntent);
        }

        public void LoadRemoteData(Action Callback = null)
        {
            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                BLL.GetFavouriteDoctors(AppPreferencesHelper.GetInt("UserId"))
                .Success(q =>
                {
                    var doctors = q.Results;
                    // The whole list is replaced, not merged, so removed favourites disappear on
                    // refresh.
                    this.tableItems = doctors;
                    // The callback runs only on success; the error path stops the spinner and
                    // shows an alert instead.
                    Callback?.Invoke();
                }, true)
                .Error(ex =>{
                    PullToRefresh.Refreshing = false;
                    DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
            }, 0);
        }

        public void BindData()
        {
            try{
                // The activity is captured once for the row binder's image loading.
                var contextAccess = Activity;
                if (list.Adapter == null)
                {
                    // The first lambda inflates a fresh row view from the activity's layout
                    // inflater, and the second fills that view from one DoctorListingDto and
                    // returns it.
                    mAdapter = new GenericAdapter<DoctorListingDto>(this.tableItems, convertView =>
                    {
                        return this.Activity.GetSystemService(Context.LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>().Inflate(Resource.Layout.doctor_search_result, null);
                    }, (convertView, parent, Model) =>
                    {
                        //Profile Pic
                        var profileImage = convertView.FindViewById<ImageView>(Resource.Id.profileImage);
                        RemoteImageHelper.Display(contextAccess, Model.ProfilePicThumbnail, profileImage,
                              placeHolderImage: Resource.Drawable.placeholderUser);

                        
                        //Name
                        var nameLabel = convertView.FindViewById<TextView>(Resource.Id.nameText);
                        var docName = Globalization.GetLocalizedDoctorName(Model.FirstName, Model.FirstName_ar, Model.LastName, Model.LastName_ar, Model.Id, Model.PrimarySpecialtyId, Model.DesignateAsDoctor);
                        nameLabel.Text = docName;

                        //Degree
                        var countryLabel = convertView.FindViewById<TextView>(Resource.Id.secondLine);
                        // Text fields pick the Arabic, then the Turkish, variant when that
                        // language is active and fall back to English otherwise.
                        var countryTitle = Globalization.isArabic ? Model.ClassificationTitle_ar : (Globalization.isTurkish? Model.ClassificationTitle_tr : Model.ClassificationTitle_en);
                        countryLabel.Text = countryTitle;

                        //Specialty
                        var specialtyLabel = convertView.FindViewById<TextView>(Resource.Id.thirdLine);
                        var specialtyTitle = Globalization.isArabic ? Model.SpecialtyTitle_ar : (Globalization.isTurkish ? Model.SpecialtyTitle_tr : Model.SpecialtyTitle_en);
                        specialtyLabel.Text = specialtyTitle;

                        //Ratings
                        var ratingBar = convertView.FindViewById<AppCompatRatingBar>(Resource.Id.doctorRating);
                        UIHelpers.ApplyStarStyle(ratingBar);
                        // Rating arrives on a 0-100 scale and is mapped to five stars, so 80
                        // becomes 4.0 and 50 becomes 2.5.
                        ratingBar.Rating = (Model.Rating/100f) * 5f;

                        //Location
                        var locationLabel = convertView.FindViewById<TextView>(Resource.Id.doctorLocation);
                        var locationTitle = string.Format("{0}", Globalization.isArabic ? Model.CountryName_ar : (Globalization.isTurkish ? Model.CountryName_tr : Model.CountryName_en));
                        locationLabel.Text = locationTitle;

                        //Available indicator
                        var avalaibilityStatus = convertView.FindViewById<ImageViews.Rounded.RoundedImageView>(Resource.Id.availibilityStatusIndicator);
                        // The dot appears only when an availability id is set and a color string
                        // is given; the string goes through Color.ParseColor, which accepts forms
                        // such as #RRGGBB.
                        if (Model.AvailabilityId != 0 && !String.IsNullOrEmpty(Model.AvailabilityStatusColor))
                        {
                            avalaibilityStatus.Visibility = ViewStates.Visible;
                            Android.Graphics.Color statusColor = Android.Graphics.Color.ParseColor(Model.AvailabilityStatusColor);
                            // A 15 by 15 bitmap of the status color is drawn as an oval with a
                            // 2-wide white border.
                            Android.Graphics.Bitmap backbitmap = ImageHelpers.ImageFromColor(15, 15,statusColor);
                            avalaibilityStatus.BorderColor = (int)Android.Graphics.Color.White;
                            avalaibilityStatus.BorderWidth = 2;
                            avalaibilityStatus.IsOval = true;
                            avalaibilityStatus.MutatesBackground = true;
                            avalaibilityStatus.SetImageBitmap(backbitmap);
                        }
                        else
                        {
                            avalaibilityStatus.Visibility = ViewStates.Gone;
                        }

                        return convertView;
                    });
                    list.Adapter = mAdapter;
                }
                else{
                    // Later binds reuse the adapter, pointing it at the new list and notifying it
                    // to redraw.
                    mAdapter.Items = this.tableItems;
                    mAdapter.NotifyDataSetChanged();
                }

                // Stops the spinner started by OnResume or by a pull.
                PullToRefresh.Refreshing = false;
            }
            catch(Exception ex){
                // Any exception while binding is logged and shown as an alert, and in that case
                // the spinner is not stopped.
                DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
    }
}
