using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// The use cases of the signed-in doctor.
    /// </summary>
    [Route("/Usecases/", "GET")]
    public class UsecasesData : IReturn<SectionItemsDataResponse>
    {
    }

    [Route("/Usecases/", "PUT")]
    public class UpdateUsecasesData : IReturn<UpdateUsecasesDataResponse>
    {
    }

    /// <summary>
    /// Links predefined use cases to the doctor's profile.
    /// </summary>
    [Route("/Usecases/Associate", "POST")]
    public class AssociateUsecasesData : IReturn<UpdateUsecasesDataResponse>
    {
    }

    [Route("/Usecases/", "POST")]
    public class CreateUsecaseData : IReturn<UpdateUsecasesDataResponse>
    {
    }

    public class SectionItemsDataResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    public class UpdateUsecasesDataResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
