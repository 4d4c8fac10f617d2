using Android.Content;
using Android.Graphics;
using Android.Views;

namespace LorviRel
{
    /// <summary>
    /// Base of the chat's file-backed media: the file's URI once it is local (null while it loads), and whether
    /// the bubble is drawn as an outgoing one. The list draws these items in its own row layouts, so they carry
    /// no view of their own.
    /// </summary>
    public abstract class ChatFileBackedMediaItem : JSQMessageMediaData, IJSQMessageMediaData
    {
        public Android.Net.Uri FileURL { get; set; }
        public bool AppliesMediaViewMaskAsOutgoing { get; set; }
        public override View MediaView { get; set; }
        public override View MediaPlaceholderView { get; set; }
    }

    public class ChatPhotoMediaItem : ChatFileBackedMediaItem
    {
        public ChatPhotoMediaItem()
        {
        }

        public Bitmap Image { get; set; }
    }

    public class ChatVideoMediaItem : ChatFileBackedMediaItem
    {
        private readonly Context context;

        public ChatVideoMediaItem(Context context, Android.Net.Uri fileURL, bool isReadyToPlay)
        {
            this.context = context;
            FileURL = fileURL;
            IsReadyToPlay = isReadyToPlay;
        }

        /// <summary>True once the video file is local and can be played.</summary>
        public bool IsReadyToPlay { get; set; }

        public Bitmap VideoThumbnail { get; set; }
    }

    public class ChatAudioMediaItem : ChatFileBackedMediaItem
    {
        public ChatAudioMediaItem(Android.Net.Uri fileURL, bool isReadyToPlay)
        {
            FileURL = fileURL;
            IsReadyToPlay = isReadyToPlay;
        }

        /// <summary>True once the audio file is local and can be played.</summary>
        public bool IsReadyToPlay { get; set; }
    }

    public class ChatPdfMediaItem : ChatFileBackedMediaItem
    {
        public ChatPdfMediaItem()
        {
        }

        public Bitmap PdfThumbnail { get; set; }
    }

    public class ChatFileMediaItem : ChatFileBackedMediaItem
    {
        public ChatFileMediaItem()
        {
        }
    }

    /// <summary>A system message's media: the action view it shows under the text.</summary>
    public class JSQSystemMediaItem : JSQMessageMediaData, IJSQMessageMediaData
    {
        public JSQSystemMediaItem(View view)
        {
            MediaView = view;
        }

        public override View MediaView { get; set; }
        public override View MediaPlaceholderView { get; set; }
    }
}
