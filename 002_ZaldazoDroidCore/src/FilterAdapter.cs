/*
 * RecyclerView adapter that shows a FilterContainer's filters, one row per IFilterModel, picking
 * the layout and view holder from the model's concrete type. It keeps the container plus a working
 * list. The constructor seeds that list, PerformSearch rebuilds it from a query, and
 * NotifyDataChanged replaces it when a new container arrives. Each bind asks the ShouldShowFilter
 * event whether the row is visible. The listener from SetOnItemClickListener is handed to view
 * holders when they are created, so it should be set before rows are built.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class FilterAdapter : RecyclerView.Adapter
    {
        FilterContainer filterContainer;
        List<IFilterModel> searchedFilterItems;
        IOnFilterItemChangedListener itemClickListener = null;
        Context context;
        /// <summary>
        /// Subscribers return false to collapse a filter's row for the given container.
        /// </summary>
        public delegate bool ShouldShowFilterEvent(FilterContainer filterContainer, IFilterModel filterModel);

        public FilterAdapter(Context ctx, FilterContainer filterContainer)
        {
            try
            {
                context = ctx;
                this.filterContainer = filterContainer;
                
                // With null Filters the list stays null and ItemCount reports 0.
                if (filterContainer.Filters != null)
                {
                    // Untitled filters are dropped only here. NotifyDataChanged and an empty-query
                    // PerformSearch take every filter.
                    var filterItems = filterContainer.Filters.Where(x => !string.IsNullOrEmpty(x.Title));
                    this.searchedFilterItems = new List<IFilterModel>(from x in filterItems select x);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The layout resource id doubles as the view type, so OnCreateViewHolder can inflate it
        /// directly. An unknown model or an error yields 0.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            try
            {
                IFilterModel item = searchedFilterItems[position];

                if (item is CategoryFilterModel)
                    return Resource.Layout.filter_item_group;

                if (item is RangeFilterModel)
                    return Resource.Layout.filter_item_range;

                if (item is OnOffFilterModel)
                    return Resource.Layout.filter_item_toggle;

                if (item is SelectionFilterModel)
                    return Resource.Layout.filter_item_selection;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return 0;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                // attachToRoot is false because RecyclerView attaches the row itself.
                View itemView = LayoutInflater.From(context).Inflate(viewType, parent, false);
                
                if (viewType == Resource.Layout.filter_item_group)
                    return new GroupViewHolder(itemView, itemClickListener);

                if (viewType == Resource.Layout.filter_item_range)
                    return new RangeViewHolder(itemView, itemClickListener);

                if (viewType == Resource.Layout.filter_item_toggle)
                    return new ToggleViewHolder(itemView, itemClickListener);

                if (viewType == Resource.Layout.filter_item_selection)
                    return new SelectionViewHolder(itemView, itemClickListener);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // Reached for an unrecognised view type or after a logged inflation error.
            return null;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                IFilterModel item = searchedFilterItems[position];
                
                // A subscriber is required: with none, Invoke throws, the exception is logged, and
                // the row is left unbound.
                if (!ShouldShowFilter.Invoke(this.filterContainer, item))
                {
                    holder.ItemView.Visibility = ViewStates.Gone;
                    // Gone plus zero-size layout params keeps the hidden row from taking any
                    // space.
                    holder.ItemView.LayoutParameters = new RecyclerView.LayoutParams(0, 0);
                }
                else
                {
                    holder.ItemView.Visibility = ViewStates.Visible;
                    // Recycled holders may have been collapsed earlier, so full width and wrapped
                    // height are restored before binding.
                    holder.ItemView.LayoutParameters = new RecyclerView.LayoutParams(RecyclerView.LayoutParams.MatchParent, RecyclerView.LayoutParams.WrapContent);
                    
                    // The holder and the model agree in type because both come from the same
                    // position through GetItemViewType, so each cast matches its holder.
                    GroupViewHolder categoryHolder = holder as GroupViewHolder;
                    if (categoryHolder != null)
                        categoryHolder.Bind(item as CategoryFilterModel);
                    else
                    {
                        RangeViewHolder rangeHolder = holder as RangeViewHolder;
                        if (rangeHolder != null)
                            rangeHolder.Bind(item as RangeFilterModel);
                        else
                        {
                            ToggleViewHolder toggleHolder = holder as ToggleViewHolder;
                            if (toggleHolder != null)
                                toggleHolder.Bind(item as OnOffFilterModel);
                            else
                            {
                                SelectionViewHolder selectionHolder = holder as SelectionViewHolder;
                                if (selectionHolder != null)
                                    selectionHolder.Bind(item as SelectionFilterModel);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A null or empty list gives 0 rows.
        /// </summary>
        public override int ItemCount => searchedFilterItems?.Any() == true ? searchedFilterItems.Count : 0;

        public void SetOnItemClickListener(IOnFilterItemChangedListener listener)
        {
            itemClickListener = listener;
        }

        /// <summary>
        /// Matching is a case-insensitive substring test, and a category also matches when any of
        /// its sub-filters does. Example: the query Car becomes car. A category titled Vehicles
        /// with a sub-filter Cars is kept, while a range titled Price is dropped.
        /// </summary>
        public void PerformSearch(string query)
        {
            try
            {
                // If the list was never created, the search adds nothing but still notifies.
                this.searchedFilterItems?.Clear();

                if (string.IsNullOrEmpty(query))
                    this.searchedFilterItems?.AddRange(this.filterContainer.Filters);
                else
                {
                    query = query.ToLower();
                    foreach (var item in filterContainer.Filters)
                    {
                        // Exact type comparison, so a subclass of CategoryFilterModel does not get
                        // its sub-filters searched.
                        CategoryFilterModel categoryFilter = item.GetType() == typeof(CategoryFilterModel) ? item as CategoryFilterModel : null;
                        // A null title counts as no match.
                        if (item.Title?.ToLower().Contains(query) != true)
                        {
                            if (categoryFilter == null
                                || categoryFilter.SubFilter == null
                                || categoryFilter.SubFilter.Filters == null
                                || !categoryFilter.SubFilter.Filters.Any(subItem => subItem.Title?.ToLower().Contains(query) == true))
                                continue;
                        }

                        this.searchedFilterItems?.Add(item);
                    }
                }

                // Full refresh, because the row set can change arbitrarily.
                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void NotifyDataChanged(FilterContainer filterContainer)
        {
            try
            {
                // If the new container's Filters is null, the old list is kept alongside the new
                // container.
                this.filterContainer = filterContainer;

                if (filterContainer.Filters != null)
                {
                    this.searchedFilterItems = new List<IFilterModel>(filterContainer.Filters);
                }

                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        
        public event ShouldShowFilterEvent ShouldShowFilter;
    }
}
