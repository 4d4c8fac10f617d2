/*
 * Extends the shared search results fragment. On creation it wires the sort and filter actions and
 * the search UI, and it logs an analytics view when hosted in HomeTabBarActivity. Tapping "see
 * all" on a section serializes a narrowed search model and the applied filters into a new
 * SearchResultsActivity. SetupAdvancedSearchAsync loads incoming search state, resolves the filter
 * container, lets the base class run, and refreshes the filter options behind a progress overlay.
 * It then builds the request for the next server call.
 */
namespace Zaldazo.UserApp.Droid
{
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    using Android.OS;
    using Android.Views;
    using Android.Content;

    using Zaldazo.Mobile.Foundation;
    using Zaldazo.Mobile.Foundation.CommonModels;
    using Zaldazo.Backend.Service.ServiceModel.Types;

    using Zaldazo.Droid.Core;

    using ServiceStack.Text;

    public class SearchResultFragment : SearchResultsBaseFragment
    {
        /// <summary>
        /// True only while SetupAdvancedSearchAsync runs. The finally block clears it even when
        /// setup fails.
        /// </summary>
        protected bool syncingFilters;
     
        public SearchResultFragment(SearchType searchType, string encodedsearchDataModel = null) : base(searchType, encodedsearchDataModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = base.OnCreateView(inflater, container, savedInstanceState);

            try
            {
                // Setup runs on the view the base class inflated. If it fails, the exception is
                // logged and that view is still returned.
                base.SetUpSortFilterActions(rootView);
                base.SetUpSearchUI(rootView);

                if (this.Activity is HomeTabBarActivity)
                {
                    // The view event is recorded only when the host is HomeTabBarActivity, with
                    // Source set to Search.
                    Analytics.Track(AnalyticsEvent.VIEWED_ADVANCEDSEARCH.Description(), new Dictionary<string, object>() { { "Source", "Search" } });
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
            return rootView;
        }
        protected override void SeeAllClickedAction(SectionViewModel sectionViewModel,string searchString)
        {
            try
            {
                // The base handling runs first, and the new screen is opened after it.
                base.SeeAllClickedAction(sectionViewModel, searchString);

                var searchModel = new AdvancedSearchDataModel()
                {
                    SearchString = searchString,
                    SearchTag = this.searchDataModel?.SearchTag,
                    Title = Globalization.LocalizedString("SearchResults"),
                    Request = SearchFiltersHelper.CopyRequest(advancedSearchDataRequest),
                };

      

                // Below are the limiters to each section which will limit the request based on section
                if (sectionViewModel.Slug == "ftrd_docs")
                {
                    // Each slug narrows the copied request to one result kind, and most also pass
                    // the section Id as the category. For example, slug bunls with Id 7 gives the
                    // Labtest limiter and BundleCategories [7]. An unknown slug leaves the copied
                    // request unchanged.
                    searchModel.Request.SearchResultsLimiter = new AdvancedSearchResultsLimiter[] { AdvancedSearchResultsLimiter.Doctor };
                }
                else if (sectionViewModel.Slug == "wllnss_Pgrms")
                {
                    searchModel.Request.SearchResultsLimiter = new AdvancedSearchResultsLimiter[] { AdvancedSearchResultsLimiter.Wellness };
                    searchModel.Request.WellnessCategories = new int[] { sectionViewModel.Id };
                }
                else if (sectionViewModel.Slug == "bunls")
                {
                    searchModel.Request.SearchResultsLimiter = new AdvancedSearchResultsLimiter[] { AdvancedSearchResultsLimiter.Labtest };
                    searchModel.Request.BundleCategories = new int[] { sectionViewModel.Id };
                }
                else if (sectionViewModel.Slug == "hm_srvcs" || sectionViewModel.Slug == "lab_bunl_city")
                {
                    searchModel.Request.SearchResultsLimiter = new AdvancedSearchResultsLimiter[] { AdvancedSearchResultsLimiter.HomeArea };
                    searchModel.Request.HomeArea = new int[] { sectionViewModel.Id };
                }
                else if (sectionViewModel.Slug == "sb_spcltis")
                {
                    searchModel.Request.SearchResultsLimiter = new AdvancedSearchResultsLimiter[] { AdvancedSearchResultsLimiter.Doctor };
                    // This branch expects the copied request to have DoctorAdvancedSearch. If it
                    // is null, the exception is logged and no screen opens.
                    searchModel.Request.DoctorAdvancedSearch.Specilities = new int[] { sectionViewModel.Id };

                    if (sectionViewModel.SecondaryId != null)
                    {
                        searchModel.Request.DoctorAdvancedSearch.MedicalCategories = new int[] { (int)sectionViewModel.SecondaryId };
                    }
                    else
                    {
                        // With no SecondaryId, the medical categories of the current request are
                        // carried over when there are any.
                        if (advancedSearchDataRequest != null && advancedSearchDataRequest.DoctorAdvancedSearch != null)
                        {
                            searchModel.Request.DoctorAdvancedSearch.MedicalCategories = advancedSearchDataRequest.DoctorAdvancedSearch.MedicalCategories;
                        }
                    }
                }
                // SetupAdvancedSearchAsync turns paginate off for models with IsSeeAll set.
                searchModel.IsSeeAll = true;

                // The model and filters travel as ServiceStack JSON strings in intent extras. The
                // receiving screen must read the same three keys.
                var encodedModel = JsonSerializer.SerializeToString(searchModel);
                var encodedAppliedFilterContainer = JsonSerializer.SerializeToString(appliedFilters);

                var intent = new Intent(ctx, typeof(SearchResultsActivity));
                intent.PutExtra("advancedSearchDataModel", encodedModel);
                intent.PutExtra("appliedFilterContainer", encodedAppliedFilterContainer);
                intent.PutExtra("searchString", searchString);
                ctx.StartActivity(intent);

            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }

        /// <summary>
        /// The order of steps matters. Incoming state is stored first, then appliedFilters is
        /// resolved, the base setup runs, filter options are refreshed, and the request is built
        /// last from those filters. A null searchModel throws at the first check and is only
        /// logged.
        /// </summary>
        public async override Task SetupAdvancedSearchAsync(AdvancedSearchDataModel searchModel, FilterContainer filterContainer, bool copyFilter)
        {
            try
            {
                syncingFilters = true;
                renderSearchFromPreviousScreen = true;
                this.searchDataModel = searchModel;

                if (this.searchDataModel.Request != null && this.searchDataModel.Request.DoctorAdvancedSearch != null)
                {
                    // The sort selection is taken from the doctor search's OrderBy, and only when
                    // the request has one.
                    SelectedSorting = this.searchDataModel.Request.DoctorAdvancedSearch.OrderBy;
                }

                if (filterContainer == null)
                {
                    // With no container, fresh filters come from SearchFiltersHelper.GetFilters.
                    // Otherwise copyFilter chooses a copy or the caller's own instance. Sharing
                    // the caller's instance means later changes reach the caller.
                    appliedFilters = SearchFiltersHelper.GetFilters();
                }
                else
                {
                    if (copyFilter)
                        appliedFilters = SearchFiltersHelper.CopyFilter(filterContainer);
                    else
                        appliedFilters = filterContainer;
                }

                await base.SetupAdvancedSearchAsync(searchModel, filterContainer, copyFilter);

                // Prepare filters views based on search response

                ProgressHud.Show(ctx);
                // If this await throws, the progress overlay is still dismissed before the
                // exception reaches the catch.
                try
                {
                    // appliedFilters is replaced with the container SelectAdvancedSearchOptions
                    // returns for this search model.
                    appliedFilters = await SearchFiltersHelper.SelectAdvancedSearchOptions(appliedFilters, searchModel);
                }
                finally
                {
                    ProgressHud.Dismiss();
                }

                // Prepare model for the next server request
                advancedSearchDataRequest = SearchFiltersHelper.GetRequestModel(this.searchDataModel.SearchString, appliedFilters, this.searchDataModel, this.searchDataModel != null ? SearchFiltersHelper.CopyRequest(this.searchDataModel.Request) : null, out appliedFiltersCount);
                // GetRequestModel has just built the request and written the active filter count
                // to appliedFiltersCount. The incoming SearchTag is then put on that request.
                advancedSearchDataRequest.SearchTag = searchModel.SearchTag;

                // A see-all search loads without pagination.
                paginate = !searchModel.IsSeeAll;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            finally
            {
                syncingFilters = false;
            }
        }
    }
}
