namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// View types of DeepLinkRecyclerViewAdapter rows.
    /// </summary>
    public enum CondensedCellItem
    {
        LargeText = 0,
        CondensedItem = 1
    }
}
