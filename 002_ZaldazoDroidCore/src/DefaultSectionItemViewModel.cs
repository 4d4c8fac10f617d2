namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A plain text item of a profile section, or its "add new" / "empty" placeholder row. Two
    /// items are equal when title and both flags match.
    /// </summary>
    public class DefaultSectionItemViewModel : IDefaultSectionItemViewModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public bool isAddNewItem { get; set; }
        public bool isEmptyItem { get; set; }
        public string CellClass => "";

        public override bool Equals(object obj)
        {
            return obj is DefaultSectionItemViewModel other
                && Title == other.Title
                && isAddNewItem == other.isAddNewItem
                && isEmptyItem == other.isEmptyItem;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(Title, isAddNewItem, isEmptyItem);
        }
    }
}
