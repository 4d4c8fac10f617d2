/*
 * Holds the views of one chat row so the list can fill it without searching the view tree again.
 * The constructor finds the views every row has, plus the media stub. The media fields stay null
 * until an InflateMedia call runs. A ViewStub can be inflated only once, because inflating removes
 * it from its parent. Each holder therefore takes one media kind for its lifetime, and a second
 * InflateMedia call fails. Which media fields get set depends on which ids the chosen layout
 * contains.
 */
using Android.Views;
using Android.Widget;

namespace LorviRel
{
    /// <summary>
    /// The views of one chat_message_layout row. The row's media part is a ViewStub: each InflateMedia*ItemLayout
    /// call replaces it with that media kind's layout and picks up the views that layout holds (views of the
    /// other kinds stay null).
    /// </summary>
    public class ChatMessageViewHolder : Java.Lang.Object
    {
        private readonly View itemView;
        private readonly ViewStub mediaItemStub;
        /// <summary>
        /// Set only by InflateMediaItem; it stays null before that, or when the media layout has no
        /// spinner.
        /// </summary>
        private ProgressBar loadingIndicator;

        public TextView tvDateHeader;
        public ImageView imgViewAvatar;
        public View BubbleContainer;
        public View msgContainerLayout;
        public TextView MsgSendeerDisplayName;
        public TextView MessageTextTextView;
        public View msgBottomLayout;
        public TextView TimeStampTextView;
        public ImageView ImgViewMessageStatus;
        public ImageView imgViewFailedActionButton;

        public ViewGroup MediaItemContainer;
        public ImageView ImgViewItemMedia;
        public ImageView ImgViewItemMediaOverlay;
        public TextView ImgViewItemMediaText;
        public TextView TextViewItemText;

        public View mediaItemAudioBarContainer;
        public ImageView audioAvatarImage;
        public ImageView mPlayMedia;
        public ImageView mPauseMedia;
        public SeekBar mMediaSeekBar;
        public TextView mRunTime;
        public TextView mDateTime;

        public ChatMessageViewHolder(View v)
        {
            itemView = v;
            tvDateHeader = v.FindViewById<TextView>(Resource.Id.tvDateHeader);
            imgViewAvatar = v.FindViewById<ImageView>(Resource.Id.imgViewAvatar);
            BubbleContainer = v.FindViewById<View>(Resource.Id.BubbleContainer);
            msgContainerLayout = v.FindViewById<View>(Resource.Id.msgContainerLayout);
            MsgSendeerDisplayName = v.FindViewById<TextView>(Resource.Id.MsgSendeerDisplayName);
            MessageTextTextView = v.FindViewById<TextView>(Resource.Id.MessageTextTextView);
            msgBottomLayout = v.FindViewById<View>(Resource.Id.msgBottomLayout);
            TimeStampTextView = v.FindViewById<TextView>(Resource.Id.TimeStampTextView);
            ImgViewMessageStatus = v.FindViewById<ImageView>(Resource.Id.ImgViewMessageStatus);
            imgViewFailedActionButton = v.FindViewById<ImageView>(Resource.Id.imgViewFailedActionButton);
            // Null if the row layout has no stub with this id, and then any InflateMedia call
            // fails on it.
            mediaItemStub = v.FindViewById<ViewStub>(Resource.Id.mediaItemStub);
        }

        public void InflateMediaPhotoItemLayout() => InflateMediaItem(Resource.Layout.chat_media_photo_item);
        public void InflateMediaVideoItemLayout() => InflateMediaItem(Resource.Layout.chat_media_video_item);
        public void InflateMediaAudioItemLayout() => InflateMediaItem(Resource.Layout.chat_media_audio_item);
        public void InflateMediaPdfItemLayout() => InflateMediaItem(Resource.Layout.chat_media_pdf_item);
        public void InflateMediaFileItemLayout() => InflateMediaItem(Resource.Layout.chat_media_file_item);

        private void InflateMediaItem(int layoutResId)
        {
            // LayoutResource has to be assigned before Inflate, which reads it; the returned view
            // is the root of the inflated layout.
            mediaItemStub.LayoutResource = layoutResId;
            var media = mediaItemStub.Inflate();
            // Null when the media layout's root is not a ViewGroup.
            MediaItemContainer = media as ViewGroup;
            // Every lookup is tried whatever the kind; any id the layout lacks comes back null, so
            // a photo layout without audio controls leaves those fields null.
            ImgViewItemMedia = media.FindViewById<ImageView>(Resource.Id.ImgViewItemMedia);
            ImgViewItemMediaOverlay = media.FindViewById<ImageView>(Resource.Id.ImgViewItemMediaOverlay);
            ImgViewItemMediaText = media.FindViewById<TextView>(Resource.Id.ImgViewItemMediaText);
            TextViewItemText = media.FindViewById<TextView>(Resource.Id.TextViewItemText);
            mediaItemAudioBarContainer = media.FindViewById<View>(Resource.Id.mediaItemAudioBarContainer);
            audioAvatarImage = media.FindViewById<ImageView>(Resource.Id.audioAvatarImage);
            mPlayMedia = media.FindViewById<ImageView>(Resource.Id.mPlayMedia);
            mPauseMedia = media.FindViewById<ImageView>(Resource.Id.mPauseMedia);
            mMediaSeekBar = media.FindViewById<SeekBar>(Resource.Id.mMediaSeekBar);
            mRunTime = media.FindViewById<TextView>(Resource.Id.mRunTime);
            mDateTime = media.FindViewById<TextView>(Resource.Id.mDateTime);
            loadingIndicator = media.FindViewById<ProgressBar>(Resource.Id.mediaItemLoadingIndicator);
        }

        /// <summary>Shows the media item's spinner (the media is still loading).</summary>
        public void ShowLoadingIndicators()
        {
            // Both indicator methods do nothing before a media layout is inflated.
            if (loadingIndicator != null)
                loadingIndicator.Visibility = ViewStates.Visible;
        }

        public void HideLoadingIndicators()
        {
            // Gone rather than Invisible, so the hidden spinner takes no space.
            if (loadingIndicator != null)
                loadingIndicator.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Asks the whole row to measure and lay out again, for example after a media view changes
        /// size.
        /// </summary>
        public void RequestLayout() => itemView.RequestLayout();
    }

    /// <summary>The views of one chat_system_msg_layout row.</summary>
    public class ChatSystemMessageViewHolder : Java.Lang.Object
    {
        /// <summary>
        /// This holder has no constructor that looks views up, so its fields stay null until they
        /// are assigned from outside.
        /// </summary>
        public TextView tvMsgText;
        public LinearLayout mediaActionsContainer;
        public TextView tvDateHeader;
    }
}
