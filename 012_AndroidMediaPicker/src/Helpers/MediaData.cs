using Android.Graphics;

namespace AndroidMediaPicker.Helpers
{
    /// <summary>
    /// One picked image or video: where it is (MediaUri, and Path when it is a plain file), what it
    /// is, the bitmaps shown for it, the caption typed for it and whether it was cropped or drawn on.
    /// </summary>
    public class MediaData
    {
        public Android.Net.Uri MediaUri { get; set; }
        public string Path { get; set; }
        public FetchMediaType SelectedMediaType { get; set; }
        public string Caption { get; set; }

        /// <summary>
        /// The full image; unset for videos.
        /// </summary>
        public Bitmap ImageBitmap { get; set; }

        /// <summary>
        /// The image shown in the thumbnail strip: the image itself, or a frame of a video.
        /// </summary>
        public Bitmap ThumbImageBitmap { get; set; }

        /// <summary>
        /// The picker's own entry for this item, handed back to the picker as a preselection.
        /// </summary>
        public Com.Renbelio.Imagepicker.Model.Image PickerData { get; set; }

        public bool IsImageEdited { get; set; }
    }
}
