namespace Zaldazo.Droid.Core;

public enum SearchType
{
    /// <summary>
    /// Search is zero, so an unset search type is a plain search.
    /// </summary>
    Search = 0,
    AdvancedSearch = 1,
    /// <summary>
    /// The plain search over everything, as named by the search screens.
    /// </summary>
    SearchAll = Search,
    /// <summary>
    /// SearchResultsActivity's search, which takes the advanced search model the feed and See all hand it.
    /// </summary>
    All = AdvancedSearch,
}
