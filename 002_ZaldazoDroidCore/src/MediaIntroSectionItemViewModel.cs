namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The intro video item of a profile: the S3 keys of the video and its thumbnail.
    /// </summary>
    public class MediaIntroSectionItemViewModel : ISectionItemViewModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string MediaItemS3Key { get; set; }
        public string MediaItemThumbS3Key { get; set; }
        public bool isAddNewItem { get; set; }
        public bool isEmptyItem { get; set; }
        public string CellClass => "";
    }
}
