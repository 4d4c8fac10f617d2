/*
 * Builds the search screen list, in which the filtered searchRelatedData groups come first and the
 * tagSection sections follow. The constructor drops groups whose Values are null or empty, and
 * GetItemViewType splits the rows at searchRelatedData.Count. A group row shows a localized title
 * and a nested SearchNestedRVAdapter list of strings. A section row shows a title, a subtitle and
 * an optional see-all button, and DoctorBrowserHelpers loads its child list. Tapping a nested
 * string serializes it into a SearchDataModel JSON broadcast, and the see-all handler of each
 * holder is replaced on every bind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack.Text;
using SectionViewModel = Zaldazo.Mobile.Foundation.CommonModels.SectionViewModel;
using Exception = System.Exception;

namespace Zaldazo.Droid.Core;

public class SearchViewInterfaceAdapter : RecyclerView.Adapter
{
    Context context;
    List<SearchDto> searchRelatedData;
    List<SectionViewModel> tagSection;
    /// <summary>
    /// Maps each section holder to the handler it currently has, so a rebind can unsubscribe the
    /// old closure. Without this, a recycled holder would navigate once for every section it had
    /// ever shown.
    /// </summary>
    Dictionary<RecyclerView.ViewHolder, EventHandler> seeAllHandlers = new();

    /// <summary>
    /// Read only in OnCreateViewHolder, so it must be set before holders are created to affect
    /// their title fonts.
    /// </summary>
    public SearchType searchType { get; set; }

    private enum SearchViewItemType
    {
        SearchableItem = 0,
        TagsItem
    }

    public SearchViewInterfaceAdapter(List<SearchDto> searchRelatedData, Context context, List<SectionViewModel> tagSection)
    {
        // Set to an empty list first so the adapter still has a list if the filtering below
        // throws. A null input list throws in Where, and a null element throws during ToList.
        this.searchRelatedData = new();

        try
        {
            // Filter out empty items before assigning
            this.searchRelatedData = searchRelatedData
                .Where(s => s.Values != null && s.Values.Count != 0)
                .ToList() ?? new List<SearchDto>();
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }

        this.context = context;
        this.tagSection = tagSection;
    }

    /// <summary>
    /// Example: 2 non-empty groups and 3 sections give 5 rows. A null tagSection counts as 0 rows.
    /// </summary>
    public override int ItemCount => searchRelatedData.Count + (tagSection?.Count ?? 0);

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        try
        {
            if (holder is SearchViewInterfaceViewHolder)
            {
                // The title is Arabic when Arabic is active, otherwise Turkish when Turkish is
                // active, otherwise English.
                var viewHolder = (holder as SearchViewInterfaceViewHolder);
                (holder as SearchViewInterfaceViewHolder).TitleTextView.Text = Globalization.isArabic ? searchRelatedData[position].Title_Ar : Globalization.isTurkish ? searchRelatedData[position].Title_Tr : searchRelatedData[position].Title_En;
                // A new nested adapter and layout manager are attached on every bind, replacing
                // whatever a recycled holder showed before.
                SearchNestedRVAdapter searchBrowserDataAdapter = new (searchRelatedData[position].Values, context);
                LinearLayoutManager linearLayoutManager = new (context, LinearLayoutManager.Vertical, false);
                viewHolder.ChildRecyclerView.SetAdapter(searchBrowserDataAdapter);
                viewHolder.ChildRecyclerView.SetLayoutManager(linearLayoutManager);

                searchBrowserDataAdapter.NotifyDataSetChanged();
            }
            else
            {
                try
                {
                    // Section rows come after the groups, so the group count is subtracted. With 2
                    // groups, position 3 maps to tagSection[1].
                    var item = tagSection[position - searchRelatedData.Count];

                    GenericBrowserViewHolder viewHolder = holder as GenericBrowserViewHolder;

                    // Set Title
                    if (!string.IsNullOrEmpty(item.Title))
                    {
                        viewHolder.TitleTextView.Visibility = ViewStates.Visible;
                        viewHolder.TitleTextView.Text = item.Title;
                    }
                    else
                    {
                        viewHolder.TitleTextView.Visibility = ViewStates.Gone;
                    }

                    // Set Subtitle
                    if (!string.IsNullOrEmpty(item.Subtitle))
                    {
                        viewHolder.SubtitleTextView.Visibility = ViewStates.Visible;
                        viewHolder.SubtitleTextView.Text = item.Subtitle;
                    }
                    else
                    {
                        viewHolder.SubtitleTextView.Visibility = ViewStates.Gone;
                    }

                    // Handle See All Button
                    if (item.IsSeeAllHidden)
                    {
                        viewHolder.SeeAllButton.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        viewHolder.SeeAllButton.Visibility = ViewStates.Visible;
                        viewHolder.SeeAllButton.Text = Globalization.LocalizedString("SeeAll");
                    }
                  
                    // Each bind reloads the child list for this section into the holder's nested
                    // RecyclerView.
                    DoctorBrowserHelpers.LoadRecyclerView(viewHolder.ChildRecyclerView, item, context);

                    // The previous closure is removed before the new one is added, so a recycled
                    // holder fires only for the section it now shows.
                    if (seeAllHandlers.TryGetValue(viewHolder, out var oldHandler))
                    {
                        viewHolder.SeeAllButton.Click -= oldHandler;
                    }
                    // The lambda captures this bind's item, which is why it must be replaced on
                    // each bind.
                    EventHandler seeAllHandler = (s, e) => HandleSeeAllClick(item);
                    seeAllHandlers[viewHolder] = seeAllHandler;
                    viewHolder.SeeAllButton.Click += seeAllHandler;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        try
        {
            // The searchType check picks a lighter title font for advanced search in both row
            // kinds.
            if (viewType == (int)SearchViewItemType.SearchableItem)
            {
                var searchViewInterfaceView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.search_interface_cell, parent, false);
                var viewHolder = new SearchViewInterfaceViewHolder(searchViewInterfaceView);
                if (searchType == SearchType.AdvancedSearch)
                {
                    FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");
                }
                else
                {
                    FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                }

                return viewHolder;
            }

            // Every view type other than SearchableItem falls through to the section cell.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.browser_listing_cell, parent, false);
            GenericBrowserViewHolder viewHolder2 = new GenericBrowserViewHolder(view);
            if (searchType == SearchType.AdvancedSearch)
            {
                FontHelper.SetCustomFont(viewHolder2.TitleTextView, "Regular", String.Empty, true);
            }
            else
            {
                FontHelper.SetCustomFont(viewHolder2.TitleTextView, "Button", String.Empty, true);
            }
            FontHelper.SetCustomFont(viewHolder2.SubtitleTextView, "Regular", String.Empty, true);
            FontHelper.SetCustomFont(viewHolder2.SeeAllButton, "Regular", String.Empty, true);
            // Clearing the transformation method removes any text transform the button style
            // applies, such as all caps, so the localized text shows as written.
            viewHolder2.SeeAllButton.TransformationMethod = null;
            // This runs once per created holder, not on every bind.
            DoctorBrowserHelpers.EnforceSingleScrollDirection(viewHolder2.ChildRecyclerView);

            return viewHolder2;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            // On failure the method returns null to RecyclerView.
            return null;
        }
    }

    private void HandleSeeAllClick(SectionViewModel item)
    {
        try
        {
            // The see-all tap opens the dynamic render screen for the whole section, with false
            // and 0 as fixed arguments. Any failure is logged.
            DoctorBrowserHelpers.NavigateToDynamicRenderActivity(context, item, false, 0);
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    public override int GetItemViewType(int position)
    {
        // Every position at or past the group count is a section row.
        if (position >= searchRelatedData.Count)
        {
            return (int)SearchViewItemType.TagsItem;
        }

        return (int)SearchViewItemType.SearchableItem;
    }
}

/// <summary>
/// Looks up the title view and the nested list once, so binding does not repeat FindViewById.
/// </summary>
public class SearchViewInterfaceViewHolder : RecyclerView.ViewHolder
{
    public TextView TitleTextView;
    public RecyclerView ChildRecyclerView;

    public SearchViewInterfaceViewHolder(View itemView) : base(itemView)
    {
        TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
        ChildRecyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.searchChildRecyclerView);
    }
}

/// <summary>
/// Shows one text row per search string, and a null list is treated as empty.
/// </summary>
class SearchNestedRVAdapter : RecyclerView.Adapter
{
    List<string> searchStrings;
    Context context;

    public SearchNestedRVAdapter(List<string> data, Context context)
    {
        searchStrings = data ?? new List<string>();
        this.context = context;
    }

    public override int ItemCount => searchStrings.Count;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        try
        {
            (holder as SearchNestedRVViewHolder).SearchTitleTextView.Text = searchStrings[position];
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    private void SearchString(object sender, EventArgs e)
    {
        // The search text comes from the tapped TextView. A sender that is not a TextView yields
        // an empty string.
        string text;
        TextView t = sender as TextView;
        text = t != null ? t.Text : string.Empty;

        var searchDataModel = new SearchDataModel()
        {
            SearchString = text
        };

        try
        {
            var searchDataJson = JsonSerializer.SerializeToString(searchDataModel);

            Intent intent = new Intent("searchResults");
            intent.PutExtra("searchDataModel", searchDataJson);
            // LocalBroadcastManager delivers the JSON under the action "searchResults" only to
            // receivers registered in this app process.
            AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(context).SendBroadcast(intent);
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        try
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.simple_text_cell, parent, false);
            var viewHolder = new SearchNestedRVViewHolder(view);
            FontHelper.SetCustomFont(viewHolder.SearchTitleTextView, "TextView", "");
            // Removing the same method-group handler before adding it keeps at most one
            // subscription on the view.
            viewHolder.SearchTitleTextView.Click -= SearchString;
            viewHolder.SearchTitleTextView.Click += SearchString;

            return viewHolder;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return null;
        }
    }
}

/// <summary>
/// Caches the single text view used by each nested search row.
/// </summary>
public class SearchNestedRVViewHolder : RecyclerView.ViewHolder
{
    public TextView SearchTitleTextView;

    public SearchNestedRVViewHolder(View itemView) : base(itemView)
    {
        SearchTitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
    }
}

/// <summary>
/// Pairs a section header with its list of search strings.
/// </summary>
class QuickSearchDto
{
    public string SectionHeader { get; set; }
    public List<string> SearchStrings { get; set; }
}
