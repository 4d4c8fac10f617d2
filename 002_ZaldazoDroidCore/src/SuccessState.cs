namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Row counts returned by the local database: a delete that removed its row returns 1.
    /// </summary>
    public enum SuccessState
    {
        NoResult = 0,
        SuccessfulWithResult = 1
    }
}
