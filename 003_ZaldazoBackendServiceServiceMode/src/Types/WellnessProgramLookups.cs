namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// A tag (use case) of a wellness program.
    /// </summary>
    public class WellnessProgramTagDto
    {
    }

    /// <summary>
    /// A category of wellness programs, as listed by WellnessProgramsLookupRequest.
    /// </summary>
    public class WellnessProgramCategory
    {
    }

    /// <summary>
    /// A medical care type related to wellness programs, as listed by WellnessProgramsLookupRequest.
    /// </summary>
    public class WellnessProgramsRelatedMedicalCareType
    {
    }
}
