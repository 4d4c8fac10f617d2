/*
 * Shows one level of a nested filter sheet: a list of filter models from a FilterContainer, with
 * optional search, a reset button, a back or close button and an apply button. OnCreateView builds
 * the views and the adapter, and OnStart fetches the list when the container is remote and still
 * empty. The adapter reports clicks, toggles and range moves back through
 * IOnFilterItemChangedListener, and these methods change the shared models in place. Tapping a
 * category opens a child FiltersFragment for its sub-container. The child calls this instance's
 * UpdateRecyclerView when it goes back or applies, and its apply is re-raised here with this
 * level's container, so an apply at any depth reaches the root's subscribers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ServiceStack;
using SearchView = AndroidX.AppCompat.Widget.SearchView;

namespace Zaldazo.Droid.Core
{
    public class FiltersFragment : Fragment, IOnFilterItemChangedListener
    {
        /// <summary>
        /// Shared with the adapter, and for nested levels it is the parent model's SubFilter
        /// object, so selections made here stay on the models after this level is closed.
        /// </summary>
        FilterContainer filterContainer;
        FilterAdapter adapter;

        /// <summary>
        /// A parent sets this to its own UpdateRecyclerView, and it runs on back and on apply so
        /// the parent rechecks dependent filters before it is shown again; calls use ?. so it may
        /// be null.
        /// </summary>
        Action updateParentAction;
        Android.Content.Context ctx;
        RecyclerView recyclerView;
        ProgressBar progressBar;
        Button applyBtn;
        /// <summary>
        /// The filter whose current choice this level's remote list depends on; its Filter is
        /// passed to the container's GetFiltersAsync.
        /// </summary>
        public DependentFilter DependsOnFilter { get; set; }
        SearchView filterSearchView;

        /// <summary>
        /// Lets a host hide individual models; the adapter and ResetFilters both consult it, and
        /// with several handlers the delegate returns the last handler's answer.
        /// </summary>
        public delegate bool ShouldShowFilterEvent(FilterContainer filterContainer, IFilterModel filterModel);
        public event ShouldShowFilterEvent ShouldShowFilter;

        /// <summary>
        /// True for nested levels, where a back button replaces the close button.
        /// </summary>
        private bool displayBackbutton;

        /// <summary>
        /// Host that opens nested levels and dismisses the sliding sheet; the same instance is
        /// handed down to every child level.
        /// </summary>
        private ICommnuicateToChildFragment commToChildFragmentListener;

        /// <summary>
        /// Leaves every field null, so OnStart hits a null container and only logs the exception.
        /// </summary>
        public FiltersFragment()
        {
        }

        public FiltersFragment(FilterContainer container,bool displayBackButton, ICommnuicateToChildFragment commToChildFragmentListener, Action updateParentAction = null)
        {
            filterContainer = container;
            displayBackbutton = displayBackButton;
            this.updateParentAction = updateParentAction;
            this.commToChildFragmentListener = commToChildFragmentListener;
        }


        /// <summary>
        /// Order matters: ctx must be set before the Prepare methods use it, and the adapter must
        /// exist before the search view calls into it. A failure in any step skips the remaining
        /// steps, is logged, and the partly set-up view is still returned.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.filters_nested_layout, container, false);

            try
            {
                ctx = rootView.Context;

                PrepareRecyclerView(rootView);

                PrepareSearchView(rootView);

                PrepareHeaderView(rootView);

                PrepareApplyButton(rootView);

                // Runs the dependent-filter check before first display, because the shared models
                // may have changed while this level was not shown.
                UpdateRecyclerView();

                // Looked up after the other steps, so it stays null if any of them throws.
                progressBar = rootView.FindViewById<ProgressBar>(Resource.Id.nested_filters_progress);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return rootView;
        }

        public override void OnStart()
        {
            base.OnStart();

            try
            {
                // Fetches only when the list is null or empty and the container is remote; a local
                // empty container stays empty. CheckDependentFiltersUpdated sets a remote sub-list
                // to null when the choice it depends on changes, which makes the next open of that
                // level fetch again.
                if (filterContainer.Filters == null || filterContainer.Filters.Count == 0)
                {
                    // fetch filter list
                    if (filterContainer.IsRemoteData)
                    {
                        // Not awaited: OnStart returns while the request runs, and GetFiltersAsync
                        // catches its own exceptions.
                        GetFiltersAsync();
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Handles taps forwarded by the adapter. The model is found with IndexOf and then
        /// ElementAt, so a model missing from the container gives index -1, ElementAt throws, and
        /// the tap is only logged.
        /// </summary>
        public void OnItemClick(IFilterModel _filterModel)
        {

            try
            {
                int index = filterContainer.Filters.IndexOf(_filterModel);

                var _filter = filterContainer.Filters.ElementAt(index);

                if (_filter == null)
                    return;

                // Exact type comparison: a subclass of CategoryFilterModel or SelectionFilterModel
                // matches neither branch, and the tap does nothing.
                if (_filter.GetType() == typeof(CategoryFilterModel))
                {
                    var _categoryFilter = _filter as CategoryFilterModel;

                    if (_categoryFilter != null && _categoryFilter.SubFilter != null)
                    {

                        // A local sub-container with no items has nothing to show, so no child
                        // level opens; a remote one opens even when empty because the child
                        // fetches in OnStart.
                        if (!_categoryFilter.SubFilter.IsRemoteData && !(_categoryFilter.SubFilter.Filters?.Any() ?? false))
                            return;

                        OpenInnerFragment(_categoryFilter.SubFilter, _categoryFilter.DependsOnFilter);
                    }
                }
                else if (_filter.GetType() == typeof(SelectionFilterModel))
                {
                    var _selectionFilter = _filter as SelectionFilterModel;

                    // Multi-select toggles only the tapped item. Single-select sets every
                    // selection model in this container to whether it is the tapped one: with A
                    // selected, tapping B leaves only B selected, and tapping B again keeps it
                    // selected instead of clearing it.
                    if (_selectionFilter.AllowMultiSelect)
                        _selectionFilter.IsSelected = !_selectionFilter.IsSelected;
                    else
                    {
                        foreach (var filter in filterContainer.Filters)
                        {
                            if (filter is SelectionFilterModel)
                            {
                                (filter as SelectionFilterModel).IsSelected = filter == _selectionFilter;
                            }
                        }
                    }

                    // Redraws every row, because single-select can change rows other than the
                    // tapped one.
                    adapter?.NotifyDataSetChanged();

                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Stores a slider's new bound on the shared model, changing only the side named by
        /// isMinValue. Models that are not RangeFilterModel are ignored, and an unknown model fails
        /// the same logged lookup as in OnItemClick.
        /// </summary>
        public void OnRangeChanged(IFilterModel _filterModel, int value, bool isMinValue)
        {
            try
            {
                var index = filterContainer.Filters.IndexOf(_filterModel);
                var filter = filterContainer.Filters.ElementAt(index);
                var rangeModel = filter as RangeFilterModel;
                if (rangeModel != null)
                {
                    if (isMinValue)
                        rangeModel.MinValue = value;
                    else
                        rangeModel.MaxValue = value;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Same lookup as OnRangeChanged; ResetFilters is the step that puts IsOn back to null.
        /// </summary>
        public void OnToggleCheckChanged(IFilterModel _filterModel, bool isChecked)
        {
            try
            {
                var index = filterContainer.Filters.IndexOf(_filterModel);
                var filter = filterContainer.Filters.ElementAt(index);
                var model = filter as OnOffFilterModel;
                if (model != null)
                {
                    model.IsOn = isChecked;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Raised with this level's container; a parent that opened this level re-raises it with
        /// its own container.
        /// </summary>
        public delegate void ApplyFilterEvent(FilterContainer filterContainer);
        public event ApplyFilterEvent OnApplyFilter;

        public delegate void ResetFiltersEvent();
        public event ResetFiltersEvent OnResetFilters;

        /// <summary>
        /// Set to true after a reset at this level or in a direct child, and back to false after an
        /// apply.
        /// </summary>
        public bool ResetFilter { get; set; }

        /// <summary>
        /// Clears every model the host would show, or all of them when checkShouldShow is false:
        /// selections become false, range bounds and on/off state become null. Category models
        /// recurse into their sub-container with checkShouldShow false, so hidden sub-filters are
        /// cleared too. Each recursive call also tracks the analytics event, sets ResetFilter and
        /// raises OnResetFilters, so one tap can raise them several times.
        /// </summary>
        public void ResetFilters(FilterContainer container, bool checkShouldShow = true)
        {
            try
            {
                Analytics.Track(AnalyticsEvent.FiltersReset.Description());

                if (container != null && container.Filters != null)
                {
                    foreach (var filter in container.Filters)
                    {
                        if (!checkShouldShow || ShouldShowFilter == null || ShouldShowFilter(container, filter))
                        {
                            if (filter is SelectionFilterModel)
                            {
                                (filter as SelectionFilterModel).IsSelected = false;
                            }
                            else if (filter is RangeFilterModel)
                            {
                                (filter as RangeFilterModel).MaxValue = (filter as RangeFilterModel).MinValue = null;
                            }
                            else if (filter is OnOffFilterModel)
                            {
                                (filter as OnOffFilterModel).IsOn = null;
                            }
                            if (filter is CategoryFilterModel)
                            {
                                ResetFilters((filter as CategoryFilterModel).SubFilter, false);
                            }
                        }

                    }
                    ResetFilter = true;
                    OnResetFilters?.Invoke();
                }
                // Redraws after the models change, even when the container or its list was null.
                adapter.NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        #region Preparing Views

        /// <summary>
        /// Creates the adapter over the same container; the adapter then calls back into this
        /// fragment for clicks, toggles, ranges and visibility checks.
        /// </summary>
        private void PrepareRecyclerView(View rootView)
        {
            try
            {
                recyclerView = rootView.FindViewById<RecyclerView>(Resource.Id.nested_filters_recycler_view);

                recyclerView.SetLayoutManager(new LinearLayoutManager(ctx));

                adapter = new FilterAdapter(ctx, filterContainer);
                adapter.ShouldShowFilter -= Adapter_ShouldShowFilter;
                adapter.ShouldShowFilter += Adapter_ShouldShowFilter;
                adapter.SetOnItemClickListener(this);
                recyclerView.SetAdapter(adapter);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Forwards the adapter's question to the host; with no host handler every model is shown.
        /// </summary>
        private bool Adapter_ShouldShowFilter(FilterContainer filterContainer, IFilterModel filterModel)
        {
            return ShouldShowFilter?.Invoke(filterContainer, filterModel) ?? true;
        }

        /// <summary>
        /// Shows the search box only when the container allows search; typing then passes the text
        /// to the adapter's PerformSearch.
        /// </summary>
        private void PrepareSearchView(View rootView)
        {
            try
            {
                var searchLayout = rootView.FindViewById<RelativeLayout>(Resource.Id.nested_search_layout);
                if (filterContainer.AllowFilterSearch)
                {
                    searchLayout.Visibility = ViewStates.Visible;
                    filterSearchView = rootView.FindViewById<SearchView>(Resource.Id.nested_filter_search_view);

                    filterSearchView.QueryHint = Globalization.LocalizedString("FilterSearch");
                    // Expanding the field also focuses it; ClearFocus then drops that focus,
                    // leaving the field open but unfocused.
                    filterSearchView.OnActionViewExpanded();

                    filterSearchView.ClearFocus();

                    var searchHin = (TextView)filterSearchView.FindViewById(Resource.Id.search_src_text);
                    searchHin.Typeface = TypeFaceCacheHelper.GetTypeFace(filterSearchView.Context, FontHelper.MainRegularFontName);
                    // Size is given in raw pixels, not scaled units.
                    searchHin.SetTextSize(Android.Util.ComplexUnitType.Px, 14);
                    searchHin.SetTextColor(Android.Graphics.Color.ParseColor("#A1A8B0"));
                }
                else
                {
                    searchLayout.Visibility = ViewStates.Gone;
                }
                // filterSearchView stays null when search is off, so no text listener is attached.
                if (filterSearchView != null)
                {
                    filterSearchView.QueryTextChange -= (object s, SearchView.QueryTextChangeEventArgs e) =>
                    {
                        adapter?.PerformSearch(e.NewText);
                    };
                    filterSearchView.QueryTextChange += (object s, SearchView.QueryTextChangeEventArgs e) =>
                    {
                        adapter?.PerformSearch(e.NewText);
                    };
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Fills the header: the title, a reset button shown only when AllowReset is set, and
        /// exactly one of back or close depending on displayBackbutton.
        /// </summary>
        private void PrepareHeaderView(View rootView)
        {

            try
            {

                // Title        
                TextView titleLabel = rootView.FindViewById<TextView>(Resource.Id.nestedFilterHeading);
                titleLabel.Typeface = TypeFaceCacheHelper.GetTypeFace(ctx, FontHelper.MainMediumFontName);
                titleLabel.Text = filterContainer.Title;

                var resetButton = rootView.FindViewById<TextView>(Resource.Id.nestedFilter_reset);
                resetButton.Typeface = TypeFaceCacheHelper.GetTypeFace(ctx, FontHelper.MainMediumFontName);
                resetButton.Visibility = filterContainer.AllowReset ? ViewStates.Visible : ViewStates.Gone;
                resetButton.Text = Globalization.LocalizedString("Reset");
                resetButton.Click -= (object s, EventArgs e) => {
                    ResetFilters(filterContainer);
                };
                resetButton.Click += (object s, EventArgs e) => {
                    ResetFilters(filterContainer);
                };

                var backButton = rootView.FindViewById<TextView>(Resource.Id.nestedFilterBackBtn);
                backButton.Clickable = true;
                backButton.Typeface = TypeFaceCacheHelper.GetTypeFace(ctx, FontHelper.FontAwesomeFontName);
                // A different glyph is used when Globalization.isArabic is set.
                backButton.Text = Globalization.isArabic ? "\uf105" : "\uf104";
                // Levels opened by OpenInnerFragment pass true and show back; a level built with
                // false shows close instead.
                backButton.Visibility = displayBackbutton ? ViewStates.Visible : ViewStates.Gone;
                backButton.Click -= BackButton_Click;
                backButton.Click += BackButton_Click;

                var closeButton = rootView.FindViewById<TextView>(Resource.Id.nestedFilterCloseBtn);
                closeButton.Clickable = true;
                closeButton.Typeface = TypeFaceCacheHelper.GetTypeFace(ctx, FontHelper.FontAwesomeFontName);
                closeButton.Text = "\uf00d";
                closeButton.Visibility = !displayBackbutton ? ViewStates.Visible : ViewStates.Gone;
                closeButton.Click -= CloseButton_Click;
                closeButton.Click += CloseButton_Click;
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void PrepareApplyButton(View rootView)
        {
            try
            {
                applyBtn = rootView.FindViewById<Button>(Resource.Id.applyFilterBtn);
                applyBtn.Click -= ApplyFilterBtn_Click;
                applyBtn.Click += ApplyFilterBtn_Click;
                applyBtn.Text = Globalization.LocalizedString("ShowResults");
                applyBtn.Typeface = TypeFaceCacheHelper.GetTypeFace(applyBtn.Context, FontHelper.MainMediumFontName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// Refreshes the parent level first, clears ResetFilter, then reports this container. A
        /// parent subscribed through OpenInnerFragment re-raises the apply with its own container,
        /// so the root's handler receives the root container.
        /// </summary>
        private void ApplyFilterBtn_Click(object sender, EventArgs e)
        {
            try
            {
                updateParentAction?.Invoke();
                ResetFilter = false;
                OnApplyFilter?.Invoke(filterContainer);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Lets the parent recheck dependent filters before this level is popped off the back
        /// stack.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            try
            {
                updateParentAction?.Invoke();
                FragmentManager?.PopBackStack();
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Closes the whole sheet rather than one level; the button is shown only on a level
        /// without a back button.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            try
            {
                commToChildFragmentListener?.DismissSlidingSheet();
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Opens a child level for a category's sub-container. The parameter shadows the field, so
        /// the child receives the sub-container while this fragment keeps its own. The child gets
        /// this fragment's UpdateRecyclerView as its parent action and the same host listener, and
        /// the emptiness check repeats the one in OnItemClick.
        /// </summary>
        private void OpenInnerFragment(FilterContainer filterContainer , DependentFilter dependentFilter)
        {
            try
            {
                if (filterContainer != null)
                {

                    if (!filterContainer.IsRemoteData && !(filterContainer.Filters?.Any() ?? false))
                        return;

                    var filterFragment = new FiltersFragment(filterContainer, true, commToChildFragmentListener, UpdateRecyclerView);
                    filterFragment.OnResetFilters -= InnerFragment_OnResetFilters;
                    filterFragment.OnResetFilters += InnerFragment_OnResetFilters;

                    filterFragment.OnApplyFilter -= InnerFragment_OnApplyFilter;
                    filterFragment.OnApplyFilter += InnerFragment_OnApplyFilter;

                    filterFragment.DependsOnFilter = dependentFilter;
                    commToChildFragmentListener.OpenNestedFragment(filterFragment);
                }
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Only records the reset on this level; it is not raised to this fragment's own parent.
        /// </summary>
        private void InnerFragment_OnResetFilters()
        {
            ResetFilter = true;
        }

        private void InnerFragment_OnApplyFilter(FilterContainer filterContainer)
        {
            ResetFilter = false;
            // Passes this level's container, not the child's one.
            OnApplyFilter?.Invoke(this.filterContainer);
        }

        #endregion Preparing Views

        #region Fetching Filter

        /// <summary>
        /// Shows the spinner, asks the container for its items given the filter this level depends
        /// on, stores them on the container and hands the container to the adapter. The finally
        /// block hides the spinner whether the request succeeds or throws.
        /// </summary>
        async Task GetFiltersAsync()
        {
            try
            {
                progressBar.Visibility = ViewStates.Visible;
                var container = filterContainer;
                container.Filters = await filterContainer.GetFiltersAsync(DependsOnFilter?.Filter);
                adapter?.NotifyDataChanged(filterContainer);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {

                if (progressBar != null)
                    progressBar.Visibility = ViewStates.Gone;


            }
        }
        #endregion Fetching Filter


        /// <summary>
        /// Passed to child levels as their parent action: rechecks dependent categories, then
        /// redraws all rows.
        /// </summary>
        void UpdateRecyclerView()
        {
            try
            {
                if (filterContainer != null)
                {
                    CheckDependentFiltersUpdated();
                }
                adapter?.NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        ///Refresh filters that dependt on previous filter changes
        /// </summary>

        void CheckDependentFiltersUpdated()
        {
            // For each category whose DependsOnFilter is set, finds the first selected item in the
            // depended-on category's sub-list and compares its key with PreviousSelectionKey. If
            // nothing is selected or the key differs, the stored key is updated and the category's
            // sub-list is cleared. Example: with K1 stored, the user picks K2 one level down; on
            // back, K2 is stored and the dependent list is cleared, while keeping K1 selected
            // would leave the list untouched.
            try
            {
                if (filterContainer != null && filterContainer.Filters != null)
                {
                    foreach (var item in filterContainer.Filters)
                    {
                        if (item is CategoryFilterModel && item.DependsOnFilter != null)
                        {
                            var previousSelectionKey = item.DependsOnFilter.PreviousSelectionKey;
                            if ((item.DependsOnFilter.Filter as CategoryFilterModel).SubFilter.Filters != null)
                            {

                                var dependentFilter = (item.DependsOnFilter.Filter as CategoryFilterModel).SubFilter.Filters.Where(f => f is SelectionFilterModel && (f as SelectionFilterModel).IsSelected).FirstOrDefault();
                                bool clearFilters = false;
                                if (dependentFilter == null)
                                {
                                    clearFilters = true;
                                    // With nothing selected the stored key becomes null, so
                                    // selecting any key later counts as a change.
                                    item.DependsOnFilter.PreviousSelectionKey = null;
                                }
                                else if (item.DependsOnFilter.PreviousSelectionKey != dependentFilter.Key)
                                {
                                    clearFilters = true;
                                    item.DependsOnFilter.PreviousSelectionKey = dependentFilter.Key;
                                }

                                if (clearFilters)
                                {
                                    // Remote lists are dropped so OnStart fetches them again for
                                    // the new choice; local lists keep their items but lose every
                                    // selection.
                                    if ((item as CategoryFilterModel).SubFilter.IsRemoteData)
                                    {
                                        (item as CategoryFilterModel).SubFilter.Filters = null;
                                    }
                                    else if ((item as CategoryFilterModel).SubFilter.Filters != null)
                                    {
                                        // The loop variable is typed SelectionFilterModel, so
                                        // every item of a local dependent list must be one; any
                                        // other type throws InvalidCastException, which ends the
                                        // whole pass and is logged.
                                        foreach (SelectionFilterModel filter in (item as CategoryFilterModel).SubFilter.Filters)
                                        {
                                            filter.IsSelected = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }
    }
}
