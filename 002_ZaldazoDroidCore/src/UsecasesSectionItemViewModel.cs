/*
 * Plain data for one use-case entry: an id, a title, a use-case type and add-new or empty flags.
 * The cell class is always empty, and the text label margin is a fixed 25.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    public class UsecasesSectionItemViewModel : ISectionItemViewModel
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public bool isAddNewItem { get; set; }
        public bool isEmptyItem { get; set; }

        public UsecasesTypeFilter UsecasesType;
        public string CellClass => "";
        public UsecasesSectionItemViewModel() { }

        public int TextLabelWidthMargins => 25;
    }
}
