/*
 * Holds one video's numeric id, its URL, a preview image string and a title.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// YoutubeVideoDataModel
    /// </summary>
    public class YoutubeVideoDataModel
    {

        public int VideoId { get; set; }
        public string VideoUrl { get; set; }
        public string VideoImage { get; set; }
        public string VideoTitle { get; set; }

    }
}
