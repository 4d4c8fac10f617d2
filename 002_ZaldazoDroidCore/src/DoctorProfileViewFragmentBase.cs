/*
 * Shows a doctor's profile as a list: a header with photo, name, specialty, rating, fee and
 * status, followed by one card per profile section. LoadAndDisplayData asks LoadRemoteData to
 * fetch the profile on a background worker, convert it to a view model and filter its sections by
 * DisplayMode. BindData then fills the header and either builds the list adapter or refreshes it;
 * the adapter's row delegate renders each section's items according to their runtime type.
 * DisplayMode also decides name masking, edit clicks, share buttons and map behaviour, and the
 * practice item and its view are kept in fields so the map callbacks OnMapReady and OnMapClick can
 * reach them. In edit mode, item taps go through ProfileSectionItemClicked into two overridable
 * hooks, and each load also sends analytics events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Flexbox;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Com.Appsflyer;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using Humanizer;
using ServiceStack;
using ServiceStack.Text;
using ZaldazoGender = Zaldazo.Backend.Service.ServiceModel.Types.Gender;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Reloads through pull-to-refresh (OnRefresh) and on resume, and registers itself as the
    /// map-ready and map-click listener for the practice location map.
    /// </summary>
    public class DoctorProfileViewFragmentBase : RefreshableFragmentBase, IOnMapReadyCallback, GoogleMap.IOnMapClickListener 
    {
        /// <summary>
        /// Id of the profile to load. It is passed to LoadRemoteData and sent with every analytics
        /// event. The parameterless constructor sets it from the stored UserId preference.
        /// </summary>
        public int DocId { get; set; }
        /// <summary>
        /// Used for the activity title, the share sheet and analytics. It may be null; in that case
        /// OnActivityCreated leaves the title unchanged.
        /// </summary>
        public string DocName { get; set; }

        /// <summary>
        /// Created once, on the first BindData call that finds the list without an adapter. Later
        /// loads keep it and only swap its Items.
        /// </summary>
        protected GenericAdapter<IProfileSectionViewModel> mAdapter;
        /// <summary>
        /// A null Adapter on this list means nothing has been bound yet; OnResume uses that to
        /// decide whether to load.
        /// </summary>
        protected ListView list;
        /// <summary>
        /// Assigned inside the adapter's view-creation delegate. The row-binding delegate reads it
        /// to inflate testimonial, media, practice and usecase layouts.
        /// </summary>
        protected LayoutInflater mInflater;
        protected RelativeLayout rootContainer;
        /// <summary>
        /// Inflated in OnCreateView and attached as the list header; BindHeader fills its child
        /// views on each load.
        /// </summary>
        protected View HeaderView;
        /// <summary>
        /// Replaced on every successful load. Its Sections list is then filtered in place before
        /// BindData reads it.
        /// </summary>
        protected DoctorProfileViewModel ViewModel { get; set; }
        protected ViewStub ActionBarStub;
        /// <summary>
        /// Chosen in OnResume from the app language and passed to Humanize for relative testimonial
        /// dates.
        /// </summary>
        CultureInfo culture;
        /// <summary>
        /// These three fields hold the last practice-detail row built by BindData, its map view and
        /// its item. OnMapReady reads the item's coordinates, and OnMapClick forwards map taps to
        /// the row view.
        /// </summary>
        View practiceDetailItemView;
        ScrollableMapView mapView;
        PracticeDetailSectionItemViewModel practiceDetailItem;
        /// <summary>
        /// Decides which sections survive loading, whether recommender names are masked, whether
        /// rows react to taps, which status titles are used, and how the map and share buttons
        /// behave.
        /// </summary>
        public virtual ProfileDisplayMode DisplayMode
        {
            get;
            set;
        }
        /// <summary>
        /// Digits taken from the first MyServices item title during loading and sent to AppsFlyer
        /// as both price and revenue. If no such item exists, the previous value is kept.
        /// </summary>
        protected string PriceWithVAT { get; set; }

        /// <summary>
        /// Constructor the Android runtime uses to wrap an existing Java object. It does not set
        /// DocId.
        /// </summary>
        public DoctorProfileViewFragmentBase(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DoctorProfileViewFragmentBase()
        {
            // Defaults to the integer stored under the UserId preference key. A caller can still
            // replace it through the public setter before the first load.
            DocId = AppPreferencesHelper.GetInt("UserId");
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Detaches the static share callback that BtnShareReview_Click subscribes. Without
            // this, the static event source would keep a reference to this fragment after it is
            // destroyed.
            SharePostIntentReciever.MyCallbackEvent -= SharedTestimonialAnalytics;
        }

        public override void OnRefresh()
        {
            // Pull-to-refresh path: reloads and rebinds everything for the current DocId.
            LoadAndDisplayData();
        }

        public void LoadAndDisplayData()
        {
            // Hides the Intercom launcher while loading. BindData, or the load error handler,
            // shows it again afterwards.
            IntercomDelegate.ShowIntercomLauncherOnRefresh(false);
            // This callback runs only after the profile has loaded and its sections have been
            // filtered, so BindData works on the fresh ViewModel.
            LoadRemoteData(DocId, () =>
            {
                BindData();

                // Analytics
                string doc_name = this.DocName;
                // When DocName is set and a profile was loaded, the tracked name is rebuilt from
                // the model as "Dr. First Last". Otherwise the raw DocName is sent, which may be
                // null or empty.
                if (!doc_name.IsNullOrEmpty() && this.ViewModel != null)
                {
                    doc_name = $"Dr. {ViewModel.FirstName} {ViewModel.LastName}";
                }
                var eventName = "Viewed Doctor Profile";
                // Standard doctor properties. The null-conditional reads send null values when no
                // ViewModel is present.
                var paramsList = new Dictionary<string, object>()
                {
                    { "Doctor Name", doc_name },
                    { "Doctor Id", DocId },
                    { "Doctor Specialty", this.ViewModel?.SpecialtyTitle_en },
                    { "Profile View Mode", this.DisplayMode.ToString() },
                    { "Doctor Tenant", this.ViewModel?.TenantCountryName_en },
                    { "Doctor Country", this.ViewModel?.CountryName_en },
                };
                Analytics.Track(eventName, paramsList);
                // AppsFlyer Analytics
                try
                {  // Activity can be null
                    // AppsFlyer receives the doctor id, the tracked name, the currency and
                    // PriceWithVAT. For a fee title containing 300, both price and revenue are
                    // "300". Any exception is only logged, so analytics cannot block display.
                    AppsFlyerLib.Instance.LogEvent(this.Activity, "af_content_view",
                          new Dictionary<string, Java.Lang.Object>() {
                            {"af_content_id", DocId},
                            {"af_content_type", "DoctorProfile" },
                            {"af_description", doc_name },
                            {"af_currency", this.ViewModel?.CurrencyCode_en },
                            {"af_price", PriceWithVAT },
                            {"af_revenue", PriceWithVAT },
                            {"af_customer_user_id", CurrentUser.UserId }
                          }
                    );
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            // Loads on the first resume, when no adapter exists yet, and on every resume in
            // PersonalViewMode. In other modes, data already bound is kept when the fragment comes
            // back.
            if (list.Adapter == null || DisplayMode == ProfileDisplayMode.PersonalViewMode)
            {
                // The spinner is turned on by hand because this load is not started by a swipe.
                this.PullToRefresh.Refreshing = true;
                LoadAndDisplayData();
            }
            // Arabic maps to ar-SA, Turkish to tr-TR and every other language to en-US. BindData
            // uses this culture when humanizing testimonial dates.
            culture = Globalization.isArabic ? new CultureInfo("ar-SA") : (Globalization.isTurkish ? new CultureInfo("tr-TR") : new CultureInfo("en-US"));
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                 Bundle savedInstanceState)
        {
            // Inflates the fragment layout, then wires up the swipe-refresh layout that OnResume
            // and the load callbacks toggle.
            rootView = inflater.Inflate(Resource.Layout.doctor_profile_fragment, container, false);
            PullToRefresh = rootView.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();
            // The header is inflated without a parent and added to the list before BindData
            // assigns any adapter. ActionBarStub is only looked up here, not inflated.
            HeaderView = inflater.Inflate(Resource.Layout.doctor_profile_base_header, null);
            ActionBarStub = HeaderView.FindViewById<ViewStub>(Resource.Id.actionbar_stub);
            list = rootView.FindViewById<ListView>(Resource.Id.list);
            list.AddHeaderView(HeaderView);
            return rootView;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // The title is set only when a name was supplied, and the toolbar font is then
            // reapplied so the new title uses the app font.
            if (Activity != null && !String.IsNullOrEmpty(DocName))
            {
                Activity.Title = DocName;
                FontHelper.ApplyFontForToolbarTitle(Activity);
            }
        }

        /// <summary>
        /// The parameter DocId hides the property of the same name inside this method. The id
        /// passed in, not the property, is the one loaded and reported on error.
        /// </summary>
        public virtual void LoadRemoteData(int DocId, Action Callback = null)
        {

            // The fetch starts from a background runnable. The chained Success and Error handlers
            // deal with the result.
            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                BLL.LoadDoctorProfile(DocId)
                .Success(q =>
                {
                    try
                    {
                        var doctorProfile = q.Result;
                        // ViewModel is replaced before any filtering. If a later step in this
                        // block throws, the unfiltered new model stays in place and Callback is
                        // not invoked.
                        ViewModel = doctorProfile.ToViewModel();
                        try
                        {
                            var myServices = ViewModel.Sections.Find(x => x.Type == DoctorProfileSectionTypes.MyServices);
                            if (myServices != null)
                            {
                                if (myServices.Items?.Count > 0)
                                {
                                    // Uses the first service item's title as the fee text, the
                                    // same one BindHeader shows. Regex.Match with \d+ returns the
                                    // first run of digits ("300" in the example below). With no
                                    // digits, Value is an empty string. Errors here are logged and
                                    // loading goes on.
                                    var consultationFeeobj = myServices.Items[0].Title;
                                        //Eg string: "Price: 300 TRY, VAT Included"
                                        PriceWithVAT = Regex.Match(consultationFeeobj, @"\d+").Value;
                                    }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                        
                        // Customer and colleague viewers do not see sections that have no items,
                        // so BindData never renders empty cards for them.
                        if (this.DisplayMode == ProfileDisplayMode.CustomerViewMode || DisplayMode == ProfileDisplayMode.ColleageViewMode)
                        {
                            ViewModel.Sections.RemoveAll(x => x.Items == null || x.Items.Count == 0);
                        }
                        // Edit mode keeps editable sections only, plus Recommendations, which
                        // stays even when it is not editable.
                        if (this.DisplayMode == ProfileDisplayMode.PersonalEditMode)
                        {
                            ViewModel.Sections.RemoveAll(d => d.IsEditable == false && d.Type != DoctorProfileSectionTypes.Recommendations);
                        }

                        // Contact-center agents viewing their own profile refresh their online
                        // status first, so the header can show it. The callback is then posted to
                        // the UI thread, and it is skipped if the fragment no longer has an
                        // Activity.
                        if (CurrentUser.isContactCenterAgent && this.DisplayMode == ProfileDisplayMode.PersonalViewMode)
                        {
                            FetchContactCenterAgentStatus(()=> {
                                ((Activity)Activity)?.RunOnUiThread(() =>
                                {
                                    Callback?.Invoke();
                                });
                            });
                        }
                        else
                        {
                            // In all other cases the callback runs directly inside this Success
                            // handler.
                            Callback?.Invoke();
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures in conversion or filtering are logged, and the callback is not
                        // invoked.
                        Logger.LogException(e);
                    }
                })
                .Error(ex =>
               {
                   // On a failed load, the spinner is stopped and the launcher restored. An alert
                   // then shows the message built from the exception, tagged with DocId and where
                   // the failure happened.
                   this.PullToRefresh.Refreshing = false;
                   IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
                   var errorMessage = Logger.HandleExceptionAndGetErrorMsg(ex, new Dictionary<string, string>() { { "DocId", DocId.ToString() }, { "Where", "BLL.LoadDoctorProfile" }, { "Issue", "Error Returned" } });
                   DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), errorMessage);
               });

            });
        }

        /// <summary>
        /// Reads the worker activity status and caches it in CurrentUser. Callback runs after both
        /// success and error, so the caller's flow always continues. With showLoading set, a
        /// progress HUD is shown first. LoadRemoteData calls this without awaiting it and relies on
        /// the callback instead.
        /// </summary>
        public virtual async Task FetchContactCenterAgentStatus(Action Callback = null,bool showLoading=false)
        {
            if (showLoading)
            {
                ProgressHud.Show((Activity)Activity);
            }
            await BLL.GetWorkerActivityStatus(null, 0)
               .Success(q =>
               {
                   if (q != null)
                   {
                       // The status is stored as its integer value. Only LoggedInOnCall and
                       // LoggedInFree count as online; every other status counts as offline. A
                       // null result leaves both cached values unchanged.
                       CurrentUser.ContactCenterAgentStatus = (int)q.ActivityStatus;
                       if (q.ActivityStatus == ActivityStatus.LoggedInOnCall || q.ActivityStatus == ActivityStatus.LoggedInFree)
                       {
                           CurrentUser.isContactCenterAgentOnline = true;
                       }
                       else
                       {
                           CurrentUser.isContactCenterAgentOnline = false;
                       }
                   }
                   Callback?.Invoke();
             })
             .Error(ex =>
             {
                // Errors are logged and the callback still runs, so binding continues with
                // whatever status was cached before.
                Logger.LogException(ex);
                Callback?.Invoke();
             });
        }

        /// <summary>
        /// Fills the header from ViewModel, so a loaded model and the views from OnCreateView must
        /// already exist. Each localized text picks the Arabic field, then the Turkish field, and
        /// otherwise the English one.
        /// </summary>
        public virtual void BindHeader()
        {
            var imgViewProfile = HeaderView.FindViewById<ImageView>(Resource.Id.imgViewProfile);
            RemoteImageHelper.Display(Context, ViewModel.ProfilePic, imgViewProfile, Resource.Drawable.profileempty);
            var tvName = HeaderView.FindViewById<TextView>(Resource.Id.tvName);
            // Name localization is handed both language variants of each name, plus the id,
            // primary specialty and doctor-designation flag.
            var localizedDocName= Globalization.GetLocalizedDoctorName(ViewModel.FirstName, ViewModel.FirstName_ar, ViewModel.LastName, ViewModel.LastName_ar, ViewModel.Id, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor);
            tvName.Text = localizedDocName;
            var tvSpecialty = HeaderView.FindViewById<TextView>(Resource.Id.tvSpecialty);
            var localizedSpecialtyTitle = Globalization.isArabic ? ViewModel.SpecialtyTitle_ar : (Globalization.isTurkish ? ViewModel.SpecialtyTitle_tr : ViewModel.SpecialtyTitle_en);
            tvSpecialty.Text = localizedSpecialtyTitle;

            var tvClassification = HeaderView.FindViewById<TextView>(Resource.Id.tvClassification);
            var localizedClassificationTitle = Globalization.isArabic ? ViewModel.ClassificationTitle_ar : (Globalization.isTurkish ? ViewModel.ClassificationTitle_tr : ViewModel.ClassificationTitle_en);
            tvClassification.Text = localizedClassificationTitle;

            var ratingBar = HeaderView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
            UIHelpers.ApplyStarStyle(ratingBar);
            // The rating is treated as out of 100 and scaled to five stars; for example, 80 gives
            // 80 / 100 * 5 = 4 stars.
            ratingBar.Rating = ViewModel.Rating / 100f * 5f;

            var tvCountry = HeaderView.FindViewById<TextView>(Resource.Id.tvCountry);
            var localizedCountryName = Globalization.isArabic ? ViewModel.CountryName_ar : (Globalization.isTurkish ? ViewModel.CountryName_tr : ViewModel.CountryName_en);
            // Formatting with a lone {0} gives the country name as it is, or an empty string when
            // the name is null.
            var countryText = string.Format("{0}", localizedCountryName);
            tvCountry.Text = countryText;

            var tvConsultationFee = HeaderView.FindViewById<TextView>(Resource.Id.tvConsultationFee);
            // The fee line shows the first MyServices item's title. It is hidden when that section
            // is missing or has no items.
            var myServices = ViewModel.Sections.Find(x => x.Type == DoctorProfileSectionTypes.MyServices);
            if (myServices != null)
            {
                if (myServices.Items?.Count > 0)
                {
                    tvConsultationFee.Text = myServices.Items[0].Title;
                }
                else
                {
                    tvConsultationFee.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                tvConsultationFee.Visibility = ViewStates.Gone;
            }

            // Removing the handler before adding it keeps a single handler when BindHeader runs
            // again on refresh. This works because the handler is a method, not a new lambda each
            // time.
            imgViewProfile.Click -= ImgViewProfile_Click;
            imgViewProfile.Click += ImgViewProfile_Click;

            // The availability dot is drawn only when there is a colour string and a non-zero
            // availability id. Color.ParseColor throws on a malformed string, and BindData's catch
            // turns that into an alert.
            if (!String.IsNullOrEmpty(ViewModel.AvailabilityStatusColor) && ViewModel.AvailabilityId != 0)
            {
                var tvStatusText = HeaderView.FindViewById<TextView>(Resource.Id.tvStatusText);
                var imgViewStatus = HeaderView.FindViewById<ImageViews.Rounded.RoundedImageView>(Resource.Id.imgViewStatus);
                var circleColor = Color.ParseColor(ViewModel.AvailabilityStatusColor);
                // A 15 by 15 bitmap filled with the status colour, shown as an oval with a white
                // border, forms the dot.
                var circleBit = ImageHelpers.ImageFromColor(15, 15, circleColor);
                imgViewStatus.BorderColor = (int)Color.White;
                imgViewStatus.BorderWidth = 2; // drawable doesn't support border width in xml, so we  do it here
                imgViewStatus.IsOval = true;
                imgViewStatus.MutatesBackground = true;
                imgViewStatus.SetImageBitmap(circleBit);
                // The doctor viewing their own profile sees the doctor-facing status title; every
                // other mode sees the user-facing title.
                if (this.DisplayMode == ProfileDisplayMode.PersonalViewMode)
                {
                    tvStatusText.Text = Globalization.isArabic ? ViewModel.AvailabilityStatusTitleDoctor_ar : (Globalization.isTurkish ? ViewModel.AvailabilityStatusTitleDoctor_tr : ViewModel.AvailabilityStatusTitleDoctor_en);
                }
                else
                {
                    tvStatusText.Text = Globalization.isArabic ? ViewModel.AvailabilityStatusTitleUser_ar : (Globalization.isTurkish ? ViewModel.AvailabilityStatusTitleUser_tr : ViewModel.AvailabilityStatusTitleUser_en);
                }

            }
            // The agent status row appears only for agents in PersonalViewMode. It uses the status
            // cached by FetchContactCenterAgentStatus during loading.
            if (CurrentUser.isContactCenterAgent && this.DisplayMode == ProfileDisplayMode.PersonalViewMode)
            {
                var ccStatusRoot = HeaderView.FindViewById<LinearLayout>(Resource.Id.ccStatusRoot);
                var tvStatusCCText = HeaderView.FindViewById<TextView>(Resource.Id.tvStatusCCText);
                var imgViewStatus = HeaderView.FindViewById<ImageViews.Rounded.RoundedImageView>(Resource.Id.imgViewStatusCC);

                ccStatusRoot.Visibility = ViewStates.Visible;
               
                Color circleColor;
                string ccStatusText = "";
                // Online and offline each have a fixed colour and a localized text. The dot is
                // then built the same way as the availability dot.
                if (CurrentUser.isContactCenterAgentOnline)
                {
                    circleColor = Color.ParseColor("#99CB00");
                    ccStatusText = Globalization.LocalizedString("ContactCenterStatusOnline");
                }
                else
                {
                    circleColor = Color.ParseColor("#F12828");
                    ccStatusText = Globalization.LocalizedString("ContactCenterStatusOffline");
                }
                tvStatusCCText.Text = ccStatusText;
                var circleBit = ImageHelpers.ImageFromColor(15, 15, circleColor);
                imgViewStatus.BorderColor = (int)Color.White;
                imgViewStatus.BorderWidth = 2; // drawable doesn't support border width in xml, so we  do it here
                imgViewStatus.IsOval = true;
                imgViewStatus.MutatesBackground = true;
                imgViewStatus.SetImageBitmap(circleBit);
            }
        }

        /// <summary>
        /// Opens the full-size photo viewer and passes it the profile picture's remote path.
        /// </summary>
        private void ImgViewProfile_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(Context, typeof(PhotoBrowserActivity));
            intent.PutExtra("RemoteS3Path", ViewModel.ProfilePic);
            StartActivity(intent);
        }

        /// <summary>
        /// Binds the header, then the sections. The first call creates the adapter with a
        /// view-creation delegate and a row-binding delegate; later calls swap in the new Sections
        /// and notify. It ends by stopping the spinner and restoring the launcher. Any exception is
        /// shown as an error alert.
        /// </summary>
        public virtual void BindData()
        {
            try
            {
                BindHeader();

                if (list.Adapter == null)
                {
                    // The row-binding delegate rebuilds the card's contents from scratch on every
                    // call, using only the section model it is given.
                    mAdapter = new GenericAdapter<IProfileSectionViewModel>(ViewModel.Sections, (convertView) =>
                    {
                        mInflater = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);
                        return mInflater.Inflate(Resource.Layout.doctor_profile_sectionlayout, null, false);
                    }, (convertView, parent, Model) =>
                    {
                        ProfileSectionViewModel ProfileSectionVM = null;
                        if (Model is ProfileSectionViewModel)
                        {
                            ProfileSectionVM = Model as ProfileSectionViewModel;
                        }
                        // Each bind overwrites the section's Mode with the fragment's DisplayMode,
                        // so the checks on the section below follow the fragment.
                        ProfileSectionVM.Mode = DisplayMode;
                        var cardView = convertView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.cardView);
                        var tvSectionTitle = cardView.FindViewById<TextView>(Resource.Id.tvSectionTitle);
                        var sectionTitle = ProfileSectionVM.ViewTitle;
                        tvSectionTitle.Text = sectionTitle;

                        var profileSectionLinearLayout = cardView.FindViewById<LinearLayout>(Resource.Id.profileSectionLinearLayout);
                        // Recycled rows still hold the children of an earlier section, so the
                        // layout is emptied before this section's rows are added.
                        profileSectionLinearLayout.RemoveAllViews();
                        // if display mode is not edit mode OR
                        // if display mode is edit mode and there are no items OR
                        // if display mode is edit mode and items exist then ensure section is editable and item is either add new OR an existing item
                        if (ProfileSectionVM.Mode != ProfileDisplayMode.PersonalEditMode)
                        {
                            // Outside edit mode, an empty section shows its EmptySectionText
                            // instead of rows. Customer and colleague modes removed such sections
                            // during loading, so this mainly applies to the personal view.
                            if (ProfileSectionVM.Items == null || ProfileSectionVM.Items.Count == 0)
                            {
                                var tvSectionEmpty = new TextView(Context);
                                var emptySectionText = ProfileSectionVM.EmptySectionText;
                                tvSectionEmpty.SetText(emptySectionText, TextView.BufferType.Normal);
                                FontHelper.SetCustomFont(tvSectionEmpty, "Regular");
                                profileSectionLinearLayout.RemoveView(tvSectionEmpty);
                                profileSectionLinearLayout.AddView(tvSectionEmpty);
                            }
                        }
                        else if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode && ProfileSectionVM.IsEditable)
                        {

                            // In edit mode, editable sections show their edit title and may gain a
                            // leading add-new row or placeholder row, inserted into the section's
                            // own Items.
                            tvSectionTitle.Text = ProfileSectionVM.EditTitle;
                            // add the "add new" to the top of the existing list
                            if (!String.IsNullOrEmpty(ProfileSectionVM.AddNewItemText))
                            {
                                var addNewItem = new DefaultSectionItemViewModel()
                                {
                                    Title = ProfileSectionVM.AddNewItemText,
                                    isAddNewItem = true
                                };

                                // With Items not null, this reads as (Items
                                // empty) or (Items not empty, first item not already the add-new
                                // row, and the section is multi-valued). The Equals check against
                                // Items[0] keeps repeated row binds from stacking add-new rows,
                                // because the insert changes the section's own list.
                                if (ProfileSectionVM.Items != null && (ProfileSectionVM.Items.Count == 0
                                       || (ProfileSectionVM.Items.Count > 0 && !addNewItem.Equals(ProfileSectionVM.Items[0] as DefaultSectionItemViewModel) && ProfileSectionVM.MultiValued)))
                                {
                                    ProfileSectionVM.Items.Insert(0, addNewItem);
                                }
                            }
                            else
                            {
                                // Sections without an add-new text get a placeholder row only
                                // while they are empty. Once inserted, the count is no longer
                                // zero, so rebinding does not add a second one.
                                var emptyItem = new DefaultSectionItemViewModel()
                                {
                                    Title = ProfileSectionVM.EmptySectionText,
                                    isEmptyItem = true
                                };
                                if (ProfileSectionVM.Items != null && ProfileSectionVM.Items.Count == 0)
                                {
                                    ProfileSectionVM.Items.Insert(0, emptyItem);
                                }
                            }

                        }
                        // By default, every item in the section becomes one row.
                        int rowCount = ProfileSectionVM.Items.NullableCount();
                        // Usecase sections show all their usecase items together as one chip list,
                        // so their rows are counted differently.
                        if (ProfileSectionVM.Type == DoctorProfileSectionTypes.UsecasesDiseases || ProfileSectionVM.Type == DoctorProfileSectionTypes.UsecasesServices
                           || ProfileSectionVM.Type == DoctorProfileSectionTypes.UsecasesSymptomps)
                        {
                            if (this.DisplayMode == ProfileDisplayMode.PersonalEditMode)
                            {
                                if (ProfileSectionVM.Items.NullableCount() > 0)
                                {
                                    // Edit mode counts one row for a leading default item (add-new
                                    // or placeholder) and one more for the chip list if any
                                    // usecase item exists. For example, [add-new, u1, u2] gives 2
                                    // rows: the add-new text, then Items[1], whose branch builds
                                    // chips from u1 and u2.
                                    var rCount = 0;
                                    if (ProfileSectionVM.Items[0] is DefaultSectionItemViewModel)
                                    {
                                        rCount++;
                                    }
                                    if (ProfileSectionVM.Items.Exists(q => q.GetType() == typeof(UsecasesSectionItemViewModel)))
                                    {
                                        rCount++;
                                    }
                                    rowCount = rCount;
                                }
                                else
                                {
                                    rowCount = 0;
                                }
                            }
                            else
                            {
                                // Other modes render only Items[0]; if it is a usecase item, its
                                // branch builds the whole chip list.
                                rowCount = ProfileSectionVM.Items.NullableCount() > 0 ? 1 : 0;
                            }
                        }

                        // Theme colours are looked up once per bind and reused for all testimonial
                        // text in the section.
                        var defaultTextColor = ContextCompat.GetColor(Context, Resource.Color.main_font_color);
                        var secondaryTextColor = ContextCompat.GetColor(Context, Resource.Color.secondary_font_color);

                        Color defaultTextColorRef = new Color(defaultTextColor);
                        Color secondaryTextColorRef = new Color(secondaryTextColor);

                        // Each row index selects an item, and that item's runtime type chooses the
                        // layout built below.
                        for (int i = 0; i < rowCount; i++)
                        {
                            var item = ProfileSectionVM.Items[i];
                            // Plain text rows. In edit mode they get a selectable background and
                            // report taps to ProfileSectionItemClicked.
                            if (item is IDefaultSectionItemViewModel)
                            {
                                var defaultItem = item as DefaultSectionItemViewModel;
                                var tvSectionText = new TextView(Context);
                                tvSectionText.SetText(defaultItem.Title, TextView.BufferType.Normal);
                                FontHelper.SetCustomFont(tvSectionText, "Regular");

                                tvSectionText.LayoutParameters = new TableLayout.LayoutParams(-1, -1);
                                tvSectionText.SetPadding(5,15,5,10);
                                if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
                                {
                                    tvSectionText.SetBackgroundResource(Resource.Drawable.selectable_item_background_general);
                                    tvSectionText.Click += (object sender, EventArgs e) =>
                                    {
                                        ProfileSectionItemClicked(ProfileSectionVM, item);
                                    };
                                }
                                profileSectionLinearLayout.RemoveView(tvSectionText);
                                profileSectionLinearLayout.AddView(tvSectionText);
                            }
                            else if (item is TestimonialSectionItemViewModel)
                            {
                                // Testimonial card: recommender name, text, age, relative date,
                                // avatar and, outside edit mode, a share button.
                                var testimonialItem = item as TestimonialSectionItemViewModel;
                                View general = mInflater.Inflate(Resource.Layout.doctor_profile_testimonial_itemlayout, null);
                                var tvRecommenderName = general.FindViewById<TextView>(Resource.Id.tvRecommenderName);
                                // The doctor's own view and edit modes show the full recommender
                                // name; other modes show the masked name.
                                tvRecommenderName.Text = this.DisplayMode == ProfileDisplayMode.PersonalViewMode || this.DisplayMode == ProfileDisplayMode.PersonalEditMode ? testimonialItem.Name : CommonHelpers.GetMaskedName(testimonialItem.Name);
                                FontHelper.SetCustomFont(tvRecommenderName, "Medium");
                                if (defaultTextColor == 0)
                                {
                                    defaultTextColor = ContextCompat.GetColor(Context, Resource.Color.main_font_color);
                                }
                                if (secondaryTextColor == 0)
                                {
                                    secondaryTextColor = ContextCompat.GetColor(Context, Resource.Color.secondary_font_color);
                                }

                                tvRecommenderName.SetTextColor(defaultTextColorRef);
                                tvRecommenderName.SetTextSize(ComplexUnitType.Pt, 16);
                                var tvRecommenderText = general.FindViewById<TextView>(Resource.Id.tvRecommenderText);
                                tvRecommenderText.Text = testimonialItem.Testimonial;
                                tvRecommenderText.SetTextColor(secondaryTextColorRef);
                                tvRecommenderText.SetTextSize(ComplexUnitType.Pt, 17);
                                FontHelper.SetCustomFont(tvRecommenderText, "Regular");
                                var imgViewRecommender = general.FindViewById<ImageView>(Resource.Id.imgViewRecommender);
                                var tvRecommenderAge = general.FindViewById<TextView>(Resource.Id.tvRecommenderAge);
                                tvRecommenderAge.SetTextColor(defaultTextColorRef);
                                tvRecommenderAge.SetTextSize(ComplexUnitType.Pt, 15);
                                FontHelper.SetCustomFont(tvRecommenderAge, "Regular");

                                general.LayoutParameters = new TableLayout.LayoutParams(-1, -2);
                                if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
                                {
                                    general.SetBackgroundResource(Resource.Drawable.selectable_item_background_general);
                                    general.Click += (object sender, EventArgs e) =>
                                    {
                                        ProfileSectionItemClicked(ProfileSectionVM, item);
                                    };
                                }
                                var tvRecommenderCreatedDate = general.FindViewById<TextView>(Resource.Id.tvRecommendationDate);
                                tvRecommenderCreatedDate.SetTextColor(secondaryTextColorRef);
                                tvRecommenderCreatedDate.SetTextSize(ComplexUnitType.Pt, 12);
                                FontHelper.SetCustomFont(tvRecommenderCreatedDate, "Regular");
                                //RTL Support for date
                                if (Globalization.isArabic)
                                {
                                    tvRecommenderCreatedDate.TextAlignment = TextAlignment.ViewEnd;
                                }
                                else
                                {
                                    tvRecommenderCreatedDate.TextAlignment = TextAlignment.ViewStart;
                                }


                                // The date is converted to local time and humanized in the culture
                                // chosen in OnResume.
                                tvRecommenderCreatedDate.Text = testimonialItem.CreatedDate.ToLocalTime().Humanize(false, null, culture);
                                var recommenderAge = CommonHelpers.GetAgeFromDate(testimonialItem.RecommenderBirthDate.ToLocalTime());
                                // The age is shown only when the recommender is the customer. An
                                // age of 0 becomes "-", and an Arabic UI passes the age through
                                // ConvertEnglishToArabicDigits before it goes into the localized
                                // template.
                                if (testimonialItem.RecommenderId == testimonialItem.CustomerId)
                                {
                                    tvRecommenderAge.Text = recommenderAge == 0 ? "-" : String.Format(Globalization.LocalizedString("UserAge"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(recommenderAge) : recommenderAge.ToString());
                                }
                                else
                                {
                                    tvRecommenderAge.Text = "";
                                }
                                // Picks the avatar placeholder by age bracket and gender: under 16
                                // is child, 16 to 29 young adult, 30 to 49 adult, 50 and over
                                // senior. Any gender other than Male uses the female image; for
                                // example, a 34-year-old female gets female_adult. The age is
                                // computed even when it is not displayed.
                                var gender = CommonHelpers.GetGender(testimonialItem.RecommenderGender);
                                var placeHolderImg = Resource.Drawable.male_adult;
                                if (recommenderAge < 16)
                                {
                                    if (gender == ZaldazoGender.Male)
                                    {
                                        placeHolderImg = Resource.Drawable.male_child;
                                    }
                                    else
                                    {
                                        placeHolderImg = Resource.Drawable.female_child;
                                    }
                                }
                                if (recommenderAge >= 16 && recommenderAge < 30)
                                {
                                    if (gender == ZaldazoGender.Male)
                                    {
                                        placeHolderImg = Resource.Drawable.male_young_adult;
                                    }
                                    else
                                    {
                                        placeHolderImg = Resource.Drawable.female_young_adult;
                                    }
                                }
                                if (recommenderAge >= 30 && recommenderAge < 50)
                                {
                                    if (gender == ZaldazoGender.Male)
                                    {
                                        placeHolderImg = Resource.Drawable.male_adult;
                                    }
                                    else
                                    {
                                        placeHolderImg = Resource.Drawable.female_adult;
                                    }
                                }
                                if (recommenderAge >= 50)
                                {
                                    if (gender == ZaldazoGender.Male)
                                    {
                                        placeHolderImg = Resource.Drawable.male_senior;
                                    }
                                    else
                                    {
                                        placeHolderImg = Resource.Drawable.female_senior;
                                    }
                                }

                                // Displays the recommender thumbnail, with the placeholder picked
                                // above.
                                RemoteImageHelper.Display(Context, testimonialItem.ProfilePicThumbnail, imgViewRecommender, placeHolderImg);
                                // Share is offered outside edit mode only. The icon drawable is
                                // mutated before it is wrapped and tinted, so the tint stays on
                                // this copy and other users of the same resource keep the original
                                // colour.
                                if (this.DisplayMode != ProfileDisplayMode.PersonalEditMode)
                                {
                                    ImageButton shareButton = general.FindViewById<ImageButton>(Resource.Id.share_btn);
                                    shareButton.Visibility = ViewStates.Visible;
                                    Drawable wrappedDrawable = DrawableCompat.Wrap(ContextCompat.GetDrawable(Context, Resource.Drawable.ic_share_white).Mutate());
                                    DrawableCompat.SetTint(wrappedDrawable, ContextCompat.GetColor(Context, Resource.Color.theme_light_color));
                                    shareButton.SetImageDrawable(wrappedDrawable);
                                    shareButton.Click -= (s, e) => BtnShareReview_Click(s, e, testimonialItem, DisplayMode);
                                    shareButton.Click += (s, e) => BtnShareReview_Click(s, e, testimonialItem, DisplayMode);
                                }
                                profileSectionLinearLayout.RemoveView(general);
                                profileSectionLinearLayout.AddView(general);
                            }
                            else if (item is MediaIntroSectionItemViewModel)
                            {
                                // Media intro rows report taps in every mode, because outside edit
                                // mode a tap plays the video.
                                var mediaIntroItem = item as MediaIntroSectionItemViewModel;
                                View mediaIntro = mInflater.Inflate(Resource.Layout.doctor_profile_mediaintro_itemlayout, null);
                                var imgViewMediaPreview = mediaIntro.FindViewById<ImageView>(Resource.Id.ImgViewMediaPreview);
                                RemoteImageHelper.Display(Context, mediaIntroItem.MediaItemThumbS3Key, imgViewMediaPreview, -1, null, false, true);
                                
                                // Clears the section layout's padding so the item fills it edge to
                                // edge; the practice-detail branch does the same.
                                profileSectionLinearLayout.SetPadding(0, 0, 0, 0);
                                mediaIntro.Click += (object sender, EventArgs e) =>
                                {
                                    ProfileSectionItemClicked(ProfileSectionVM, item);
                                };
                                profileSectionLinearLayout.RemoveView(mediaIntro);
                                profileSectionLinearLayout.AddView(mediaIntro);

                            }
                            else if (item is PracticeDetailSectionItemViewModel)
                            {
                                // Stored in fields for the map callbacks. If one section had
                                // several practice items, only the last one bound is kept.
                                practiceDetailItem = item as PracticeDetailSectionItemViewModel;
                                practiceDetailItemView = mInflater.Inflate(Resource.Layout.doctor_profile_practicedetail_itemlayout, null);
                                var tvAddress = practiceDetailItemView.FindViewById<TextView>(Resource.Id.tvAddress);
                                tvAddress.Text = practiceDetailItem.Address;
                                FontHelper.SetCustomFont(tvAddress, "Regular");
                                mapView = practiceDetailItemView.FindViewById<ScrollableMapView>(Resource.Id.mapView);
                                // The map is set up only when both coordinates are present.
                                // OnCreate(null) followed by GetMapAsync(this) leads to
                                // OnMapReady, which centres the map and resumes the view.
                                if (!String.IsNullOrEmpty(practiceDetailItem.Latitude) && !String.IsNullOrEmpty(practiceDetailItem.Longitude))
                                {
                                    mapView.Visibility = ViewStates.Visible;
                                    MapsInitializer.Initialize(Context);
                                    mapView.OnCreate(null);
                                    mapView.GetMapAsync(this);
                                    mapView.Clickable = false;
                                }
                                else
                                {
                                    mapView.Visibility = ViewStates.Gone;
                                }
                                profileSectionLinearLayout.SetPadding(0, 0, 0, 0);
                                // In edit mode the whole practice row opens editing; OnMapClick
                                // routes map taps here too.
                                if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
                                {
                                    practiceDetailItemView.Click += (object sender, EventArgs e) =>
                                    {
                                        ProfileSectionItemClicked(ProfileSectionVM, item);
                                    };
                                }
                                profileSectionLinearLayout.RemoveView(practiceDetailItemView);
                                profileSectionLinearLayout.AddView(practiceDetailItemView);
                            }
                            else if (item is UsecasesSectionItemViewModel)
                            {
                                // One inflated chip list that holds every usecase item in the
                                // section, not just this one.
                                var usecasesItem = item as UsecasesSectionItemViewModel;
                                View Usecases = mInflater.Inflate(Resource.Layout.doctor_profile_usecases_itemlayout, null);
                                var profileUsecasesRV = Usecases.FindViewById<RecyclerView>(Resource.Id.profileUsecasesRV);
                                FlexboxLayoutManager layoutManagerFlex = new FlexboxLayoutManager(Activity);
                                // Flexbox lays the chips out in rows from the start edge.
                                layoutManagerFlex.FlexDirection = FlexDirection.Row;
                                layoutManagerFlex.JustifyContent = JustifyContent.FlexStart;
                                profileUsecasesRV.SetLayoutManager(layoutManagerFlex);
                                profileUsecasesRV.Clickable = true;
                                profileUsecasesRV.Focusable = true;
                                profileUsecasesRV.Enabled = false;
                                Usecases.LayoutParameters = new TableLayout.LayoutParams(-1, -2);
                                var slist = new List<PlainItemVM>();
                                foreach (var secItem in ProfileSectionVM.Items)
                                {
                                    if (secItem is UsecasesSectionItemViewModel)
                                    {
                                        var uItem = secItem as UsecasesSectionItemViewModel;
                                        var singleItem = new PlainItemVM() { Id = uItem.Id, TitleText = uItem.Title };
                                        slist.Add(singleItem);
                                    }
                                }
                                // Chip taps: in edit mode they open editing for this row's usecase
                                // item. Otherwise they start a search built from the tapped tag.
                                DoctorProfileUsecasesAdapter adapter = new DoctorProfileUsecasesAdapter(slist, Activity, false, tag =>
                                {
                                    if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
                                    {
                                        ProfileSectionItemClicked(ProfileSectionVM, usecasesItem);
                                    }
                                    else
                                    {
                                        var searchData = new SearchDataModel()
                                        {
                                            SearchString = tag.TitleText,
                                            SearchTag = tag?.SecondaryText,
                                            SearchResultsLimiter = tag.SearchResultsLimiter
                                        };
                                        // Stores the usecase id as the search referrer and clears
                                        // any referrer search term before navigating.
                                        AppPreferencesHelper.Put("ReferrerUseCaseId", tag.SecondaryId.ToString());
                                        AppPreferencesHelper.Put("ReferrerSearchTerm", string.Empty);
                                        // The usecase tag analytics add the usecase id, title,
                                        // search tag and search type to the standard doctor
                                        // properties.
                                        var eventName = "Clicked Profile Usecase Tag";
                                        var paramsList = new Dictionary<string, object>()
                                        {
                                            { "Doctor Name", this.DocName },
                                            { "Doctor Id", this.ViewModel?.Id },
                                            { "Doctor Specialty", this.ViewModel?.SpecialtyTitle_en },
                                            { "Profile View Mode", this.DisplayMode.ToString() },
                                            { "Doctor Tenant", this.ViewModel?.TenantCountryName_en },
                                            { "Doctor Country", this.ViewModel?.CountryName_en },
                                            { "Usecase Id", tag.SecondaryId },
                                            { "Usecase Title", searchData.SearchString},
                                            { "Search Tag", searchData.SearchTag },
                                            { "Search Type", searchData.SearchResultsLimiter },
                                        };
                                        Analytics.Track(eventName, paramsList);
                                        try
                                        {
                                            // The search parameters travel to the search screen as
                                            // ServiceStack JSON. A failure here shows an error
                                            // alert.
                                            var tagJson = JsonSerializer.SerializeToString(searchData);
                                            BrowserNavigatorHelper.Navigator.NavigateToSearchScreen(Context, tagJson);
                                        }
                                        catch (Exception ex)
                                        {
                                            DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                                        }
                                    }
                                });
                                profileUsecasesRV?.SetAdapter(adapter);
                                adapter?.NotifyDataSetChanged();

                                profileSectionLinearLayout.RemoveView(Usecases);
                                profileSectionLinearLayout.AddView(Usecases);
                                // In edit mode, tapping the chip list's container also opens
                                // editing for the section item.
                                if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
                                {
                                    Usecases.Click += (object sender, EventArgs e) =>
                                    {
                                        ProfileSectionItemClicked(ProfileSectionVM, item);
                                    };
                                }
                            }
                            // separator view between contents of a section
                            if (rowCount > 1 && i < (rowCount - 1))
                            {
                                View vDivider = new View(Context);
                                vDivider.SetBackgroundResource(17301523);
                                LinearLayout.LayoutParams lDividerParam = new LinearLayout.LayoutParams(-1, -1);
                                lDividerParam.SetMargins(0, 10, 0, 10);
                                vDivider.LayoutParameters = lDividerParam;
                                profileSectionLinearLayout.AddView(vDivider);
                            }
                        }
                        return convertView;
                    });
                    list.Adapter = mAdapter;
                }
                else
                {
                    // Later loads reuse the adapter; Items is replaced by the freshly filtered
                    // Sections before notifying.
                    mAdapter.Items = ViewModel.Sections;
                    mAdapter.NotifyDataSetChanged();
                }
                this.PullToRefresh.Refreshing = false;
                IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
        /// <summary>
        /// Shares a link to one testimonial through the share sheet. Any error is only logged.
        /// </summary>
        void BtnShareReview_Click(object sender, EventArgs e, TestimonialSectionItemViewModel testimonialModel, ProfileDisplayMode displayMode)
        {
            try
            {
                // Analytics
                ShareBtnClickedAnalytics();
                // The share callback event is static, so it is removed and then added again, which
                // leaves exactly one subscription however many times Share is tapped. OnDestroy
                // removes it.
                SharePostIntentReciever.MyCallbackEvent -= SharedTestimonialAnalytics;
                SharePostIntentReciever.MyCallbackEvent += SharedTestimonialAnalytics;
                // Analytics - END
                var baseLink = BLL.GetDoctorsProfileDeepLink(ViewModel?.UserName);
                // Deep link to the doctor's profile that previews this comment, for example the
                // base link followed by ?previewMode=comment&commentId=42.
                var link = $"{baseLink}?previewMode=comment&commentId={testimonialModel.Id}";
                var docName = Globalization.GetLocalizedDoctorName(ViewModel.FirstName, ViewModel.FirstName_ar, ViewModel.LastName, ViewModel.LastName_ar, ViewModel.Id, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor);
                var customerName = CommonHelpers.GetMaskedName(testimonialModel.Name);
                // The default template receives the link and the masked customer name. Customer
                // and colleague modes switch to a template that also takes the doctor's localized
                // name as its third argument.
                var shareText = String.Format(Globalization.LocalizedString("ShareTestimonialTemplate"), link, customerName);
                if (displayMode == ProfileDisplayMode.CustomerViewMode || displayMode == ProfileDisplayMode.ColleageViewMode)
                { 
                    shareText =  String.Format(Globalization.LocalizedString("ShareTestimonialTemplateCustomerAndColleage"), link, customerName, docName);
                }
                ShareSocialMediaPostHelper.OpenShareSheet(Context, DocName, link, shareText);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Tracks the share-button tap with the standard doctor properties.
        /// </summary>
        void ShareBtnClickedAnalytics()
        {
            //Analytics
            var eventName = "Clicked Recieved Testimonial Share Button";
            var paramsList = new Dictionary<string, object>()
            {
                { "Doctor Name", this.DocName },
                { "Doctor Id", this.ViewModel?.Id },
                { "Doctor Specialty", this.ViewModel?.SpecialtyTitle_en },
                { "Profile View Mode", this.DisplayMode.ToString() },
                { "Doctor Tenant", this.ViewModel?.TenantCountryName_en },
                { "Doctor Country", this.ViewModel?.CountryName_en },
            };
            Analytics.Track(eventName, paramsList);
        }
        //Callback for Analytics when testimonial sharing is completed
        void SharedTestimonialAnalytics(string socialMediaChannel)
        {
            // Analytics
            var eventName = "Shared Recieved Testimonial";
            // Called through the share receiver's event with the channel that was chosen, and
            // tracks it together with the doctor properties.
            var paramsList = new Dictionary<string, object>()
            {
                { "Doctor Name", this.DocName },
                { "Doctor Id", this.ViewModel?.Id },
                { "Doctor Specialty", this.ViewModel?.SpecialtyTitle_en },
                { "Profile View Mode", this.DisplayMode.ToString() },
                { "Doctor Tenant", this.ViewModel?.TenantCountryName_en },
                { "Doctor Country", this.ViewModel?.CountryName_en },
                { "Social Media Channel", socialMediaChannel }
            };
            Analytics.Track(eventName, paramsList);
            // Analytics - END
        }
        /// <summary>
        /// Routes item taps. Media intro items play their video outside edit mode and follow the
        /// add-new or existing rule in edit mode. Other items start new-item editing for add-new
        /// rows and existing-item editing for real items. Placeholder rows do nothing.
        /// </summary>
        public virtual void ProfileSectionItemClicked(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
        {
            var section = profileSection;
            if (sectionItem is MediaIntroSectionItemViewModel)
            {
                var mediaIntroItem = sectionItem as MediaIntroSectionItemViewModel;
                if (this.DisplayMode == ProfileDisplayMode.PersonalEditMode)
                {
                    if (mediaIntroItem.isAddNewItem)
                    {
                        NewItemWillBeginEditing(section, sectionItem);
                    }
                    else if (!mediaIntroItem.isEmptyItem)
                    {
                        ExistingItemWillBeginEditing(section, sectionItem);
                    }
                }
                else
                {
                    // The public video URL is built from the item's S3 key and played in the
                    // activity.
                    var url = AmazonS3Helper.GetAWSPublicVideoUrl(mediaIntroItem.MediaItemS3Key);
                    MediaHelpers.PlayVideoFromVideoView(Activity, url);
                }
            }
            else if (sectionItem.isAddNewItem)
            {
                NewItemWillBeginEditing(section, sectionItem);
            }
            else if (!sectionItem.isEmptyItem)
            {
                ExistingItemWillBeginEditing(section, sectionItem);
            }
        }

        /// <summary>
        /// Both hooks are empty here. Because they are virtual, they are the points where a derived
        /// fragment can react to editing requests.
        /// </summary>
        public virtual void NewItemWillBeginEditing(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
        {
        }

        public virtual void ExistingItemWillBeginEditing(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
        {
        }
        /// <summary>
        /// In edit mode, map taps behave like tapping the practice row, whose edit click handler
        /// BindData attached. If no row has been built, nothing happens.
        /// </summary>
        public void OnMapClick(LatLng point)
        {
            practiceDetailItemView?.CallOnClick();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            if (DisplayMode == ProfileDisplayMode.PersonalEditMode)
            {
                googleMap.UiSettings.SetAllGesturesEnabled(false);
                googleMap.SetOnMapClickListener(this);
            }

            if (practiceDetailItem != null)
            {
                var lat = practiceDetailItem.Latitude.ToDouble();
                var lng = practiceDetailItem.Longitude.ToDouble();
                LatLng latLng = new LatLng(lat, lng);
                googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 13));
                googleMap.MapType = GoogleMap.MapTypeNormal;

                if (DisplayMode != ProfileDisplayMode.PersonalEditMode)
                {
                    var marker = new MarkerOptions();
                    marker.SetPosition(latLng);
                    if (!string.IsNullOrEmpty(practiceDetailItem.PointOfInterestTitle))
                    {
                        marker.SetTitle(practiceDetailItem.PointOfInterestTitle);
                    }
                    googleMap.AddMarker(marker);
                }
            }
            // The map view receives no lifecycle calls from this fragment's own OnResume, so it is
            // resumed here once the map is ready; otherwise it would not start rendering.
            mapView?.OnResume();
        }
    }
}
