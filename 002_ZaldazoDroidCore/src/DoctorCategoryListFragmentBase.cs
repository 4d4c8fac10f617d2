/*
 * Shows the doctor listings for one medical category in a list with sticky section headers,
 * grouped by specialty title in the current language. Each resume and each swipe-to-refresh calls
 * OnRefresh. OnRefresh fetches listings in the background through LoadRemoteData, and on success
 * binds them through BindData and records two analytics events. BindData derives section indices
 * and headers from tableItems, then either builds a new adapter or pushes the new items into the
 * existing one. OnCreateView must run before any bind, because it sets up the list and
 * PullToRefresh that binding uses. Subclasses supply row click handling by overriding OnItemClick.
 */
using System;
using ServiceStack;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using com.refractored.components.stickylistheaders;
using ImageViews.Rounded;
using Android.Runtime;
using Android.App;
using Com.Appsflyer;

namespace Zaldazo.Droid.Core
{
    public class DoctorCategoryListFragmentBase : RefreshableFragmentBase, AdapterView.IOnItemClickListener
    {
        protected View RootView;
        /// <summary>
        /// Replaced as a whole on each successful fetch. Both section builders read it, so it must
        /// be set before BindData runs.
        /// </summary>
        protected List<DoctorListingDto> tableItems = new List<DoctorListingDto>();
        protected Zaldazo.Droid.Core.Common.StickyGenericAdapter<DoctorListingDto> mAdapter;
        private StickyListHeadersListView list;
        protected int CategoryId;
        protected string CategoryTitle;
        protected bool FromDeepLink;
        /// <summary>
        /// Holds 0..n-1, one entry per distinct specialty title in tableItems.
        /// </summary>
        private int[] m_SectionIndices;
        /// <summary>
        /// Distinct specialty titles in first-seen order. Kept between binds so BindData can tell
        /// whether the sections changed.
        /// </summary>
        public String[] m_SectionHeaders;
        /// <summary>
        /// The same titles as m_SectionHeaders, as Java objects for the adapter. Always the same
        /// length as m_SectionIndices.
        /// </summary>
        private Java.Lang.Object[] m_SectionLettersLang;
        protected int SelectedCountryId;

        public DoctorCategoryListFragmentBase() 
        { 
        }

        /// <summary>
        /// The parameterless constructor leaves CategoryTitle null. LoadRemoteData then fills it in
        /// from the response.
        /// </summary>
        public DoctorCategoryListFragmentBase(int categoryId, string categoryTitle,int selectedCountryId, bool FromDeepLink)
        {
            this.CategoryId = categoryId;
            this.CategoryTitle = categoryTitle;
            this.SelectedCountryId = selectedCountryId;
            this.FromDeepLink = FromDeepLink;
        }       

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // CategoryTitle can still be null at this point. LoadRemoteData sets the activity
            // title again once a title is resolved.
            this.Activity.Title = CategoryTitle;
            FontHelper.ApplyFontForToolbarTitle(this.Activity);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Refreshing on every resume means that returning to this screen re-fetches the
            // listings.
            this.OnRefresh();
        }

