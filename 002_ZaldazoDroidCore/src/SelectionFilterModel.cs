/*
 * Selectable filter option carrying a selected flag and a multi-select flag.
 */
namespace Zaldazo.Droid.Core
{
    public class SelectionFilterModel : IFilterModel
    {
        public bool IsSelected { get; set; }
        
        public bool AllowMultiSelect { get; set; }
    }
}
