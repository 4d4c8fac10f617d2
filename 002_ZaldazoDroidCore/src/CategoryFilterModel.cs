/*
 * Filter entry that holds a nested container; search also matches its sub-filter titles.
 */
namespace Zaldazo.Droid.Core
{
    public class CategoryFilterModel : IFilterModel
    {
        public FilterContainer SubFilter { get; set; }
    }
}
