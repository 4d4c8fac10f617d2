/*
 * One section row: Id, Title, add-new and empty flags, and a read-only CellClass string.
 */
namespace Zaldazo.Droid.Core
{
	public interface ISectionItemViewModel
	{
        int Id { get; set; }
        string Title { get; set; }
        bool isAddNewItem { get; set; }
        bool isEmptyItem { get; set; }
        string CellClass { get; }
    }
}
