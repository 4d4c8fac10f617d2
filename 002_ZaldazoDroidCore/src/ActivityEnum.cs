namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Request codes of screens started for a result, so OnActivityResult knows which one returned.
    /// </summary>
    public enum ActivityEnum
    {
        ProductRotatorActivity = 14
    }
}
