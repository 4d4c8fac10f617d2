namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// One doctor availability status, as listed by AvailabilityStatusTypesRequest and the
    /// advanced search lookups.
    /// </summary>
    public class AvailabilityStatusTypeDto
    {
    }
}
