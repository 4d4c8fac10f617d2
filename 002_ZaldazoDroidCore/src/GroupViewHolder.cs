/*
 * Renders one category filter row with a title, a summary of its current choices and an indicator
 * icon, and reports taps to a filter listener. The constructor sets the fonts, the indicator glyph
 * and the click handler once. Bind then fills the row for each model, and hides it completely when
 * the filter it depends on has nothing selected. The click handler reads the Item field that Bind
 * sets, so a tap reports the filter most recently shown in this row.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    class GroupViewHolder : RecyclerView.ViewHolder
    {
        private TextView titleTextView;
        private TextView subTitleTextView;
        private TextView groupIndicator;
        /// <summary>
        /// Set by Bind only when the row is shown. When Bind hides the row it returns early, and
        /// this field keeps its previous value.
        /// </summary>
        private CategoryFilterModel Item;
        private View ItemView;

        public GroupViewHolder(View itemView, IOnFilterItemChangedListener listener) : base(itemView)
        {
            try
            {
                ItemView = itemView;
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.group_item_title);
                subTitleTextView = itemView.FindViewById<TextView>(Resource.Id.group_item_subtitle);
                groupIndicator = itemView.FindViewById<TextView>(Resource.Id.groupIndicator);

                groupIndicator.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.MainMediumFontName);
                subTitleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.MainRegularFontName);

                // One of two code points is chosen by Globalization.isArabic. It renders as an
                // icon only because groupIndicator was given the FontAwesome typeface above.
                groupIndicator.Text = Globalization.isArabic ? "\uF104" : "\uF105";
                groupIndicator.SetTextColor(Color.LightGray);
                ItemView.Click -= (_, __) =>
                {
                    listener.OnItemClick(Item);
                };
                // Item is read when the click happens, not when the handler is attached. It is
                // null until a Bind call first shows the row.
                ItemView.Click += (_, __) =>
                {
                    listener.OnItemClick(Item);
                };
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void Bind(CategoryFilterModel filter)
        {
            try
            {
                // A dependent filter is shown only while its parent has at least one selected
                // SelectionFilterModel among its sub-filters. For example, two selected options
                // give a count of 2 and the row is shown, while zero selected hides it.
                if (filter.DependsOnFilter != null)
                {
                    var dependsOnFilter = filter.DependsOnFilter.Filter as CategoryFilterModel;

                    int count = 0;

                    if (dependsOnFilter.SubFilter.Filters != null)
                    {
                        count = dependsOnFilter.SubFilter.Filters.Where(f => f is SelectionFilterModel && (f as SelectionFilterModel).IsSelected).Count();
                    }

                    if (count > 0)
                    {
                        ItemView.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        // Besides setting Gone, the height is forced to 0 so the hidden row takes
                        // no space in the list.
                        ItemView.Visibility = ViewStates.Gone;
                        var layoutParams = ItemView.LayoutParameters;
                        layoutParams.Height = 0;
                        ItemView.LayoutParameters = layoutParams;
                        return;
                    }
                }

                Item = filter;

                titleTextView.Text = filter.Title;
                if (Item.SubFilter != null && Item.SubFilter.Filters != null && Item.SubFilter.Filters.Count > 0)
                {
                    // Only the type of the first sub-filter decides the summary. A range filter
                    // shows its formatted range, and any other type lists the titles of the
                    // selected options.
                    if (Item.SubFilter.Filters[0] is RangeFilterModel)
                    {
                        var rangeModel = Item.SubFilter.Filters[0] as RangeFilterModel;
                        if (rangeModel.IsValid())
                        {
                            subTitleTextView.Text = (filter.SubFilter.Filters[0] as RangeFilterModel).GetRange();
                        }
                        else
                        {
                            // An invalid range is cleared on the model itself, so the reset lasts
                            // beyond this view.
                            rangeModel.MinValue = rangeModel.MaxValue = null;
                            subTitleTextView.Text = string.Empty;
                        }

                        subTitleTextView.Text = (Item.SubFilter.Filters[0] as RangeFilterModel).GetRange();
                    }
                    else
                    {
                        // Selected titles are joined with a comma and a space; for example,
                        // selecting A and C gives "A, C".
                        var list = Item.SubFilter.Filters.Where(f => f is SelectionFilterModel && (f as SelectionFilterModel).IsSelected).Select(f => f.Title).ToList();
                        subTitleTextView.Visibility = list == null || list.Count == 0 ? ViewStates.Invisible : ViewStates.Visible;
                        subTitleTextView.Text = string.Join(", ", list);
                    }
                }
                else
                {
                    subTitleTextView.Text = string.Empty;
                }
                // The final visibility depends only on the text, and overrides what the selection
                // branch set. Empty text collapses the subtitle so it takes no space.
                subTitleTextView.Visibility = string.IsNullOrEmpty(subTitleTextView.Text) ? ViewStates.Gone : ViewStates.Visible;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
