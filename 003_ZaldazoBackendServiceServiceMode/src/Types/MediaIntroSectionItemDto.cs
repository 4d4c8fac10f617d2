/*
 * Section item that points at a media file and its thumbnail by storage key, with an id and a
 * title.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class MediaIntroSectionItemDto : IMediaIntroSectionItemDto
    {
        public int Id { get; set; }

        public string Title { get; set; }
        public string MediaItemS3Key { get; set;  }
        public string MediaItemThumbS3Key { get; set; }

    }
}
