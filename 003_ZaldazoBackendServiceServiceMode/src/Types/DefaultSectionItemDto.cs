/*
 * Minimal section item with an id and a single title field.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DefaultSectionItemDto : IDefaultSectionItemDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
