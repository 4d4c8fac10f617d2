/*
 * Runs a search screen that shows either the user's recent and suggested searches or server
 * results for a query, in one of two modes fixed by the SearchType passed to the constructor.
 * OnCreateView reads the stored tenant and insurance preferences, starts the country and
 * insurance-provider requests, and wires the SearchView. LoadSearchData then chooses between the
 * cached suggestion list and a remote search. Submitted queries, tags tapped elsewhere (a local
 * broadcast, registered only between OnResume and OnPause), tenant or insurance changes from the
 * menu, and the sort and filter sheets all lead into LoadRemoteData, LoadSearchResults or
 * LoadRemoteAdvancedSearchResults, and each replaces the RecyclerView's adapter. SearchString,
 * advancedSearchDataRequest, appliedFilters, SelectedSorting and appliedFiltersCount are shared
 * state that these paths read and rewrite. Tenant and insurance choices are also saved through
 * AppPreferencesHelper, and each search response re-reads them from there.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Zaldazo.Mobile.Foundation.CommonModels;
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Exception = System.Exception;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using System.Collections.Generic;
using ServiceStack;
using ServiceStack.Text;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.Helpers;
using Android.Content;
using AndroidX.Core.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Environment = System.Environment;
using Java.Util;
using Android.Gms.Maps;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Implements the query-text, editor-action and touch listener interfaces itself, so the
    /// SearchView, its inner text field, the root view and the results list all call back into this
    /// one instance.
    /// </summary>
    public class SearchResultsBaseFragment : Fragment, SearchView.IOnQueryTextListener, TextView.IOnEditorActionListener, View.IOnTouchListener
    {
        #region EnumStuffs

        /// <summary>
        /// Marks where a keyword search came from. The current SearchAppliedType is converted with
        /// Description() and sent as the 'From' property of the keyword-search event in
        /// LoadRemoteAdvancedSearchResults.
        /// </summary>
        public enum KeyboardSearchApplied
        {
            [Description("From latest searches")]
            FromLatestSearches,
            [Description("From top use cases")]
            Fromtopusecases,
            [Description("Free text keyword")]
            Freetextkeyword,
            [Description("Standard search")]
            SearchTypeStandard
        }

        #endregion

        #region Instance Variables

        #region Public members

        /// <summary>
        /// Filled from the countries response in LoadTenants. It becomes the current country when
        /// the stored tenant id is 0.
        /// </summary>
        public int DefaultCountryId;

        /// <summary>
        /// Found in InitializeUIElements. Its Query is read again when an editor action fires and
        /// when the advanced results adapter is built.
        /// </summary>
        public SearchView searchView;
        /// <summary>
        /// TagsTapped sets this to FromLatestSearches. Until anything assigns it, it holds the
        /// enum's default, which is also FromLatestSearches because that is the first member.
        /// </summary>
        public KeyboardSearchApplied SearchAppliedType { get; set; }

        /// <summary>
        /// The current query text. OnQueryTextChange keeps it in step with the box, and the decoded
        /// constructor model or SetupAdvancedSearchAsync seeds it. When it is empty and no advanced
        /// request exists, LoadSearchData shows suggestions instead of results.
        /// </summary>
        public string SearchString = "";

        #endregion

        #region Private members
        View rootView;

        /// <summary>
        /// Set once by the constructor. It chooses between advanced and plain search requests and
        /// decides whether the insurance menu item may be shown.
        /// </summary>
        SearchType searchType;

        RecyclerView searchResultsRecyclerView;

        /// <summary>
        /// The last plain search model. It is decoded from the constructor string and replaced by
        /// every LoadSearchResults call. Advanced requests built after tenant or insurance changes
        /// take their SearchTag from it.
        /// </summary>
        protected SearchDataModel searchModel;

        /// <summary>
        /// The country list from the server. Its order matches countriesViewModel, so the index
        /// returned by the tenancy dialog can be used directly as an index here.
        /// </summary>
        List<DoctorBrowserCountriesDTO> countriesModel = new List<DoctorBrowserCountriesDTO>();

        List<InsuranceProviderDto> inspModels = new List<InsuranceProviderDto>();

        /// <summary>
        /// Localized country names in the same order as countriesModel. The tenancy dialog lists
        /// these names.
        /// </summary>
        List<string> countriesViewModel = new List<string>();

        List<string> inspViewModel = new List<string>();

        /// <summary>
        /// Passed to SetTenantFlag, which lowercases it to name a flag drawable. A null code ends
        /// in that method's catch, which shows the globe icon instead.
        /// </summary>
        protected string CountryISOCode;

        /// <summary>
        /// Menu items captured in OnCreateOptionsMenu. The network callbacks may run before the
        /// menu exists, so the code guards them with null checks or ?. before use.
        /// </summary>
        protected IMenuItem insuranceFilterItem;
        protected IMenuItem tenantFlagItem;
        /// <summary>
        /// Mirrors the 'CurrentTenantCountryId' preference. It is re-read from preferences after
        /// every search response and set directly when a country is picked.
        /// </summary>
        protected int CurrentCountryId;

        protected ImageView noResultsImageView;

        protected LinearLayout llNoResultsContainer;

        protected TextView noResultsTextView;

        /// <summary>
        /// Recreated in every OnResume and unregistered in OnPause, so tapped tags are only
        /// received while the fragment is resumed.
        /// </summary>
        protected BroadcastReceiver searchStringReceiver;

        protected Context ctx;

        /// <summary>
        /// The advanced request. It is built lazily, then reused and changed in place by searches,
        /// filters, sorting and tenant or insurance changes. ResetFilters sets it back to null.
        /// While it is non-null, LoadSearchData runs a remote search instead of showing
        /// suggestions.
        /// </summary>
        protected BrowserAdvancedSearchData advancedSearchDataRequest;

        private GenericBrowserAdapter mAdapter;

        /// <summary>
        /// When this is true and advancedSearchDataRequest exists, LoadRemoteData searches even
        /// with an empty query and no filters. OnQueryTextChange also keeps the results on screen
        /// when the box is cleared.
        /// </summary>
        protected bool renderSearchFromPreviousScreen;

        /// <summary>
        /// The filter selection shared with FiltersFragment. SearchFiltersHelper.GetFilters creates
        /// it the first time the filter or sort sheet is used.
        /// </summary>
        protected FilterContainer appliedFilters;

        /// <summary>
        /// Written through the out parameter of GetRequestModel in ApplyFilters. It drives the
        /// badge on the filter button, and any non-zero value lets LoadRemoteData search with an
        /// empty query.
        /// </summary>
        protected int appliedFiltersCount;

        /// <summary>
        /// Copied from the advanced model in SetupAdvancedSearchAsync. Every newly built advanced
        /// request receives it as SearchResultsLimiter.
        /// </summary>
        protected AdvancedSearchResultsLimiter[] advancedSearchResultsLimiters;

        /// <summary>
        /// Passed to GetRequestModel in ApplyFilters. ShouldShowFilter also checks it to decide
        /// which rule picks the visible filters.
        /// </summary>
        protected AdvancedSearchDataModel searchDataModel;

        /// <summary>
        /// Set by SetupAdvancedSearchAsync. The next advanced search response sends the
        /// screen-viewed analytics event once and then clears it.
        /// </summary>
        protected bool searchApiHitforFirstTime;

        private int selectedTenencyId;

        /// <summary>
        /// Copied into every advanced request together with PAGE_SIZE.
        /// </summary>
        protected bool paginate = true;

        /// <summary>
        /// Section view models for the suggestions screen, mapped from the
        /// 'SearchBrowserRelatedDataCache' preference. It is rebuilt from the cache only in
        /// advanced mode, and UpdateSearchRelatedDataFromServer rebuilds it whenever the server
        /// returns sections.
        /// </summary>
        private List<SectionViewModel> tagSection;

        /// <summary>
        /// JSON text of a SearchDataModel given to the constructor. LoadAlreadySearchedModel
        /// decodes it into searchModel and SearchString.
        /// </summary>
        string encodedsearchDataModel;

        /// <summary>
        /// Created on the first sort tap and reused afterwards, so its selected position is updated
        /// before each Show.
        /// </summary>
        private SortingBottomSheetFragment sortingBottomSheetDialogFragment;

        /// <summary>
        /// Created on the first filter tap, with its dismiss handler attached once at that point,
        /// and reused afterwards.
        /// </summary>
        private SlidingSheetFragment slidingSheetDialogFragment;

        /// <summary>
        /// Null means the user has chosen no sort. OnQueryTextChange counts a chosen sort as one
        /// filter when no others apply, and SortResults reports BestMatchingResults as the old
        /// value while this is null.
        /// </summary>
        protected SortingOption? SelectedSorting;

        /// <summary>
        /// Found in SetUpSortFilterActions. ApplyFilters writes to this view and to filterCountTxt,
        /// so that setup has to run before any filter is applied.
        /// </summary>
        private ViewGroup filterCountLayout;

        private TextView filterCountTxt;

        /// <summary>
        /// Page size written into every advanced request by LoadRemoteAdvancedSearchResults.
        /// </summary>
        private const int PAGE_SIZE = 2;

        /// <summary>
        /// The entry of countriesModel matching CurrentCountryId. It is null until LoadTenants
        /// succeeds, or when no entry matches. Outside advanced mode, its ShouldShowInsuranceFilter
        /// controls the insurance menu item.
        /// </summary>
        private DoctorBrowserCountriesDTO selectedOrDefaultCountry;

        /// <summary>
        /// The filter sheet content from the most recent open. ResetFilters resets through it when
        /// it exists, and otherwise just reloads with LoadSearchData.
        /// </summary>
        private FiltersFragment filterFragment;

        #endregion
        #endregion

        /// <summary>
        /// Only stores its arguments. Decoding the model and all view work wait until OnCreateView.
        /// </summary>
        public SearchResultsBaseFragment(SearchType searchType, string encodedsearchDataModel = null)
        {
            this.searchType = searchType;
            this.encodedsearchDataModel = encodedsearchDataModel;
        }

        #region Base class overrides

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this, Android would not call OnCreateOptionsMenu and OnOptionsItemSelected
            // for this fragment.
            HasOptionsMenu = true;
        }

        /// <summary>
        /// Each time the fragment becomes visible to the user, sets the in-app message context to
        /// SearchResults and calls ShowInAppMessage with the host activity. Hiding the fragment
        /// only updates the base value.
        /// </summary>
        public override bool UserVisibleHint
        {
            get => base.UserVisibleHint;
            set
            {
                base.UserVisibleHint = value;
                if (value)
                {
                    SyreLinDelegate.SetInAppContext(InAppContextEnum.SearchResults.ToString());
                    SyreLinDelegate.ShowInAppMessage(Activity);
                }
            }
        }

        /// <summary>
        /// The steps run in this order on purpose. Views must be found before PrepareNoResultsMsg
        /// and SetupSearchView use them. ctx must be set before any request or dialog.
        /// LoadAlreadySearchedModel must fill SearchString before LoadSearchData decides between
        /// suggestions and results. Any exception is logged and the partly prepared view is still
        /// returned.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.search_results_activity, container, false);
            try
            {
                ctx = rootView.Context;
                InitializeUIElements(rootView);
                PrepareNoResultsMsg();
                CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode");
                CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                // Seeds the tenancy selection with the stored tenant id before any dialog is
                // opened.
                selectedTenencyId = CurrentCountryId;
                string eventName = "Viewed Search";
                Dictionary<string, object> props = new Dictionary<string, object>();
                props.Add("Tenant Country", CountryISOCode);
                props.Add("Tenant Id", CurrentCountryId);
                props.Add("SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId"));
                props.Add("SelectedTenantCountryId", AppPreferencesHelper.GetInt("CurrentTenantCountryId"));
                // Tracks the screen view with the tenant, ISO code and insurance provider as
                // stored in preferences at this moment.
                Analytics.Track(eventName, props);
                LoadAlreadySearchedModel();
                // LoadTenants and LoadInsuranceProvider only start requests. Their callbacks run
                // later and update the menu items if the menu exists by then.
                LoadTenants();
                LoadInsuranceProvider();
                SetupSearchView();
                LoadSearchData();
                // Touches on the root view or the list go to OnTouch, which hides the keyboard and
                // does not consume the event.
                rootView.SetOnTouchListener(this);
                searchResultsRecyclerView.SetOnTouchListener(this);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            return rootView;
        }

        /// <summary>
        /// Registers for the 'searchResults' local broadcast, and the receiver passes each data
        /// model to TagsTapped. A new receiver is made on every resume, and it is the same instance
        /// OnPause later unregisters.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            try
            {
                searchStringReceiver = new SearchBroadcastReceiver(TagsTapped);
                LocalBroadcastManager.GetInstance(ctx).RegisterReceiver(searchStringReceiver, new IntentFilter("searchResults"));
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            try
            {

                LocalBroadcastManager.GetInstance(ctx).UnregisterReceiver(searchStringReceiver);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Captures both menu items for the later network callbacks. The insurance item is shown
        /// only outside advanced mode and only when the loaded country allows it. If the countries
        /// have not arrived yet it starts hidden, and LoadTenants updates it later. The flag item
        /// is hidden here in every case.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            try
            {
                inflater.Inflate(Resource.Menu.search_results_menu, menu);
                tenantFlagItem = menu.FindItem(Resource.Id.menu_tenant_flag);
                insuranceFilterItem = menu.FindItem(Resource.Id.menu_insurance_filter);
                if (selectedOrDefaultCountry != null)
                {
                    insuranceFilterItem.SetVisible(searchType != SearchType.AdvancedSearch && selectedOrDefaultCountry.ShouldShowInsuranceFilter);
                }
                else
                {
                    insuranceFilterItem.SetVisible(false);
                }
                tenantFlagItem.SetVisible(false);
                // Re-applies the stored provider icon and the flag now that the items exist,
                // because earlier callbacks found them null and skipped them.
                SetInsuranceProvider();
                SetTenantFlag(CountryISOCode);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Home is consumed with no action. The flag and insurance items open their selection
        /// dialogs. Any other item, or an exception in the handlers, falls through to the base
        /// implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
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
            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Removes the application-wide tenant handler that SetUpSortFilterActions attached, so a
        /// destroyed fragment is no longer called back, then flushes queued analytics events.
        /// </summary>
        public override void OnDestroy()
        {
            try
            {
                MainApplicationBase.App.OnTenantUpdated -= App_OnTenantUpdated;
                Analytics.Flush();
                base.OnDestroy();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }
        #endregion

        #region Instance Methods and EventHandlers
        /// <summary>
        /// Clears the sort, the query text and the advanced request. If a filter sheet has been
        /// opened, it asks that fragment to reset appliedFilters and then rebuilds the request
        /// through ApplyFilters. Otherwise LoadSearchData runs, and since SearchString and the
        /// request are now both empty it shows suggestions.
        /// </summary>
        public void ResetFilters()
        {
            try
            {
                SelectedSorting = null;
                searchView.SetQuery(string.Empty, false);
                SearchString = string.Empty;
                if (advancedSearchDataRequest != null)
                {
                    advancedSearchDataRequest = null;
                }

                if (filterFragment != null)
                {
                    filterFragment.ResetFilters(appliedFilters, true);
                    ApplyFilters(appliedFilters);
                }
                else
                {
                    LoadSearchData();
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Shared entry point for tapped tags, submitted queries and tenant updates. A null model
        /// falls back to SearchString. The method does nothing unless there is query text, at least
        /// one applied filter, or a carried-over advanced request. For example, a tag with
        /// SearchTag set, empty text and no filters produces no search. In advanced mode the
        /// request uses SearchString, not the model's string.
        /// </summary>
        public void LoadRemoteData(SearchDataModel model)
        {
            var searchString = model == null ? SearchString : model.SearchString;
            if (!string.IsNullOrWhiteSpace(searchString) || appliedFiltersCount != 0 || renderSearchFromPreviousScreen && advancedSearchDataRequest != null)
            {

                // Shows the model's text in the box without submitting it.
                searchView.SetQuery(searchString, false);
                if (searchType == SearchType.AdvancedSearch)
                {
                    if (advancedSearchDataRequest == null)
                    {
                        advancedSearchDataRequest = new BrowserAdvancedSearchData
                        {
                            SearchText = SearchString,
                            SearchTag = model?.SearchTag,
                            SearchResultsLimiter = advancedSearchResultsLimiters
                        };
                    }
                    else
                    {
                        // An existing tag is kept. The model's tag only fills in an empty one.
                        advancedSearchDataRequest.SearchText = SearchString;
                        if (string.IsNullOrEmpty(advancedSearchDataRequest.SearchTag))
                        {
                            advancedSearchDataRequest.SearchTag = model?.SearchTag;
                        }
                    }
                    LoadRemoteAdvancedSearchResults(advancedSearchDataRequest);
                }
                else
                {
                    // Plain mode hands the model straight to LoadSearchResults, which also stores
                    // it as searchModel.
                    LoadSearchResults(model);
                }
            }
        }

        /// <summary>
        /// Shows the progress overlay and hides the keyboard, which needs ctx to be an
        /// AppCompatActivity. It then stamps the paging and recent-search flags on the request and
        /// calls the backend. The success and error callbacks each dismiss the overlay.
        /// </summary>
        public void LoadRemoteAdvancedSearchResults(BrowserAdvancedSearchData request)
        {
            try
            {
                ProgressHud.Show(ctx, message: Globalization.LocalizedString(Resource.String.Loading));
                UIHelpers.HideSoftKeyboard((AppCompatActivity)ctx);
                // The request is changed in place, so when it is the shared
                // advancedSearchDataRequest these flags stay on it for later calls.
                request.StoreInRecentSearches = true;
                request.PageSize = PAGE_SIZE;
                request.Paginate = paginate;
                var retrievedResults = false;
                // The keyword event is only sent when the request has text, so searches made only
                // with filters skip it.
                if (!string.IsNullOrEmpty(request.SearchText))
                {
                    string eventName = AnalyticsEvent.Keywordsearchapplied.Description();
                    Dictionary<string, object> props = new Dictionary<string, object>
                    {
                        { "From", SearchAppliedType.Description() }
                    };
                    Analytics.Track(eventName, props);
                }
                BLL.GetAdvancedSearchResults(request)
                    .Success(q =>
                    {
                        // Re-reads the tenant from preferences on every response, so the flag and
                        // ids match what is stored rather than what was current when the request
                        // started.
                        CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                        CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? "";
                        selectedTenencyId = CurrentCountryId;
                        SetTenantFlag(CountryISOCode);

                        Dictionary<string, object> props = null;
                        // Tracking details are captured only for the first response after
                        // SetupAdvancedSearchAsync. The result flag is added and the event sent
                        // near the end of this callback.
                        if (searchApiHitforFirstTime)
                        {
                            props = SearchFiltersHelper.GetTrackingDetails(request);
                        }

                        if (q.Results != null && q.Results.Count > 0)
                        {
                            //map model to view model
                            var searchResultssectionviewModel = new List<SectionViewModel>();

                            searchResultssectionviewModel = q.Results.MapToClientSectionViewModels(Globalization.CurrentAppLanguage, ex => DialogHelper.ShowErrorAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(null, null, "LoadRemoteAdvancedSearchResults")));
                            if (searchResultssectionviewModel != null && searchResultssectionviewModel.Count > 0)
                            {
                                // If the only mapped section is the instant_consultation ad, it
                                // counts as no results. The no-results view is shown, the section
                                // goes into the floating banner instead of the list, and
                                // retrievedResults stays false.
                                if (searchResultssectionviewModel.Count == 1 && searchResultssectionviewModel.FirstOrDefault()?.LayoutType == ItemLayoutType.AdWithDoctorResult && searchResultssectionviewModel.FirstOrDefault()?.Slug == "instant_consultation")
                                {
                                    HideNoResultsImage(false);
                                    SetupFloatingInstantConsultationBanner(rootView, true, searchResultssectionviewModel[0]);
                                }
                                else
                                {
                                    retrievedResults = true;
                                    HideNoResultsImage(true);
                                    SetupFloatingInstantConsultationBanner(rootView, false, null);
                                    // Every result set gets a new adapter. The see-all handler is
                                    // removed and then added again, so it is attached only once.
                                    mAdapter = new GenericBrowserAdapter(searchResultssectionviewModel, ctx, "", "", null, 0);
                                    mAdapter.SearchResult = true;
                                    mAdapter.searchType = searchType;
                                    // The adapter receives the text currently in the search box.
                                    mAdapter.SearchString = searchView.Query;
                                    mAdapter.OnSeeAllClicked -= SeeAllClickedAction;
                                    mAdapter.OnSeeAllClicked += SeeAllClickedAction;
                                    searchResultsRecyclerView.SetLayoutManager(new LinearLayoutManager(ctx, LinearLayoutManager.Vertical, false));
                                    searchResultsRecyclerView.SetAdapter(mAdapter);
                                    // The list is rebuilt on this path and on the plain-search
                                    // path with the same vertical layout manager.
                                    searchResultsRecyclerView.EnforceSingleScrollDirection();
                                    string eventName = "Retrieved Browser Advanced Search Results";
                                    Dictionary<string, object> aprops = new Dictionary<string, object>
                                    {
                                        { "Search Tag", request?.SearchTag },
                                        { "Search Text", request?.SearchText },
                                        { "Requested CountryId", request?.RequestedCountryId },
                                        { "Requested OrganizationId", request?.OrganizationId },
                                        { "Results Were found", retrievedResults },
                                    };
                                    Analytics.Track(eventName, aprops);
                                }
                            }
                            else
                            {
                                // The server returned sections, but mapping produced none, so the
                                // no-results view is shown.
                                HideNoResultsImage(false);
                                string eventName = "Retrieved Browser Advanced Search Results";
                                Dictionary<string, object> aprops = new Dictionary<string, object>
                                {
                                    { "Search Tag", request?.SearchTag },
                                    { "Search Text", request?.SearchText },
                                    { "Requested CountryId", request?.RequestedCountryId },
                                    { "Requested OrganizationId", request?.OrganizationId },
                                    { "Results Were found", retrievedResults },
                                };
                                Analytics.Track(eventName, aprops);
                            }
                        }
                        else
                        {
                            // Nothing came back from the server. This branch reports the
                            // 'Retrieved Browser Search Results' event name, unlike the two
                            // advanced branches above.
                            HideNoResultsImage(false);
                            string eventName = "Retrieved Browser Search Results";
                            Dictionary<string, object> aprops = new Dictionary<string, object>
                            {
                                { "Search Tag", request?.SearchTag },
                                { "Search Text", request?.SearchText },
                                { "Requested CountryId", request?.RequestedCountryId },
                                { "Requested OrganizationId", request?.OrganizationId },
                                { "Results Were found", retrievedResults },
                            };
                            Analytics.Track(eventName, aprops);
                        }
                        if (props != null)
                        {
                            // Overwrites or adds the flag in the details captured before the
                            // results were handled, then clears the first-hit marker so this event
                            // is sent only once.
                            props["Results Were found"] = retrievedResults;
                            Analytics.Track(AnalyticsEvent.Searchresultsscreenviewed.Description(), props);
                            searchApiHitforFirstTime = false;
                        }

                        ProgressHud.Dismiss();
                    }).Error(ex =>
                    {
                        // On failure the overlay is dismissed before the alert, and the list keeps
                        // whatever it showed before.
                        ProgressHud.Dismiss();
                        DialogHelper.ShowAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(
                            null, null, "LoadRemoteAdvancedSearchResults"));
                    });
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Keeps SearchString in step with the box. When the text is blank and nothing is filtered,
        /// it shows cached suggestions at once, asks the server for fresh ones, and returns true.
        /// In any other case it returns false and leaves the results on screen. ApplyFilters relies
        /// on this: true means suggestions replaced the search.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            try
            {
                // A chosen sort counts as one filter when no real filter applies. For example,
                // blank text, appliedFiltersCount 0 and SelectedSorting set give 1, so this
                // returns false and ApplyFilters still searches.
                var appliedFilterCount = (SelectedSorting != null && appliedFiltersCount == 0) ? 1 : appliedFiltersCount;
                SearchString = newText;
                if (string.IsNullOrWhiteSpace(newText) && appliedFilterCount == 0)
                {
                    // A carried-over advanced request keeps its results even when the box is
                    // empty.
                    if (!renderSearchFromPreviousScreen || advancedSearchDataRequest == null)
                    {
                        HideNoResultsImage(true);
                        LoadSearchRelatedDataFromCache();
                        UpdateSearchRelatedDataFromServer();
                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            return false;
        }

        /// <summary>
        /// Stores -1 as ReferrerUseCaseId and the query as ReferrerSearchTerm, tracks the click,
        /// and searches across all result types through LoadRemoteData. It returns true even after
        /// an exception, which tells the SearchView the submit was handled here.
        /// </summary>
        public bool OnQueryTextSubmit(string query)
        {
            try
            {
                AppPreferencesHelper.Put("ReferrerUseCaseId", (-1).ToString());
                AppPreferencesHelper.Put("ReferrerSearchTerm", query);
                var searchModel = new SearchDataModel
                {
                    SearchString = query,
                    SearchResultsLimiter = SearchResultsLimiter.SearchAll
                };

                var eventName = "Clicked Search in Browser Search";
                Dictionary<string, object> props = new Dictionary<string, object>
                {
                    {
                        "Search Tag", searchModel?.SearchTag
                    },
                    {
                        "Search Text", searchModel?.SearchString
                    },
                };
                Analytics.Track(eventName, props);
                LoadRemoteData(searchModel);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            return true;
        }

        /// <summary>
        /// Overridable setup for advanced mode. It marks the next response for screen-viewed
        /// tracking and copies the query and result limiters. A null searchModel leaves
        /// SearchString null, and the next line then throws on Request. That exception is caught
        /// and logged, so the limiters are left unchanged.
        /// </summary>
        public async virtual Task SetupAdvancedSearchAsync(AdvancedSearchDataModel searchModel, FilterContainer filterContainer, bool copyFilter)
        {
            try
            {
                searchApiHitforFirstTime = true;

                SearchString = searchModel?.SearchString;

                advancedSearchResultsLimiters = searchModel.Request.SearchResultsLimiter;
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Shows the sort and filter bar and wires its clicks, removing each handler before adding
        /// it so repeated calls do not stack them. It localizes the labels and shows the count
        /// badge only when filters are applied. It also subscribes to the application's tenant
        /// update event, which OnDestroy removes. This must run before ApplyFilters, which writes
        /// to the badge views found here.
        /// </summary>
        protected void SetUpSortFilterActions(View rootView)
        {
            try
            {
                var sortFilterLayout = rootView.FindViewById<ViewGroup>(Resource.Id.sort_filter_layout);
                var filterLayout = rootView.FindViewById<ViewGroup>(Resource.Id.filter_layout);
                var sortLayout = rootView.FindViewById<ViewGroup>(Resource.Id.sort_layout);
                var iconSort = rootView.FindViewById<ImageView>(Resource.Id.icon_sort);
                var iconFilter = rootView.FindViewById<ImageView>(Resource.Id.icon_filter);
                var labelSort = rootView.FindViewById<TextView>(Resource.Id.label_sort);
                var labelFilter = rootView.FindViewById<TextView>(Resource.Id.label_filter);
                filterCountLayout = rootView.FindViewById<ViewGroup>(Resource.Id.filter_count_layout);
                filterCountTxt = rootView.FindViewById<TextView>(Resource.Id.filter_count_txt);
                sortFilterLayout.Visibility = ViewStates.Visible;
                filterLayout.Click -= FilterLayout_Click;
                filterLayout.Click += FilterLayout_Click;
                sortLayout.Click -= SortLayout_Click;
                sortLayout.Click += SortLayout_Click;
                FontHelper.SetCustomFont(labelSort, "Medium", "", false);
                FontHelper.SetCustomFont(labelFilter, "Medium", "", false);
                labelSort.Text = Globalization.LocalizedString("CategorySorting");
                labelFilter.Text = Globalization.LocalizedString("SearchFilters");
                filterCountLayout.Visibility = appliedFiltersCount > 0 ? ViewStates.Visible : ViewStates.Gone;
                filterCountTxt.Text = appliedFiltersCount.ToString();
                MainApplicationBase.App.OnTenantUpdated -= App_OnTenantUpdated;
                MainApplicationBase.App.OnTenantUpdated += App_OnTenantUpdated;
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// On a tenant change, it first updates the pricing units inside appliedFilters, then
        /// repeats the search with searchModel through LoadRemoteData. That call does nothing when
        /// there is no text, no filter and no carried-over request.
        /// </summary>
        private void App_OnTenantUpdated()
        {
            if (appliedFilters != null)
            {
                SearchFiltersHelper.UpdatePricingUnitForFilter(appliedFilters);
            }
            LoadRemoteData(searchModel);
        }

        /// <summary>
        /// Shows or hides the floating card. When shown, the list gets bottom padding equal to the
        /// card's height, added inside Post because Height is 0 until the view has been laid out.
        /// Clipping to padding is turned off so items can scroll above the card. When hidden, the
        /// padding is cleared. A null section keeps the card's previous data.
        /// </summary>
        protected void SetupFloatingInstantConsultationBanner(View rootView, bool isVisible, SectionViewModel sectionViewModel)
        {
            FloatingInstantConsultationCard floatingBanner;
            try
            {

                if (rootView != null)
                {
                    floatingBanner = rootView.FindViewById<FloatingInstantConsultationCard>(Resource.Id.search_floating_instant_banner);
                    if (sectionViewModel != null)
                    {
                        floatingBanner.SetData(sectionViewModel);
                    }
                    floatingBanner.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;

                    if (isVisible)
                    {
                        floatingBanner.Post(() =>
                        {

                            searchResultsRecyclerView.SetClipToPadding(false);
                            searchResultsRecyclerView.SetPadding(0, 0, 0, floatingBanner.Height);
                        });
                    }
                    else
                    {
                        searchResultsRecyclerView.SetPadding(0, 0, 0, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Flattens the search card by removing its elevation, radius and margins, tints its
        /// container, and gives the SearchView a rounded background with 20 px side margins. Each
        /// new LayoutParams is copied from the current one so width and height are kept.
        /// </summary>
        protected void SetUpSearchUI(View rootView)
        {
            try
            {
                var searchCardView = rootView.FindViewById<CardView>(Resource.Id.search_card_view);
                searchCardView.Elevation = 0;
                searchCardView.Radius = 0;
                var lp = new LinearLayout.LayoutParams(searchCardView.LayoutParameters);
                lp.SetMargins(0, 0, 0, 0);
                searchCardView.LayoutParameters = lp;
                rootView.FindViewById<ViewGroup>(Resource.Id.search_view_layout).SetBackgroundResource(Resource.Color.theme_light_color);
                searchView.SetBackgroundResource(Resource.Drawable.rounded_search_view);
                var searchLp = new LinearLayout.LayoutParams(searchView.LayoutParameters);
                searchLp.LeftMargin = 20;
                searchLp.RightMargin = 20;
                searchView.LayoutParameters = searchLp;
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Subscribed to the advanced results adapter's see-all event. The base version only
        /// records the query the adapter passes back.
        /// </summary>
        protected virtual void SeeAllClickedAction(SectionViewModel sectionViewModel, string searchString)
        {
            SearchString = searchString;
        }

        /// <summary>
        /// Callback for the 'searchResults' broadcast. It sets the source to latest searches before
        /// LoadRemoteData, so the keyword event reports that source.
        /// </summary>
        private void TagsTapped(SearchDataModel dataModel)
        {
            SearchAppliedType = KeyboardSearchApplied.FromLatestSearches;
            LoadRemoteData(dataModel);
        }

        /// <summary>
        /// Finds the views the rest of the class uses, so it has to be the first step in
        /// OnCreateView.
        /// </summary>
        private void InitializeUIElements(View rootView)
        {

            try
            {
                searchResultsRecyclerView = rootView.FindViewById<RecyclerView>(Resource.Id.searchResultsRecyclerView);
                llNoResultsContainer = rootView.FindViewById<LinearLayout>(Resource.Id.llNoResultsContainer);
                noResultsImageView = rootView.FindViewById<ImageView>(Resource.Id.noResultsImageView);
                noResultsTextView = rootView.FindViewById<TextView>(Resource.Id.noResultsTextView);
                searchView = rootView.FindViewById<SearchView>(Resource.Id.searchView);
                FontHelper.SetCustomFont(noResultsTextView, "Button", "", false);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// The no-results container starts hidden. After that, HideNoResultsImage switches it and
        /// the list in opposite directions.
        /// </summary>
        private void PrepareNoResultsMsg()
        {
            try
            {
                var noResultsText = Globalization.LocalizedString("NoResultsFound");

                noResultsTextView.Text = noResultsText;
                llNoResultsContainer.Visibility = ViewStates.Gone;
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Decodes the constructor's JSON once. If decoding throws or yields null, the exception is
        /// logged and SearchString keeps its previous value.
        /// </summary>
        private void LoadAlreadySearchedModel()
        {

            try
            {
                if (encodedsearchDataModel != null)
                {
                    searchModel = JsonSerializer.DeserializeFromString<SearchDataModel>(encodedsearchDataModel);
                    SearchString = searchModel.SearchString;
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Reuses one bottom sheet. The preselected row is the index of the request's OrderBy
        /// within the SortingOption values in Enum.GetValues order, or 0 when the request has no
        /// sort. For example, an OrderBy equal to the third listed value selects row 2.
        /// </summary>
        private void SortLayout_Click(object sender, EventArgs e)
        {
            try
            {
                if (sortingBottomSheetDialogFragment == null)
                {
                    sortingBottomSheetDialogFragment = new SortingBottomSheetFragment();
                }
                List<SortingOption> sortList = Enum.GetValues(typeof(SortingOption)).Cast<SortingOption>().ToList();
                if (advancedSearchDataRequest != null && advancedSearchDataRequest.DoctorAdvancedSearch != null && advancedSearchDataRequest.DoctorAdvancedSearch.OrderBy != null)
                {
                    sortingBottomSheetDialogFragment.SelectedSortItemPosition = sortList.IndexOf(advancedSearchDataRequest.DoctorAdvancedSearch.OrderBy.Value);
                }
                else
                {
                    sortingBottomSheetDialogFragment.SelectedSortItemPosition = 0;
                }
                sortingBottomSheetDialogFragment.OnApplySort -= SortResults;
                sortingBottomSheetDialogFragment.OnApplySort += SortResults;
                // SortResults is re-attached before each Show, with the -=/+= pair keeping it
                // attached only once.
                sortingBottomSheetDialogFragment.Show(FragmentManager, "bottom_sheet_tag");
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Creates appliedFilters and the sheet on first use. On every open it builds a new
        /// FiltersFragment over the same appliedFilters and re-attaches the apply and visibility
        /// handlers, so choices made in the sheet act on the shared container.
        /// </summary>
        private void FilterLayout_Click(object sender, EventArgs e)
        {
            try
            {
                if (appliedFilters == null)
                {
                    appliedFilters = SearchFiltersHelper.GetFilters();
                }
                if (slidingSheetDialogFragment == null)
                {
                    slidingSheetDialogFragment = new SlidingSheetFragment();
                    slidingSheetDialogFragment.OnDismissEvent += SlidingSheetDialogFragment_OnDismiss;
                }
                filterFragment = new FiltersFragment(appliedFilters, false, slidingSheetDialogFragment, null);
                slidingSheetDialogFragment.SetMainFragment(filterFragment);
                filterFragment.OnApplyFilter -= ApplyFilters;
                filterFragment.OnApplyFilter += ApplyFilters;
                filterFragment.ShouldShowFilter -= ShouldShowFilter;
                filterFragment.ShouldShowFilter += ShouldShowFilter;
                slidingSheetDialogFragment.Show(FragmentManager, "filters_sheet");
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// When the filter sheet closes with its ResetFilter flag set, the current appliedFilters
        /// are applied again and the results reload.
        /// </summary>
        private void SlidingSheetDialogFragment_OnDismiss(Fragment mainFragment)
        {
            if (mainFragment is FiltersFragment && (mainFragment as FiltersFragment).ResetFilter)
            {
                ApplyFilters(appliedFilters);
            }
        }

        /// <summary>
        /// Keeps the SearchView expanded and lets it fill its row. It clears the plate background,
        /// sets the app font, size and localized hint, and makes this fragment both the query
        /// listener and the editor-action listener of the inner text field.
        /// </summary>
        private void SetupSearchView()
        {

            try
            {
                searchView.SetIconifiedByDefault(false);
                // Int32.MaxValue removes the default maximum width, so the view can take the full
                // row.
                searchView.MaxWidth = Int32.MaxValue;
                searchView.FindViewById(Resource.Id.search_plate).SetBackgroundColor(Android.Graphics.Color.Transparent);
                var searchText = (TextView)searchView.FindViewById(Resource.Id.search_src_text);
                var txtFace = Android.Graphics.Typeface.CreateFromAsset(ctx.Assets, FontHelper.MainFontName);
                searchText.Typeface = txtFace;
                var actvSearchView = (AutoCompleteTextView)searchView.FindViewById(Resource.Id.search_src_text);
                actvSearchView.TextSize = 16f;
                actvSearchView.Hint = Globalization.LocalizedString("SearchHint");
                searchView.SetOnQueryTextListener(this);
                searchText.SetOnEditorActionListener(this);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Fetches the country list and builds localized names (Arabic, Turkish, otherwise English)
        /// in the same order. The current country is the stored id, or the server's default when
        /// the stored id is 0. For example, stored 0 and default 5 give CurrentCountryId 5, and '5'
        /// is written back. An empty stored ISO code is taken from the matched country, and both
        /// values are saved to preferences.
        /// </summary>
        private void LoadTenants()
        {

            try
            {

                BLL.GetDoctorBrowserCountries()
                    .Success(s =>
                    {

                        countriesModel = s.Result;
                        countriesViewModel = countriesModel.ConvertAll(q => Globalization.isArabic ? q.CountryName_ar : Globalization.isTurkish ? q.CountryName_tr : q.CountryName_en);
                        DefaultCountryId = s.DefaultTenantCountryID;
                        CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? string.Empty;
                        CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                        if (CurrentCountryId == 0)
                        {
                            CurrentCountryId = DefaultCountryId;
                        }

                        selectedOrDefaultCountry = countriesModel.FirstOrDefault(q => q.DoctorBrowserCountryId == CurrentCountryId);
                        if (CountryISOCode.IsNullOrEmpty())
                        {
                            CountryISOCode = selectedOrDefaultCountry.CountryISOCode;
                        }

                        SetTenantFlag(CountryISOCode);
                        if (selectedOrDefaultCountry != null)
                        {
                            // The ?. covers a response that arrives before the menu is created.
                            // OnCreateOptionsMenu applies the same rule once the menu exists.
                            insuranceFilterItem?.SetVisible(searchType != SearchType.AdvancedSearch && selectedOrDefaultCountry.ShouldShowInsuranceFilter);
                        }
                        AppPreferencesHelper.Put("TenantCountryISOCode", CountryISOCode);
                        AppPreferencesHelper.Put("CurrentTenantCountryId", CurrentCountryId.ToString());
                    })
                    .Error(ex =>
                    {

                        DialogHelper.ShowAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(null, null, "LoadTenants"));
                    });
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Fetches the insurance providers, builds their localized names in list order, and
        /// refreshes the menu icon for the stored provider. Picking a tenant calls it again.
        /// </summary>
        private void LoadInsuranceProvider()
        {
            try
            {
                BLL.GetInsuranceProvider()
                    .Success(s =>
                    {
                        inspModels = s.Results;
                        inspViewModel = inspModels.ConvertAll(q => Globalization.isArabic ? q.Name_ar : Globalization.isTurkish ? q.Name_tr : q.Name_en);
                        SetInsuranceProvider();
                    })
                    .Error(ex =>
                    {
                        DialogHelper.ShowAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(null, null, "LoadInsuranceProvider"));
                    });
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Builds a new 75×75 px image view as the menu item's action view for the stored provider
        /// id. Positive ids load the provider thumbnail on a white rounded background. Other ids
        /// get no background, and 0, -1 and -2 show the unselected, none-selected and all-selected
        /// drawables. Because the action view stands in for the icon, its own click handler opens
        /// the insurance dialog. An id missing from the list changes nothing.
        /// </summary>
        private void SetInsuranceProvider()
        {
            try
            {
                var selectedInspId = AppPreferencesHelper.GetLong("InsuranceProviderId");
                if (inspModels != null)
                {
                    InsuranceProviderDto selectedInsp = inspModels.Find(insp => insp.Id == selectedInspId);
                    if (selectedInsp != null)
                    {
                        var imageView = new ImageView(ctx);
                        imageView.LayoutParameters = new ViewGroup.LayoutParams(75, 75);
                        insuranceFilterItem?.SetActionView(imageView);
                        if (selectedInsp.Id > 0)
                        {
                            ImageHelpers.LoadImage(selectedInsp.LogoThumbnail, Resource.Drawable.emptyPlaceholder, imageView);
                            var shape = new GradientDrawable();
                            shape.SetColor(Android.Graphics.Color.White);
                            shape.SetStroke(2, Android.Graphics.Color.White);
                            shape.SetCornerRadius(3f);
                            // View.Background can only be set from API level 16 on, so older
                            // versions use SetBackgroundDrawable.
                            if ((int)Build.VERSION.SdkInt < 16)
                                imageView.SetBackgroundDrawable(shape);
                            else
                                imageView.Background = shape;
                        }
                        else
                        {
                            imageView.SetBackgroundResource(0);
                        }

                        switch (selectedInsp.Id)
                        {
                            case 0:
                                imageView.SetImageDrawable(ContextCompat.GetDrawable(ctx, Resource.Drawable.insurance_unselected));
                                break;
                            case -1:
                                imageView.SetImageDrawable(ContextCompat.GetDrawable(ctx, Resource.Drawable.insurance_none_selected));
                                break;
                            case -2:
                                imageView.SetImageDrawable(ContextCompat.GetDrawable(ctx, Resource.Drawable.insurance_all_selected));
                                break;
                        }
                        imageView.Click += (sender, args) =>
                        {
                            OnInsuranceFilterItemClicked();
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// With no query and no advanced request, it shows cached suggestions and then refreshes
        /// them from the server. Otherwise it runs the remote search and makes the SearchView
        /// non-focusable. The int focusability setter exists only from API level 26, so older
        /// versions use the boolean property.
        /// </summary>
        private void LoadSearchData()
        {

            try
            {
                if (string.IsNullOrEmpty(SearchString) && advancedSearchDataRequest == null)
                {
                    LoadSearchRelatedDataFromCache();
                    UpdateSearchRelatedDataFromServer();
                }
                else
                {
                    LoadRemoteData(searchModel);
                    if ((int)Build.VERSION.SdkInt >= 26)
                    {
                        searchView.SetFocusable(ViewFocusability.NotFocusable);
                    }
                    else
                    {
                        searchView.Focusable = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Opens a country picker over countriesViewModel, preselecting the stored tenant's index.
        /// FindIndex gives -1 when that tenant is absent. On a pick, the country is saved to
        /// preferences, the flag and insurance providers are refreshed, and the current search runs
        /// again. Advanced mode reuses or builds advancedSearchDataRequest, while plain mode builds
        /// a fresh all-results model from SearchString and the last tag.
        /// </summary>
        private void OnTenantFilterItemClicked()
        {
            try
            {
                var fm = FragmentManager;
                var selectedTenantId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                var dialogFragment = new TenancySelectionDialogFragment(countriesViewModel, tenencyIndex =>
                {
                    try
                    {
                        // The dialog returns a position in countriesViewModel, which lines up with
                        // countriesModel because both lists were built together in LoadTenants.
                        var selectedTenency = countriesModel[tenencyIndex];
                        var tenencyId = selectedTenency.DoctorBrowserCountryId;
                        selectedTenencyId = tenencyId;
                        string eventName = "Changed Browser Search Tenant";
                        Dictionary<string, object> props = new Dictionary<string, object>
                        {
                            { "Tenant Country", selectedTenency.CountryName_ar },
                            { "Tenant Id", selectedTenency.DoctorBrowserCountryId },
                            { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId") },
                            { "SelectedTenantCountryId", selectedTenencyId },
                        };
                        Analytics.Track(eventName, props);
                        // Preferences are written before the search starts, so the search response
                        // re-reads the new tenant when it refreshes the flag and ids.
                        AppPreferencesHelper.Put("CurrentTenantCountryId", selectedTenencyId.ToString());
                        AppPreferencesHelper.Put("TenantCountryISOCode", selectedTenency.CountryISOCode.ToString());
                        CurrentCountryId = selectedTenencyId;
                        CountryISOCode = selectedTenency.CountryISOCode;
                        SetTenantFlag(CountryISOCode);
                        LoadInsuranceProvider();
                        if (searchType == SearchType.AdvancedSearch)
                        {
                            if (advancedSearchDataRequest == null)
                            {
                                advancedSearchDataRequest = new BrowserAdvancedSearchData
                                {
                                    SearchText = SearchString,
                                    SearchTag = searchModel?.SearchTag,
                                    SearchResultsLimiter = advancedSearchResultsLimiters
                                };
                            }
                            else
                            {
                                advancedSearchDataRequest.SearchText = SearchString;
                                if (string.IsNullOrEmpty(advancedSearchDataRequest.SearchTag))
                                {
                                    advancedSearchDataRequest.SearchTag = searchModel?.SearchTag;
                                }
                            }
                            LoadRemoteAdvancedSearchResults(advancedSearchDataRequest);
                        }
                        else
                        {
                            var _searchModel = new SearchDataModel
                            {
                                SearchString = SearchString,
                                SearchTag = searchModel?.SearchTag,
                                SearchResultsLimiter = SearchResultsLimiter.SearchAll
                            };
                            LoadSearchResults(_searchModel);
                        }
                    }
                    catch (Exception ex)
                    {
                        DialogHelper.ShowAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(null, null, "OnTenantFilterItemClicked"));
                    }

                }, countriesModel != null ? countriesModel.FindIndex(tent => tent.DoctorBrowserCountryId == selectedTenantId) : 0);

                dialogFragment.Show(fm, "FILTER_TENANCY_DIALOG");
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Opens a picker over inspModels, preselecting the stored provider, where -1 means it is
        /// not in the list. On a pick, the provider id is saved, the icon refreshed and the search
        /// re-run the same way as for a tenant change. The pick is then tracked and a
        /// 'LoadRemoteData' local broadcast is sent.
        /// </summary>
        private void OnInsuranceFilterItemClicked()
        {
            try
            {
                var fm = FragmentManager;
                var selectedInspId = AppPreferencesHelper.GetLong("InsuranceProviderId");
                var dialogFragment = new InsuranceSelectionDialogFragment(inspModels, inspIndex =>
                {
                    try
                    {
                        var inspId = inspModels[inspIndex].Id;
                        // Saved before SetInsuranceProvider, which reads the provider id back from
                        // preferences to choose the icon.
                        AppPreferencesHelper.PutLong("InsuranceProviderId", inspId);
                        SetInsuranceProvider();
                        if (searchType == SearchType.AdvancedSearch)
                        {
                            if (advancedSearchDataRequest == null)
                            {
                                advancedSearchDataRequest = new BrowserAdvancedSearchData
                                {
                                    SearchText = SearchString,
                                    SearchTag = searchModel?.SearchTag,
                                    SearchResultsLimiter = advancedSearchResultsLimiters
                                };
                            }
                            else
                            {
                                advancedSearchDataRequest.SearchText = SearchString;
                                if (string.IsNullOrEmpty(advancedSearchDataRequest.SearchTag))
                                {
                                    advancedSearchDataRequest.SearchTag = searchModel?.SearchTag;
                                }
                            }
                            LoadRemoteAdvancedSearchResults(advancedSearchDataRequest);
                        }
                        else
                        {
                            var _searchModel = new SearchDataModel
                            {
                                SearchString = SearchString,
                                SearchTag = searchModel?.SearchTag,
                                SearchResultsLimiter = SearchResultsLimiter.SearchAll
                            };
                            LoadSearchResults(_searchModel);
                        }
                        inspModels.Find(insp => insp.Id == inspId);
                        string eventName = "Selected Browser Search Insurance Provider";
                        Dictionary<string, object> props = new Dictionary<string, object>
                        {
                            { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId") },
                            { "SelectedTenantCountryId", AppPreferencesHelper.GetInt("CurrentTenantCountryId") },
                        };
                        Analytics.Track(eventName, props);
                        // SendBroadcastSync runs the receivers for this action before returning.
                        LocalBroadcastManager.GetInstance(ctx).SendBroadcastSync(new Intent("LoadRemoteData"));
                    }
                    catch (Exception ex)
                    {
                        DialogHelper.ShowAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(null, null, "OnInsuranceFilterItemClicked"));
                    }
                }, inspModels != null ? inspModels.FindIndex(insp => insp.Id == selectedInspId) : 0);
                dialogFragment.Show(fm, "FILTER_INSP_DIALOG");
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Plain-mode search. It builds a request from the model with recent-search storage on, and
        /// remembers the model as searchModel for later tenant and insurance changes. On success it
        /// refreshes the tenant values, lets the response decide whether the insurance item is
        /// visible, and shows either the results or the no-results view. Unlike the advanced path,
        /// it sets no paging and has no instant-consultation case.
        /// </summary>
        private void LoadSearchResults(SearchDataModel model)
        {
            try
            {
                ProgressHud.Show(ctx, message: Globalization.LocalizedString(Resource.String.Loading));
                UIHelpers.HideSoftKeyboard((AppCompatActivity)ctx);
                var request = new BrowserSearchData
                {
                    SearchText = model.SearchString,
                    SearchTag = model.SearchTag,
                    SearchResultsLimiter = model.SearchResultsLimiter,
                    StoreInRecentSearches = true
                };
                // Stored before the request is sent, so later tenant and insurance changes reuse
                // this model even if the request fails.
                searchModel = model;
                var retrievedResults = false;
                BLL.GetSearchResults(request)
                    .Success(q =>
                    {
                        CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                        CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? string.Empty;
                        selectedTenencyId = CurrentCountryId;

                        SetTenantFlag(CountryISOCode);
                        if (insuranceFilterItem != null)
                        {
                            // Here the response decides the insurance item's visibility, rather
                            // than the country rule used in LoadTenants and OnCreateOptionsMenu.
                            insuranceFilterItem.SetVisible(q.ShouldShowInsuranceFilter);
                        }

                        if (q.Results != null && q.Results.Count > 0)
                        {
                            //map model to view model
                            var searchResultssectionviewModel = new List<SectionViewModel>();

                            searchResultssectionviewModel = q.Results.MapToClientSectionViewModels(Globalization.CurrentAppLanguage, ex => DialogHelper.ShowErrorAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(null, null, "LoadSearchResults")));
                            if (searchResultssectionviewModel != null && searchResultssectionviewModel.Count > 0)
                            {
                                retrievedResults = true;
                                HideNoResultsImage(true);

                                mAdapter = new GenericBrowserAdapter(searchResultssectionviewModel, ctx, "", "", null, 0);
                                mAdapter.searchType = searchType;
                                searchResultsRecyclerView.SetLayoutManager(new LinearLayoutManager(ctx, LinearLayoutManager.Vertical, false));
                                searchResultsRecyclerView.SetAdapter(mAdapter);
                                searchResultsRecyclerView.EnforceSingleScrollDirection();
                                string eventName = "Retrieved Browser Search Results";
                                Dictionary<string, object> props = new Dictionary<string, object>
                                {
                                    { "Search Tag", request?.SearchTag },
                                    { "Search Text", request?.SearchText },
                                    { "Requested CountryId", request?.RequestedCountryId },
                                    { "Requested OrganizationId", request?.OrganizationId },
                                    { "Results Were found", retrievedResults },
                                };
                                Analytics.Track(eventName, props);
                            }
                            else
                            {
                                HideNoResultsImage(false);
                                string eventName = "Retrieved Browser Search Results";
                                Dictionary<string, object> props = new Dictionary<string, object>
                                {
                                    { "Search Tag", request?.SearchTag },
                                    { "Search Text", request?.SearchText },
                                    { "Requested CountryId", request?.RequestedCountryId },
                                    { "Requested OrganizationId", request?.OrganizationId },
                                    { "Results Were found", retrievedResults },
                                };
                                Analytics.Track(eventName, props);
                            }
                        }
                        else
                        {
                            HideNoResultsImage(false);
                            string eventName = "Retrieved Browser Search Results";
                            Dictionary<string, object> props = new Dictionary<string, object>
                            {
                                { "Search Tag", request?.SearchTag },
                                { "Search Text", request?.SearchText },
                                { "Requested CountryId", request?.RequestedCountryId },
                                { "Requested OrganizationId", request?.OrganizationId },
                                { "Results Were found", retrievedResults },
                            };
                            Analytics.Track(eventName, props);
                        }
                        ProgressHud.Dismiss();
                    })
                    .Error(ex =>
                    {
                        ProgressHud.Dismiss();
                        DialogHelper.ShowAlert(ctx, $"{Globalization.LocalizedString("Error")}", ex.HandleExceptionAndGetErrorMsg(
                            null, null, "LoadSearchResults"));
                    });
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Serializes the search suggestions as JSON into the 'SearchRelatedDataCache' preference,
        /// which LoadSearchRelatedDataFromCache reads back on later visits.
        /// </summary>
        private void StoreSearchRelatedDataInCache(List<SearchDto> searchRelatedData)
        {
            string serializedData = string.Empty;

            try
            {
                serializedData = JsonSerializer.SerializeToString(searchRelatedData);
                AppPreferencesHelper.Put("SearchRelatedDataCache", serializedData);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Shows suggestions from preferences without waiting for the network. In advanced mode it
        /// first rebuilds tagSection from the cached browser sections. The suggestions adapter is
        /// installed only when the cached search list is non-empty, and the floating banner is
        /// hidden in every case.
        /// </summary>
        private void LoadSearchRelatedDataFromCache()
        {

            try
            {
                if (searchType == SearchType.AdvancedSearch)
                {
                    var searchBrowserRelatedData = AppPreferencesHelper.Get("SearchBrowserRelatedDataCache");
                    if (!string.IsNullOrEmpty(searchBrowserRelatedData))
                    {
                        var browserSections = JsonSerializer.DeserializeFromString<List<BrowserSectionDto>>(searchBrowserRelatedData);
                        tagSection = browserSections.MapToClientSectionViewModels(Globalization.CurrentAppLanguage, ex => DialogHelper.ShowErrorAlert(ctx, Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "LoadSearchRelatedDataFromCache")));
                    }
                }

                var searchRelatedData = AppPreferencesHelper.Get("SearchRelatedDataCache");
                if (!string.IsNullOrEmpty(searchRelatedData))
                {
                    var searchRelatedDataModel = JsonSerializer.DeserializeFromString<List<SearchDto>>(searchRelatedData);
                    if (searchRelatedDataModel != null && searchRelatedDataModel.Count > 0)
                    {
                        UpdateSearchInterface(searchRelatedDataModel, tagSection);
                    }
                }
                SetupFloatingInstantConsultationBanner(rootView, false, null);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Serializes the browser sections as JSON into the 'SearchBrowserRelatedDataCache'
        /// preference for the next advanced-mode cache load.
        /// </summary>
        private void StoreSearchBrowserRelatedDataInCache(List<BrowserSectionDto> browserSections)
        {
            try
            {
                var serializedData = JsonSerializer.SerializeToString(browserSections);
                AppPreferencesHelper.Put("SearchBrowserRelatedDataCache", serializedData);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Refreshes both caches from the server. Sections are saved to preferences, read back
        /// straight away and mapped into tagSection. The list adapter is replaced only when there
        /// is none yet or suggestions are still showing, so a results list shown in the meantime is
        /// not overwritten.
        /// </summary>
        private void UpdateSearchRelatedDataFromServer()
        {

            try
            {
                BLL.GetUserSearchRelatedData()
                    .Success(q =>
                    {
                        try
                        {
                            if (q.Results != null && q.Results.Count > 0)
                            {
                                // Empty or missing results leave the previous cache in place.
                                StoreSearchRelatedDataInCache(q.Results);
                            }
                            if (q.Sections != null && q.Sections.Count > 0)
                            {
                                StoreSearchBrowserRelatedDataInCache(q.Sections);
                                var browserSections = JsonSerializer.DeserializeFromString<List<BrowserSectionDto>>(AppPreferencesHelper.Get("SearchBrowserRelatedDataCache"));
                                tagSection = browserSections.MapToClientSectionViewModels(Globalization.CurrentAppLanguage, ex => DialogHelper.ShowErrorAlert(ctx, Logger.HandleExceptionAndGetErrorMsg(ex, null, null, "UpdateSearchRelatedDataFromServer")));
                            }

                            // The adapter type tells this method whether the list currently shows
                            // suggestions or search results.
                            var adapter = searchResultsRecyclerView.GetAdapter();
                            if (adapter == null || adapter is SearchViewInterfaceAdapter)
                            {
                                UpdateSearchInterface(q.Results, tagSection);
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.LogException();
                        }
                    })
                    .Error(ex =>
                    {
                        ex.LogException();
                    });
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Installs a new suggestions adapter over the given searches and tag sections.
        /// UpdateSearchRelatedDataFromServer checks for this adapter type to know that suggestions
        /// are on screen.
        /// </summary>
        private void UpdateSearchInterface(List<SearchDto> newData, List<SectionViewModel> tagSection = null)
        {
            try
            {
                var adapter = new SearchViewInterfaceAdapter(newData, ctx, tagSection);
                adapter.searchType = searchType;
                searchResultsRecyclerView.SetAdapter(adapter);
                searchResultsRecyclerView.SetLayoutManager(new LinearLayoutManager(ctx, LinearLayoutManager.Vertical, false));
                adapter.NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Passing true shows the list and hides the no-results container, and passing false does
        /// the opposite. The two views are always switched together.
        /// </summary>
        private void HideNoResultsImage(bool hide)
        {

            try
            {
                llNoResultsContainer.Visibility = hide ? ViewStates.Gone : ViewStates.Visible;
                searchResultsRecyclerView.Visibility = hide ? ViewStates.Visible : ViewStates.Gone;
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Looks up a drawable named 'flag_' plus the lowercased ISO code, so "TR" becomes flag_tr.
        /// It does nothing before the menu exists. Any failure, including a null code, shows the
        /// globe icon instead.
        /// </summary>
        private void SetTenantFlag(string countryISOCode)
        {
            if (tenantFlagItem != null)
            {
                try
                {
                    tenantFlagItem.SetIcon(ContextCompat.GetDrawable(ctx, Resources.GetIdentifier("flag_" + (countryISOCode.ToLower()), "drawable", ctx.PackageName)));
                }
                catch (Exception ex)
                {
                    ex.LogException();
                    tenantFlagItem.SetIcon(ContextCompat.GetDrawable(ctx, Resource.Drawable.ic_globe_white_48dp));
                }
            }
        }

        /// <summary>
        /// Common path for filter, sort and reset changes. It stores the container, closes the
        /// sheet, and rebuilds advancedSearchDataRequest and appliedFiltersCount through
        /// GetRequestModel. It keeps the earlier tag, writes the chosen sort into the doctor
        /// criteria and updates the badge. It then either shows suggestions through
        /// OnQueryTextChange, or tracks the filter event and runs the advanced search.
        /// </summary>
        private void ApplyFilters(FilterContainer filterContainer)
        {
            try
            {
                appliedFilters = filterContainer;
                slidingSheetDialogFragment?.Dialog?.Dismiss();
                advancedSearchDataRequest = SearchFiltersHelper.GetRequestModel(SearchString, appliedFilters, searchDataModel, advancedSearchDataRequest, out appliedFiltersCount);
                if (string.IsNullOrEmpty(advancedSearchDataRequest.SearchTag))
                {
                    advancedSearchDataRequest.SearchTag = searchModel?.SearchTag;
                }
                if (SelectedSorting != null)
                {
                    // The sort is written after GetRequestModel, so it survives the rebuild. The
                    // doctor criteria are created just to carry OrderBy when the filters produced
                    // none.
                    if (advancedSearchDataRequest.DoctorAdvancedSearch != null)
                    {
                        advancedSearchDataRequest.DoctorAdvancedSearch.OrderBy = SelectedSorting;
                    }
                    else
                    {
                        advancedSearchDataRequest.DoctorAdvancedSearch = new DoctorAdvancedSearchCriteria
                        {
                            OrderBy = SelectedSorting
                        };
                    }
                }

                filterCountLayout.Visibility = appliedFiltersCount > 0 ? ViewStates.Visible : ViewStates.Gone;
                filterCountTxt.Text = appliedFiltersCount.ToString();

                // This call also sets SearchString to the request's text. It returns true only
                // when that text is blank and nothing is filtered or sorted, and in that case
                // suggestions are shown instead of a search.
                if (!OnQueryTextChange(advancedSearchDataRequest.SearchText))
                {
                    var printDetails = SearchFiltersHelper.GetTrackingDetails(advancedSearchDataRequest);
                    Analytics.Track(AnalyticsEvent.Filtrationbuttonclicked.Description(), printDetails);
                    LoadRemoteAdvancedSearchResults(advancedSearchDataRequest);
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        /// <summary>
        /// Decides whether a filter row appears in the sheet. When the advanced model does not pin
        /// exactly one result limiter (for example null, zero or two entries), the category
        /// sub-filters currently selected in the sheet decide, parsed as
        /// AdvancedSearchResultsLimiter names. With exactly one limiter, searchDataModel decides.
        /// It returns true when there are no category sub-filters, no filter container, or on any
        /// exception.
        /// </summary>
        private bool ShouldShowFilter(FilterContainer filterContainer, IFilterModel filterModel)
        {
            try
            {
                if (searchDataModel == null || searchDataModel.Request == null || searchDataModel.Request.SearchResultsLimiter == null
                    || (searchDataModel.Request.SearchResultsLimiter != null && (searchDataModel.Request.SearchResultsLimiter.Length > 1 || searchDataModel.Request.SearchResultsLimiter.Length == 0)))
                {
                    if (filterContainer != null && filterContainer.Filters != null)
                    {
                        var filterModelTemp = filterContainer.Filters.FirstOrDefault(f => f.Key == SearchFilterOption.CategoryInfo.ToString()) as CategoryFilterModel;
                        if (filterModelTemp.SubFilter.Filters != null)
                        {

                            // Enum.Parse throws if a selected key is not an
                            // AdvancedSearchResultsLimiter name. The catch below then leaves the
                            // filter visible.
                            return SearchFiltersHelper.ShouldShowFilter(filterModelTemp.SubFilter.Filters
                                .Where(f => (f as SelectionFilterModel).IsSelected)
                                .Select(f => f.Key).ToArray()
                                .Select(a => (AdvancedSearchResultsLimiter)Enum.Parse(typeof(AdvancedSearchResultsLimiter), a)).ToArray(), filterModel);
                        }

                        return true;
                    }
                }
                else
                {
                    return SearchFiltersHelper.ShouldShowFilter(searchDataModel, filterModel);
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            return true;
        }

        /// <summary>
        /// Closes the sort sheet and tracks the old and new values, reporting BestMatchingResults
        /// as the old value when none was chosen. It makes sure a filter container exists, stores
        /// the sort, and re-applies the filters so ApplyFilters writes the sort into the request
        /// and searches again.
        /// </summary>
        private void SortResults(SortingOption sortingOption)
        {
            try
            {
                sortingBottomSheetDialogFragment?.Dismiss();
                Analytics.Track(AnalyticsEvent.SortingDismissed.Description(), null);
                if (appliedFilters == null)
                {
                    appliedFilters = SearchFiltersHelper.GetFilters();
                }
                string eventName = AnalyticsEvent.SortingValueChanged.Description();
                Dictionary<string, object> props = new Dictionary<string, object>
                {
                    { "New sorting ID", sortingOption.ToString() },
                    { "Old sorting ID", SelectedSorting.HasValue ? SelectedSorting.ToString() : SortingOption.BestMatchingResults.ToString() }
                };
                Analytics.Track(eventName, props);
                SelectedSorting = sortingOption;
                ApplyFilters(appliedFilters);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }
        #endregion

        #region Interface Methods override

        /// <summary>
        /// Every editor action on the search text is treated as a submit of the box's current
        /// query, whatever the actionId or key event. Returning true consumes the action.
        /// </summary>
        public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
        {
            OnQueryTextSubmit(searchView.Query);
            return true;
        }

        /// <summary>
        /// Hides the keyboard on any touch of the root view or the list. It returns false so the
        /// touch is not consumed and scrolling and clicks still work.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            UIHelpers.HideSoftKeyboard((AppCompatActivity)ctx);
            return false;
        }

        #endregion
    }
}
