namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// All is 0 and the default.
    /// </summary>
    public enum RatingFilter //I only used Not Rated
    {
        All,
        TopRated,
        NotRated
    }
}
