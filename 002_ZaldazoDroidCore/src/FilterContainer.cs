/*
 * Describes one filter screen: its title, button labels with defaults, search and reset switches,
 * and the filter list. Filters can also be loaded on demand through the GetFilters event, which
 * GetFiltersAsync raises.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zaldazo.Droid.Core
{
    public class FilterContainer
    {
        public string Title { get; set; }
        public string ResetOptionTitle { get; set; } = "Reset";
        public string ApplyButtonTitle { get; set; } = "Show Results";
        public bool AllowFilterSearch { get; set; }
        public bool AllowReset { get; set; } = true;
        public string SearchPlaceholder { get; set; }
        /// <summary>
        /// Handlers get the container and the filter whose selection the requested list depends on.
        /// </summary>
        public delegate Task<IList<IFilterModel>> GetFiltersEvent(FilterContainer filterContainer, IFilterModel dependentFilter);
        public IList<IFilterModel> Filters { get; set; }
        public bool IsRemoteData { get; set; }

        public async Task<IList<IFilterModel>> GetFiltersAsync(IFilterModel dependentFilter)
        {
            // With no subscriber there is nothing to load, so no filters are returned.
            var handler = GetFilters;
            if (handler == null)
                return null;
            return await handler.Invoke(this, dependentFilter);
        }
        
        public event GetFiltersEvent GetFilters;
    }
}
