/*
 * Defines a use-case section item with an id, a secondary id and titles in three languages.
 * UsecasesSectionItemDto adds nothing to the class IUsecasesSectionItemDto it derives from.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class IUsecasesSectionItemDto : ISectionItemDto
    {
        public int Id { get; set; }
        public int SecondaryId { get; set; }
        public string Title_En { get; set; }
        public string Title_Ar { get; set; }
        public string Title_Tr { get; set; }
    }
    public class UsecasesSectionItemDto : IUsecasesSectionItemDto
    {
    }

}
