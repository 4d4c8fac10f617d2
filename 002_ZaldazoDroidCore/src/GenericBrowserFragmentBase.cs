/*
 * Shows a scrollable list of browser sections for one tenant country and lets the user switch the
 * country and the insurance provider that filter it. LoadRemoteData fetches the sections through
 * BLL.GetBrowserDataV2, maps them to SectionViewModels and binds a new GenericBrowserAdapter to a
 * vertical RecyclerView. The options menu holds search, a tenant flag and an insurance filter, and
 * their dialogs write the choice to AppPreferencesHelper under "CurrentTenantCountryId" and
 * "InsuranceProviderId" before reloading. Those preferences are the state the fragment, its two
 * local broadcast receivers and the rest of the app share, and each successful load re-reads them.
 * OnCreateView must set PullToRefresh and ParentRecyclerView before any load runs, because
 * LoadRemoteData uses both directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using Java.Lang;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    /* DoctorBrowser Section header fragment base class*/
    public class GenericBrowserFragmentBase : RefreshableFragmentBase
    {
        /// <summary>
        /// Handles the local "LoadRemoteData" broadcast. It redraws the insurance icon from the
        /// stored provider id, then reloads data for the stored tenant country. It reads nothing
        /// from the intent.
        /// </summary>
        [BroadcastReceiver(Enabled = true, Exported = false)]
        public class LoadRemoteDataReceiver : BroadcastReceiver
        {
            GenericBrowserFragmentBase parentActivity;

            /// <summary>
            /// Only the constructor below sets parentActivity, and OnCreate registers instances
            /// built with that one.
            /// </summary>
            public LoadRemoteDataReceiver()
            {
            }

            public LoadRemoteDataReceiver(GenericBrowserFragmentBase parentActivity)
            {
                this.parentActivity = parentActivity;
            }
            public override void OnReceive(Context context, Intent intent)
            {
                // The icon is refreshed before the reload starts, so it already shows the stored
                // provider while the data is fetched.
                parentActivity.SetInsuranceProvider();
                parentActivity.LoadRemoteData(AppPreferencesHelper.GetInt("CurrentTenantCountryId"));
            }
        }

        /// <summary>
        /// Handles the local "OpenDoctorBrowsewr" broadcast. It turns the "doctorBrowserType" extra
        /// into a layout type and opens the matching section.
        /// </summary>
        [BroadcastReceiver(Enabled = true, Exported = false)]
        public class DoctorBrowserReceiver : BroadcastReceiver
        {
            GenericBrowserFragmentBase parentActivity;

            public DoctorBrowserReceiver()
            {
            }

            public DoctorBrowserReceiver(GenericBrowserFragmentBase parentActivity)
            {
                this.parentActivity = parentActivity;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                var browserType = intent.GetStringExtra("doctorBrowserType");
                // A broadcast without the extra is ignored.
                if (browserType == null)
                    return;

                // "Simple" maps to Compact and "Comfortable" to Comfortable. Any other string
                // leaves None, which is still passed on. NavigateDoctorBrowser then searches for a
                // Detail section whose layout type is None.
                ItemLayoutType itemLayoutType = ItemLayoutType.None;
                switch (browserType)
                {
                    case "Simple":
                        itemLayoutType = ItemLayoutType.Compact;
                        break;
                    case "Comfortable":
                        itemLayoutType = ItemLayoutType.Comfortable;
                        break;
                }

                parentActivity.NavigateDoctorBrowser(itemLayoutType);
            }
        }

        /// <summary>
        /// countriesModel and countriesViewModel are parallel lists, since LoadTenants builds the
        /// names in the same order. The index the tenant dialog returns from countriesViewModel is
        /// used directly on countriesModel.
        /// </summary>
        private List<DoctorBrowserCountriesDTO> countriesModel = new List<DoctorBrowserCountriesDTO>();
        /// <summary>
        /// Replaced by LoadInsuranceProvider. The insurance dialog returns indexes into this list,
        /// and SetInsuranceProvider searches it for the stored id.
        /// </summary>
        private List<InsuranceProviderDto> inspModels = new List<InsuranceProviderDto>();
        protected GenericBrowserAdapter mAdapter;
        private List<string> countriesViewModel = new List<string>();
        private List<string> inspViewModel = new List<string>();

        protected RecyclerView ParentRecyclerView;

        public AndroidX.AppCompat.Widget.SearchView searchView;

        /// <summary>
        /// CountryISOCode and CurrentCountryId cache the preferences "TenantCountryISOCode" and
        /// "CurrentTenantCountryId". They are refreshed on menu creation, tenant load, tenant
        /// selection and each successful data load.
        /// </summary>
        protected string CountryISOCode;
        protected int CurrentCountryId;

        /// <summary>
        /// Stays null until OnCreateOptionsMenu runs. OnResume uses that null to skip a refresh
        /// before the menu exists.
        /// </summary>
        protected IMenuItem insuranceFilterItem;

        protected IMenuItem tenantFlagItem;

        protected List<SectionViewModel> localDataCopy;

        /// <summary>
        /// The tenant last chosen or loaded. A value of 0 means none, and the tenant dialog then
        /// preselects DefaultCountryId instead.
        /// </summary>
        protected int selectedTenencyId;

        /// <summary>
        /// Set from the server's DefaultTenantCountryID in LoadTenants, and used when no tenant id
        /// is stored (stored value 0).
        /// </summary>
        public int DefaultCountryId;
        private LoadRemoteDataReceiver remoteDataReceiver;
        private DoctorBrowserReceiver doctorBrowserReceiver;
        private ItemLayoutType itemLayoutType;
        /// <summary>
        /// The sections of the last load that returned results. It stays null before then, and
        /// NavigateDoctorBrowser searches it.
        /// </summary>
        private List<SectionViewModel> mappedData;
        /// <summary>
        /// Copied onto every new adapter that LoadRemoteData creates.
        /// </summary>
        protected bool HasDiscoveryHeader;
        /// <summary>
        /// Optional views. When they are non-null, they get the tenant name and flag at the same
        /// points as the menu item.
        /// </summary>
        protected TextView tenantCountryNameLabel;
        protected ImageView tenantIconImageView;

        /// <summary>
        /// HasOptionsMenu makes the host call OnCreateOptionsMenu, and that is where the first load
        /// starts. Both receivers are registered on the Activity's LocalBroadcastManager and
        /// removed in OnDestroy.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                HasOptionsMenu = true;

                // Register Receiver
                remoteDataReceiver = new LoadRemoteDataReceiver(this);
                LocalBroadcastManager.GetInstance(Activity).RegisterReceiver(remoteDataReceiver,
                    new IntentFilter("LoadRemoteData"));

                doctorBrowserReceiver = new DoctorBrowserReceiver(this);
                LocalBroadcastManager.GetInstance(Activity).RegisterReceiver(doctorBrowserReceiver,
                    new IntentFilter("OpenDoctorBrowsewr"));
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnCreate"), null);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // The timer starts and stops under the same event description, paired with OnPause, so
            // each visible stretch is timed.
            Analytics.StartTimeTracking(AnalyticsEvent.ViewedAppHomePage.Description());
            // Reloads when another screen changed the stored tenant while this one was paused. For
            // example, cached 3 and stored 5 makes OnRefresh load 5. The menu check skips this
            // before OnCreateOptionsMenu, which does the first load itself.
            if (insuranceFilterItem != null && CurrentCountryId != AppPreferencesHelper.GetInt("CurrentTenantCountryId"))
            {
                OnRefresh();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            Analytics.StopTimeTracking(AnalyticsEvent.ViewedAppHomePage.Description());
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            try
            {
                inflater.Inflate(Resource.Menu.generic_browser_menu, menu);

                insuranceFilterItem = menu.FindItem(Resource.Id.menu_insurance_filter);
                // Hidden until LoadTenants or LoadRemoteData shows it from the server's
                // ShouldShowInsuranceFilter flag.
                insuranceFilterItem.SetVisible(false);
                tenantFlagItem = menu.FindItem(Resource.Id.menu_tenant_flag);
                IMenuItem searchItem = menu.FindItem(Resource.Id.search_browser);
                // The menu state starts from the stored tenant, and selectedTenencyId begins equal
                // to it.
                CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? string.Empty;
                CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                selectedTenencyId = CurrentCountryId;
                // The organization type is compared in lower case with "doctor", and null or empty
                // counts as not a doctor. For others, tenants and insurers are fetched. Data loads
                // only when the list exists and has no adapter yet, so re-creating the menu does
                // not reload a bound list.
                if (string.IsNullOrEmpty(CurrentUser.OrganizationType) || !CurrentUser.OrganizationType.ToLowerSafe().Equals("doctor"))
                {
                    LoadTenants();
                    LoadInsuranceProvider();
                    if (ParentRecyclerView != null && ParentRecyclerView.GetAdapter() == null)
                    {
                        // DismissProgressHud is passed so the progress HUD closes once the load
                        // finishes.
                        LoadRemoteData(CurrentCountryId, DismissProgressHud);
                    }
                }
                else
                {
                    // Should not show insurance and tenant filter menu for doctor organization
                    insuranceFilterItem.SetVisible(false);
                    tenantFlagItem.SetVisible(false);
                    searchItem.SetVisible(false);
                }
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnCreateOptionsMenu"), null);
            }
        }

        /// <summary>
        /// Puts a fresh 75x75 ImageView into the insurance menu item for the stored provider id. It
        /// does nothing while inspModels has no entry with that id, for example before
        /// LoadInsuranceProvider has returned. It is called by the receiver, after the insurer list
        /// loads and after a pick.
        /// </summary>
        private void SetInsuranceProvider()
        {
            try
            {
                var selectedInspId = AppPreferencesHelper.GetLong("InsuranceProviderId");

                if (inspModels != null)
                {
                    var item = inspModels.Find(insp => insp.Id == selectedInspId);

                    if (item != null)
                    {
                        var imageView = new ImageView(Activity);
                        // ViewGroup.LayoutParams sizes are in pixels, so this is 75 by 75 pixels
                        // on every screen density.
                        imageView.LayoutParameters = new ViewGroup.LayoutParams(75, 75);
                        insuranceFilterItem?.SetActionView(imageView);

                        // A positive id is a real provider: its logo loads over a placeholder on a
                        // white rounded background. An id of zero or below gets no background.
                        if (item.Id > 0)
                        {
                            ImageHelpers.LoadImage(item.LogoThumbnail, Resource.Drawable.emptyPlaceholder, imageView);

                            var drawable = new GradientDrawable();
                            ////static color
                            drawable.SetColor(Color.White.ToArgb());
                            drawable.SetStroke(2, Color.White);
                            drawable.SetCornerRadius(3);

                            // Below SDK level 16 the deprecated SetBackgroundDrawable is used.
                            // Newer levels use the Background property.
                            if ((int)Android.OS.Build.VERSION.SdkInt < 16)
                            {
#pragma warning disable CS0618 // Type or member is obsolete
                                imageView.SetBackgroundDrawable(drawable);
#pragma warning restore CS0618 // Type or member is obsolete
                            }
                            else
                            {
                                imageView.Background = drawable;
                            }
                        }
                        else
                        {
                            // Resource id 0 clears any background.
                            imageView.SetBackgroundResource(0);
                        }

                        // Non-positive ids pick a built-in image: 0 the unselected one, -1 the
                        // "none" one and -2 the "all" one. A positive id keeps the loaded logo.
                        // Ids below -2 set no image here.
                        switch (item.Id)
                        {
                            case 0:
                                imageView.SetImageDrawable(ContextCompat.GetDrawable(Context, Resource.Drawable.insurance_unselected));
                                break;
                            case -1:
                                imageView.SetImageDrawable(ContextCompat.GetDrawable(Context, Resource.Drawable.insurance_none_selected));
                                break;
                            case -2:
                                imageView.SetImageDrawable(ContextCompat.GetDrawable(Context, Resource.Drawable.insurance_all_selected));
                                break;
                        }

                        // Once an item has an action view, the view itself receives the taps, so
                        // the click handler is attached here. Each call builds a new view, so
                        // handlers never pile up on one view.
                        imageView.Click += (sender, args) => { OnInsuranceFilterItemClicked(); };
                    }
                }
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "SetInsuranceProvider"), null);
            }
        }

        /// <summary>
        /// Search opens the search screen, and the tenant flag and insurance items open their
        /// dialogs. Handled items return true, and the rest go to the base class, also after a
        /// caught error.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Resource.Id.search_browser)
                {
                    BrowserNavigatorHelper.Navigator.NavigateToSearchScreen(Context);
                    return true;
                }

                if (item.ItemId == Resource.Id.menu_tenant_flag)
                {
                    OnTenantFilterItemClicked();
                    return true;
                }

                if (item.ItemId == Resource.Id.menu_insurance_filter)
                {
                    OnInsuranceFilterItemClicked();
                    return true;
                }

                return base.OnOptionsItemSelected(item);
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnOptionsItemSelected"), null);
                return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Used by pull-to-refresh and OnResume. It loads the tenant stored in preferences rather
        /// than the cached field.
        /// </summary>
        public override void OnRefresh()
        {
            try
            {
                LoadRemoteData(AppPreferencesHelper.GetInt("CurrentTenantCountryId"), DismissProgressHud);
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnRefresh"), null);
            }
        }

        /// <summary>
        /// Sets PullToRefresh and ParentRecyclerView, which LoadRemoteData and the first load in
        /// OnCreateOptionsMenu rely on. On failure it returns null after the alert.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                var view = inflater.Inflate(Resource.Layout.genericbrowser_fragment, container, false);

                PullToRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
                ConfigureSwipeRefresh();

                ParentRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.parentRecyclerView);

                return view;
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnCreateView"), null);
                return null;
            }
        }

        protected void DismissProgressHud()
        {
            ProgressHud.Dismiss();
        }

        /// <summary>
        /// Opens the tenant picker with a preselected row. The target is selectedTenencyId, or
        /// DefaultCountryId when that is 0. Its position in countriesModel becomes the index: with
        /// ids [4,7,9], selected 0 and default 7, the index is 1. A missing target or both ids 0
        /// give index 0.
        /// </summary>
        protected void OnTenantFilterItemClicked()
        {
            try
            {
                FragmentManager fragmentManager = Activity.SupportFragmentManager;

                var selectedTenantIndex = 0;
                if (selectedTenencyId != 0 || DefaultCountryId != 0)
                {
                    if (countriesModel.Count() > 0)
                    {
                        if (countriesModel.Select(c => c.DoctorBrowserCountryId).Contains(selectedTenencyId == 0 ? DefaultCountryId : selectedTenencyId))
                        {
                            selectedTenantIndex = countriesModel.Select(c => c.DoctorBrowserCountryId).ToList().IndexOf(selectedTenencyId == 0 ? DefaultCountryId : selectedTenencyId);
                        }
                    }
                }

                // The callback index points into countriesModel. The preferences are written
                // before LoadRemoteData because its success handler re-reads them, so the new
                // tenant survives the reload.
                var tenancySelectionDialogFragment = new TenancySelectionDialogFragment(countriesViewModel, (tenencyIndex) =>
                {
                    try
                    {
                        DoctorBrowserCountriesDTO item = countriesModel[tenencyIndex];
                        int tenencyId = item.DoctorBrowserCountryId;
                        selectedTenencyId = tenencyId;
                        // The "Tenant Country" property always holds the Arabic country name,
                        // whatever the UI language.
                        Dictionary<string, object> props = new Dictionary<string, object>
                        {
                            {"Tenant Country", countriesModel[tenencyIndex].CountryName_ar},
                            {"Tenant Id", countriesModel[tenencyIndex].DoctorBrowserCountryId},
                            {"SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId")},
                            {"SelectedTenantCountryId", selectedTenencyId}
                        };

                        Analytics.Track("Changed Browser Tenant", props);
                        // Put stores the id as a string, and every reader uses GetInt.
                        AppPreferencesHelper.Put("CurrentTenantCountryId", selectedTenencyId.ToString());
                        AppPreferencesHelper.Put("TenantCountryISOCode", item.CountryISOCode);
                        CurrentCountryId = selectedTenencyId;
                        CountryISOCode = item.CountryISOCode;

                        // The first country with the new id. The label uses the Arabic name, the
                        // Turkish name, or the English name otherwise.
                        var item1 = countriesModel?.FirstOrDefault(q => q.DoctorBrowserCountryId == CurrentCountryId);

                        if (tenantCountryNameLabel != null)
                            tenantCountryNameLabel.Text = Globalization.isArabic ? item1?.CountryName_ar : (Globalization.isTurkish ? item1?.CountryName_tr : item1?.CountryName_en);

                        SetTenantFlag(CountryISOCode);

                        // The insurer list is fetched again and the sections reload for the chosen
                        // id. Then MainApplicationBase.App.TenantUpdated is called for app-wide
                        // listeners.
                        LoadInsuranceProvider();
                        LoadRemoteData(tenencyId);

                        MainApplicationBase.App.TenantUpdated();
                    }
                    catch (System.Exception ex)
                    {
                        Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnTenantFilterItemClicked"), null);
                    }
                }, selectedTenantIndex);

                // The picker shows as a dialog fragment on the Activity's support fragment
                // manager.
                tenancySelectionDialogFragment.Show(fragmentManager, "FILTER_TENANCY_DIALOG");
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnTenantFilterItemClicked"), null);
            }
        }

        /// <summary>
        /// Opens the insurance picker with the stored provider preselected. FindIndex returns -1
        /// when the stored id is not in inspModels, and that -1 is passed on as the initial index.
        /// </summary>
        private void OnInsuranceFilterItemClicked()
        {
            try
            {
                FragmentManager fragmentManager = Activity.SupportFragmentManager;

                var indexSelected = 0;
                var selectedInspId = AppPreferencesHelper.GetLong("InsuranceProviderId");

                if (inspModels != null)
                {
                    indexSelected = inspModels.FindIndex(insp => insp.Id == selectedInspId);
                }

                // The callback index, though named tenencyIndex, points into inspModels. The id is
                // stored before SetInsuranceProvider and LoadRemoteData, since both read it back
                // from preferences.
                var insuranceSelectionDialogFragment = new InsuranceSelectionDialogFragment(inspModels, (tenencyIndex) =>
                {
                    try
                    {
                        var inspId = inspModels[tenencyIndex].Id;
                        AppPreferencesHelper.PutLong("InsuranceProviderId", inspId);

                        SetInsuranceProvider();

                        LoadRemoteData(AppPreferencesHelper.GetInt("CurrentTenantCountryId"));

                        var item = inspModels.Find(insp => insp.Id == inspId);
                        Dictionary<string, object> props = new Dictionary<string, object>
                        {
                            {"SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId")},
                            {"SelectedTenantCountryId", AppPreferencesHelper.GetInt("CurrentTenantCountryId")}
                        };

                        Analytics.Track("Selected Browser Insurance Provider", props);
                    }
                    catch (System.Exception ex)
                    {
                        Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnInsuranceFilterItemClicked"), null);
                    }
                }, indexSelected);

                insuranceSelectionDialogFragment.Show(fragmentManager, "FILTER_INSP_DIALOG");
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnInsuranceFilterItemClicked"), null);
            }
        }

        protected void LoadTenants()
        { 
            // Fetches the tenant countries asynchronously and applies them on the UI thread. If
            // the fragment has no Activity when the result arrives, nothing is applied. Fetch
            // errors only show an alert.
            BLL.GetDoctorBrowserCountries().Success(s =>
           {
                ((Android.App.Activity)Activity)?.RunOnUiThread(() =>
                {
                    try
                    {
                        countriesModel = s.Result;
                        // The display names follow the same order as countriesModel, so dialog
                        // indexes line up with it.
                        countriesViewModel = countriesModel.ConvertAll(q => Globalization.isArabic ? q.CountryName_ar : (Globalization.isTurkish ? q.CountryName_tr : q.CountryName_en));

                        DefaultCountryId = s.DefaultTenantCountryID;
                        CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? string.Empty;
                        CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");

                        // When no tenant is stored, the server default is used. For example,
                        // stored 0 and default 7 make CurrentCountryId 7, which is written back as
                        // "7".
                        if (CurrentCountryId == 0)
                        {
                            CurrentCountryId = DefaultCountryId;
                        }

                        var item = countriesModel?.FirstOrDefault(q => q.DoctorBrowserCountryId == CurrentCountryId);

                        // A stored ISO code wins. The matching country's code is used only when
                        // none is stored.
                        if (CountryISOCode.IsNullOrEmpty())
                        {
                            CountryISOCode = item.CountryISOCode;
                        }

                        if (tenantCountryNameLabel != null)
                            tenantCountryNameLabel.Text = Globalization.isArabic ? item.CountryName_ar : (Globalization.isTurkish ? item.CountryName_tr : item.CountryName_en);

                        SetTenantFlag(CountryISOCode);

                        // Shows or hides the insurance filter from the current country's flag,
                        // once both the country and the menu item exist.
                        if (item != null && insuranceFilterItem!=null)
                            insuranceFilterItem.SetVisible(item.ShouldShowInsuranceFilter);

                        // Writes both values back so that later GetInt and Get reads agree with
                        // what is shown.
                        AppPreferencesHelper.Put("TenantCountryISOCode", CountryISOCode);
                        AppPreferencesHelper.Put("CurrentTenantCountryId", CurrentCountryId.ToString());
                    }
                    catch (System.Exception ex)
                    {
                        Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadTenants"), null);
                    }
                });
           }).Error(ex =>
           {
               Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadTenants"), null);
           });
        }

        private void LoadInsuranceProvider()
        {
            // Replaces the insurer list with the server result and redraws the menu icon from the
            // stored id.
            BLL.GetInsuranceProvider().Success(s =>
            {
                try
                {
                    inspModels = s.Results;

                    inspViewModel = inspModels.ConvertAll(q => Globalization.isArabic ? q.Name_ar : (Globalization.isTurkish ? q.Name_tr : q.Name_en));

                    SetInsuranceProvider();
                }
                catch (System.Exception ex)
                {
                    Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadInsuranceProvider"), null);
                }
            }).Error(ex =>
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadInsuranceProvider"), null);
            });
        }

        /// <summary>
        /// Turns the refresh spinner on and hides the Intercom launcher while BLL.GetBrowserDataV2
        /// runs. requestedCountryId goes to the request. On success or error, the spinner stops and
        /// the launcher comes back only if the fragment is at least Resumed. The optional
        /// dismissProgressHud callback then runs.
        /// </summary>
        protected void LoadRemoteData(int? requestedCountryId, Action dismissProgressHud = null)
        {
            PullToRefresh.Refreshing = true;
            IntercomDelegate.ShowIntercomLauncherOnRefresh(false);

            BLL.GetBrowserDataV2(requestedCountryId).Success(q =>
            {
                try
                {
                    // The cached tenant state is taken from preferences again, not from
                    // requestedCountryId, and selectedTenencyId is reset to match.
                    CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                    CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? string.Empty;
                    selectedTenencyId = CurrentCountryId;

                    SetTenantFlag(CountryISOCode);

                    if (insuranceFilterItem != null)
                    {
                        insuranceFilterItem.SetVisible(q.ShouldShowInsuranceFilter);
                    }

                    // An empty or null result shows a bare Error alert and leaves the previous
                    // adapter and mappedData in place.
                    if (q.Results != null && q.Results.Count != 0)
                    {
                        mappedData = new List<SectionViewModel>();

                        // Section mapping errors are reported through the callback as alerts,
                        // without stopping this handler.
                        mappedData = CommonHelpers.MapToClientSectionViewModels(
                                sections: q.Results,
                                currentAppLanguage: Globalization.CurrentAppLanguage,
                                logExceptionCallBack: ex =>
                                {
                                    Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadRemoteData"), null);
                                });

                        // This is applied to the list before each new adapter is bound.
                        DoctorBrowserHelpers.EnforceSingleScrollDirection(ParentRecyclerView);

                        var layoutManager = new LinearLayoutManager(Activity);
                        layoutManager.Orientation = LinearLayoutManager.Vertical;
                        layoutManager.ReverseLayout = false;

                        // Every successful load builds a new adapter and layout manager. The
                        // parent list's recycled view pool is passed in.
                        mAdapter = new GenericBrowserAdapter(mappedData, Activity, "", "", ParentRecyclerView.GetRecycledViewPool(), 0);
                        mAdapter.HasDiscoveryHeader = HasDiscoveryHeader;
                        ParentRecyclerView.SetAdapter(mAdapter);
                        ParentRecyclerView.SetLayoutManager(layoutManager);
                    }
                    else
                    {
                        DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), null, null);
                    }

                    PullToRefresh.Refreshing = false;
                    // This keeps the launcher from appearing when the fragment has been paused
                    // during the request.
                    if (Lifecycle.CurrentState.IsAtLeast(Lifecycle.State.Resumed))
                    {
                        IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
                    }
                    dismissProgressHud?.Invoke();
                }
                catch (System.Exception ex)
                {
                    Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadRemoteData"), null);
                    PullToRefresh.Refreshing = false;
                    if (Lifecycle.CurrentState.IsAtLeast(Lifecycle.State.Resumed))
                    {
                        IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
                    }
                }

            }).Error(ex =>
            {
                PullToRefresh.Refreshing = false;
                if (Lifecycle.CurrentState.IsAtLeast(Lifecycle.State.Resumed))
                {
                    IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
                }
                dismissProgressHud?.Invoke();
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadRemoteData"), null);
            });
        }

        /// <summary>
        /// Opens the first loaded section whose detail type and layout both fit the requested
        /// layout. Comfortable looks for NoDetail and opens without detail rendering. Every other
        /// type, such as Compact, looks for Detail and opens with it. Without loaded data or a
        /// match it does nothing.
        /// </summary>
        public void NavigateDoctorBrowser(ItemLayoutType type)
        {
            try
            {
                if (mappedData != null)
                {
                    SlugRenderType slug;
                    SectionViewModel section;
                    bool isDetailRenderType;
                    if (type == ItemLayoutType.Comfortable)
                    {
                        slug = SlugRenderType.NoDetail;
                        isDetailRenderType = false;
                    }
                    else
                    {
                        slug = SlugRenderType.Detail;
                        isDetailRenderType = true;
                    }

                    section = mappedData.Find(q => q.SlugDetailViewType == slug && q.LayoutType == type);
                    if (section != null)
                    {
                        // Navigation waits 300 ms and runs as a task continuation. This code does
                        // not post it to the UI thread.
                        Task.Delay(300).ContinueWith(T =>
                        {
                            DoctorBrowserHelpers.NavigateToDynamicRenderActivity(Activity, section, isDetailRenderType, 0);
                        });
                    }
                }
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "NavigateDoctorBrowser"), null);
            }
        }

        /// <summary>
        /// Builds the drawable name "flag_" plus the lower-cased ISO code, so "TR" gives "flag_tr",
        /// and looks it up by name in the app package. Nothing happens when the flag menu item is
        /// null, and that includes the optional image view.
        /// </summary>
        private void SetTenantFlag(string countryISOCode)
        {
            if (tenantFlagItem != null)
            {
                try
                {
                    var iconResourceString = "flag_" + countryISOCode.ToLowerSafe();
                    var drawable = ContextCompat.GetDrawable(Activity, Resources.GetIdentifier(iconResourceString, "drawable", Activity.PackageName));
                    tenantFlagItem.SetIcon(drawable);
                    if (tenantIconImageView != null)
                        tenantIconImageView.SetImageDrawable(drawable);
                }
                catch (System.Exception ex)
                {
                    // If the lookup or load throws, the menu item falls back to the globe icon.
                    // The optional image view keeps its old image.
                    Logger.LogException(ex);
                    tenantFlagItem.SetIcon(ContextCompat.GetDrawable(Activity, Resource.Drawable.ic_globe_white_48dp));
                }
            }
        }

        /// <summary>
        /// Flushes analytics, then unregisters both receivers from the same LocalBroadcastManager
        /// they were registered on. The fields are set to null so a repeated call skips them.
        /// base.OnDestroy runs even after a caught error.
        /// </summary>
        public override void OnDestroy()
        {
            try
            {
                Analytics.Flush();

                if (remoteDataReceiver != null)
                {
                    LocalBroadcastManager.GetInstance(Activity).UnregisterReceiver(remoteDataReceiver);
                    remoteDataReceiver.Dispose();
                    remoteDataReceiver = null;
                }
                if (doctorBrowserReceiver != null)
                {
                    LocalBroadcastManager.GetInstance(Activity).UnregisterReceiver(doctorBrowserReceiver);
                    doctorBrowserReceiver.Dispose();
                    doctorBrowserReceiver = null;
                }
            }
            catch (System.Exception ex)
            {
                Android.App.AlertDialog alertDiag = DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "OnDestroy"), null);
            }

            base.OnDestroy();
        }
    }
}
