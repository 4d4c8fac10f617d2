namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are implicit and mirrored in tables, so keep the order.
    /// </summary>
    public enum Gender //I added here values in tblGender. If any changes PLease update two tables
    {
        Male,
        Female,
        NotAvailable,
        Notspec = NotAvailable
    }
}
