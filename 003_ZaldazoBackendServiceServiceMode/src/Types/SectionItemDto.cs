/*
 * Smallest section item, carrying only an id and usable wherever an ISectionItemDto is expected.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class SectionItemDto : ISectionItemDto
    {
        public int Id { get; set; }
    }
}
