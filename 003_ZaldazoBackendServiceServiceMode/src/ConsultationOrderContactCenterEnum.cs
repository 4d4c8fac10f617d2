namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Values are explicit, so they must not be renumbered.
    /// </summary>
    public enum ConsultationOrderContactCenterEnum
    {
        Refunded = 0, // Consult Order has been refunded
        DuplicateOrderItemId = 1 // Consult Order has a duplicate order item id
    }
}
