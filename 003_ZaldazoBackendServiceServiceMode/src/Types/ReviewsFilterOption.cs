namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are implicit, so keep the order when adding ranges.
    /// </summary>
    public enum ReviewsFilterOption //I only used to Between50To150Reviews, Used to be under 50 reviews and mix between 50 and 150
    {
        LessThan50Reviews,
        Between50To150Reviews,
        Between150To250Reviews,
        Between250To350Reviews,
        Betwen350To450Reviews,
        MoreThan450Reviews,
        From0To50,
        From51To150,
        From151To250,
        From251To350,
        From351To450
    }
}
