/*
 * Holds a search cell. The constructor sets an AppCompat SearchView to stay expanded, fill its
 * width and use the app font. BindSearchCellViewHolder sets the hint, button icon and tint, and
 * hooks both the button tap and keyboard submit to SearchBtn_Click. That handler turns a non-blank
 * query into a serialized SearchDataModel and opens the search screen with it.
 */
using System;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack.Text;
using Color = Android.Graphics.Color;
using SearchView = AndroidX.AppCompat.Widget.SearchView;

namespace Zaldazo.Droid.Core
{
    public class SearchCellViewHolder : RecyclerView.ViewHolder
    {
        public SearchView searchBar;
        public ImageButton searchBtn;
        public SearchCellViewHolder(View itemView) : base(itemView)
        {
            try
            {
                searchBar = itemView.FindViewById<SearchView>(Resource.Id.search_discovery_searchbar);
                searchBtn = itemView.FindViewById<ImageButton>(Resource.Id.search_discovery_btn);
                
                // Keeps the query field open instead of collapsed to an icon. The int.MaxValue
                // width stops the SearchView from capping its own width.
                searchBar.SetIconifiedByDefault(false);
                searchBar.MaxWidth = int.MaxValue;
                // search_plate is the SearchView's inner query container; making it transparent
                // removes its default background.
                searchBar.FindViewById(Resource.Id.search_plate).SetBackgroundColor(Color.Transparent);
                ((TextView)searchBar.FindViewById(Resource.Id.search_src_text)).Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.MainRegularFontName);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void BindSearchCellViewHolder(SectionViewModel sectionViewModel)
        {
            try
            {
                // A blank or whitespace Subtitle leaves QueryHint unchanged.
                if(!string.IsNullOrWhiteSpace(sectionViewModel.Subtitle))
                {
                    searchBar.QueryHint = sectionViewModel.Subtitle;
                }
                searchBtn.SetImageResource(Resource.Drawable.icon_tab_bar_search);
                ColorStateList csl = ColorStateList.ValueOf(ItemView.Context.Resources.GetColor(Resource.Color.my_white));
                searchBtn.ImageTintList = (csl);
                // Method-group delegates for the same method compare equal. Removing before adding
                // therefore keeps exactly one subscription, however often the holder is rebound.
                searchBtn.Click -= SearchBtn_Click;
                searchBtn.Click += SearchBtn_Click;

                // Submitting from the keyboard goes through the same handler as the button.
                searchBar.QueryTextSubmit -= SearchBtn_Click;
                searchBar.QueryTextSubmit += SearchBtn_Click;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        void SearchBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string searchDataModelModelString = null;
                // An empty or whitespace-only query does nothing, and focus is kept.
                if(!string.IsNullOrWhiteSpace(searchBar.Query))
                {
                    // The query is sent to the search screen as a ServiceStack JSON string of
                    // SearchDataModel. Focus is cleared only after navigation has been requested.
                    searchDataModelModelString = JsonSerializer.SerializeToString(new SearchDataModel { SearchString = searchBar.Query });
                    BrowserNavigatorHelper.Navigator.NavigateToSearchScreen(ItemView.Context, searchDataModelModelString);
                    searchBar.ClearFocus();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