        // Called when the user swipes down on the fragment item
        public override void OnRefresh()
        {   
            // The callback runs only on the success path. On failure, LoadRemoteData's error
            // handler stops the spinner instead.
            this.LoadRemoteData(() => {
                this.BindData();
                var eventRequest = "Viewed Medical Category";

                var parameters = new Dictionary<string, object> {
                    { "Category Name",CategoryTitle },
                    { "Category Id",CategoryId },
                    { "FromDeepLink",FromDeepLink }
                };
                Analytics.Track(eventRequest, parameters);
                // Binding has already happened by this point. An AppsFlyer failure is logged and
                // swallowed, so the list stays shown.
                try
                {
                    AppsFlyerLib.Instance.LogEvent(Context, "af_list_view", new Dictionary<string, Java.Lang.Object>
                        {

                            {"af_content_id", CategoryId},
                            {"af_content_type", CategoryTitle},
                            //user id  (user_id)
                            {"af_customer_user_id", CurrentUser.UserId},
                        });
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootView = inflater.Inflate(Resource.Layout.doctor_category_list_fragment, container, false);
            // PullToRefresh is assigned before ConfigureSwipeRefresh is called. BindData and the
            // error path later clear its Refreshing flag.
            this.PullToRefresh = RootView.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            this.ConfigureSwipeRefresh();
            
            list = RootView.FindViewById<StickyListHeadersListView>(Resource.Id.list);
            // The fragment is its own click listener, so row taps reach the virtual OnItemClick.
            list.OnItemClickListener = this;
            return RootView;
        }

        /// <summary>
        /// Does nothing here, so rows do nothing on tap unless a subclass overrides this.
        /// </summary>
        public virtual void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            
        }

        public void LoadRemoteData(Action Callback = null)
        {
            // The fetch runs off the UI thread. Callback is invoked from inside the Success
            // handler.
            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                BLL.GetDoctorsListings(this.CategoryId, SelectedCountryId).Success((q) =>
                {
                    var serviceRes = q.Result;
                    this.tableItems = serviceRes;

                    // The title is resolved only when none was passed in. Arabic wins first, then
                    // Turkish, otherwise English. A null MedicalCategory yields a null title.
                    if (string.IsNullOrEmpty(CategoryTitle) && Activity != null)
                    {
                        CategoryTitle = Globalization.isArabic ? q.MedicalCategory?.Title_ar :
                                                                 Globalization.isTurkish ? q.MedicalCategory?.Title_tr :
                                                                 q.MedicalCategory?.Title_en;
                    
                    Activity.Title = CategoryTitle;
                    }
                    // With a null Callback the new items are stored but not bound.
                    if (Callback != null) Callback();
                }, true ).Error((ex) =>
                {
                    // Stopping the spinner lets the user swipe again to retry.
                    this.PullToRefresh.Refreshing = false;
                    DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
            });
        }
        public void BindData()
        {
            try
            {
                var contextAccess = Activity;
                // The section indices and headers are rebuilt on every bind. The adapter is
                // recreated when the sections differ from the ones it was built with.
                var previousHeaders = this.m_SectionHeaders;
                // Indices must be computed first, because GetStartingHeaders sizes
                // m_SectionLettersLang from them.
                this.m_SectionIndices = this.GetSectionIndices();
                this.m_SectionHeaders = this.GetStartingHeaders();
                // Rebuilds when there is no adapter, on the first bind, or when the headers differ
                // in content or order. For example, going from [Cardiology, Dermatology] to
                // [Cardiology] rebuilds, while the same list reuses the adapter.
                if (this.list.Adapter == null || previousHeaders == null || !previousHeaders.SequenceEqual(this.m_SectionHeaders))
                {
                    mAdapter = new Zaldazo.Droid.Core.Common.StickyGenericAdapter<DoctorListingDto>(this.Activity, this.m_SectionIndices, this.m_SectionHeaders, m_SectionLettersLang,
                        tableItems,

                (convertView) =>
                {
                    // The first lambda inflates a fresh row view. The second fills that row from
                    // one listing.
                    convertView = Activity.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>()
                            .Inflate(Resource.Layout.doctor_category_list_itemlayout, null);
                    return convertView;
                },
                (convertView, parent, Model) =>
                {
                // Profile picture
                var profilePic = convertView.FindViewById<ImageView>(Resource.Id.imgViewProfile);
                // Passes profileempty as the default drawable for the thumbnail.
                RemoteImageHelper.Display(contextAccess, Model.ProfilePicThumbnail, profilePic, Resource.Drawable.profileempty);

                //First Name
                var txtvwDoctorFirstName = convertView.FindViewById<TextView>(Resource.Id.tvName);
                var name = Globalization.GetLocalizedDoctorName(Model.FirstName, Model.FirstName_ar, Model.LastName, Model.LastName_ar, Model.Id, Model.PrimarySpecialtyId, Model.DesignateAsDoctor);
                txtvwDoctorFirstName.Text = name;

                    //Classification
                    var txtvwDoctorClass = convertView.FindViewById<TextView>(Resource.Id.tvClassification);
                    var classification = Globalization.isArabic ? Model.ClassificationTitle_ar :
                                                                  Globalization.isTurkish ? Model.ClassificationTitle_tr :
                                                                  Model.ClassificationTitle_en;

                    txtvwDoctorClass.Text = classification;

                    //Specialty
                    var txtvwSpecialty = convertView.FindViewById<TextView>(Resource.Id.tvSpecialty);
                    var specialty = Globalization.isArabic  ? Model.SpecialtyTitle_ar :
                                                              Globalization.isTurkish ? Model.SpecialtyTitle_tr : 
                                                              Model.SpecialtyTitle_en;
                    txtvwSpecialty.Text = specialty;

                    //Rating
                    var rtngbrRating = convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
                    UIHelpers.ApplyStarStyle(rtngbrRating);
                    // Treats Rating as a 0–100 score mapped onto five stars: 80 becomes 4.0 and 50
                    // becomes 2.5.
                    rtngbrRating.Rating = (Model.Rating / 100f) * 5;

                    //Countries
                    var txtvwCountry = convertView.FindViewById<TextView>(Resource.Id.tvCountry);
                    var countryText = "";
                    var countryName = Globalization.isArabic ? Model.CountryName_ar : Globalization.isTurkish ? Model.CountryName_tr :  Model.CountryName_en;
                    countryText = string.Format("{0}", countryName);
                    txtvwCountry.Text = countryText;

                    //AvailabilityStatus
                    var imgAvailabilityStatus = convertView.FindViewById<RoundedImageView>(Resource.Id.imgViewStatus);
                    // The dot needs both a nonzero availability id and a colour string. Otherwise
                    // it is set to Gone, so a reused row does not keep another doctor's dot.
                    if ((Model.AvailabilityId != 0) && !string.IsNullOrEmpty(Model.AvailabilityStatusColor))
                    {
                        imgAvailabilityStatus.Visibility = ViewStates.Visible;
                        var color = Android.Graphics.Color.ParseColor(Model.AvailabilityStatusColor);
                        // Builds a 15x15 bitmap of solid colour, which the lines below draw as an
                        // oval with a 2-pixel white border.
                        var AvailabilityStatusImg = ImageHelpers.ImageFromColor(15, 15, color);
                        imgAvailabilityStatus.BorderColor = (int)Android.Graphics.Color.White;
                        imgAvailabilityStatus.BorderWidth = 2;
                        imgAvailabilityStatus.IsOval = true;
                        imgAvailabilityStatus.MutatesBackground = true;
                        imgAvailabilityStatus.SetImageBitmap(AvailabilityStatusImg);
                    }
                    else
                    {
                        imgAvailabilityStatus.Visibility = ViewStates.Gone;
                    }


                    return convertView;
                });
                    this.list.Adapter = mAdapter;
                }
                else
                {
                    // The sections are unchanged, so only the items are swapped and the adapter is
                    // told to redraw.
                    mAdapter.Items = tableItems;
                    mAdapter.NotifyDataSetChanged();
                }
                // Reached on both bind paths. If an exception occurs, the catch below shows an
                // alert instead.
                this.PullToRefresh.Refreshing = false;
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(this.Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        private String[] GetStartingHeaders()
        {
            // Sized from m_SectionIndices, so GetSectionIndices must have run first.
            this.m_SectionLettersLang = new Java.Lang.Object[this.m_SectionIndices.Length];
            // Distinct keeps first-seen order. Items with specialties A, B, A give the headers [A,
            // B].
            var sectionHeaderStrings = this.tableItems.Select(item => Globalization.isArabic ? item.SpecialtyTitle_ar :
                                                                      Globalization.isTurkish  ? item.SpecialtyTitle_tr :
                                                                      item.SpecialtyTitle_en).Distinct().ToList();
            for (int i = 0; i < this.m_SectionIndices.Length; i++)
            {
                // The index is always in range, because both methods count the same distinct
                // projection of tableItems.
                this.m_SectionLettersLang[i] = sectionHeaderStrings[i];
            }
            return sectionHeaderStrings.ToArray();
        }

        private int[] GetSectionIndices()
        {
            // The indices are simply positions. Three distinct titles give [0, 1, 2], and an empty
            // tableItems gives an empty array.
            var sectionHeaders = this.tableItems.Select(item => Globalization.isArabic ? item.SpecialtyTitle_ar :
                                                                Globalization.isTurkish ? item.SpecialtyTitle_tr :
                                                                item.SpecialtyTitle_en).Distinct();
            List<int> sectionIndices = new List<int>();
            for (int i = 0; i < sectionHeaders.Count(); i++)
            {
                sectionIndices.Add(i);
            }
            return sectionIndices.ToArray();           
        }
    }
}
