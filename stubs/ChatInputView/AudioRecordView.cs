// Stand-in for Xamarin.Android.ChatInputView (namespace Xamarin.Android.ChatInputView.Lib.AudioRecordView): the
// chat screen's root view, a port of the AudioRecordView library: the screen's layout on top, then the panel of
// attachment options and the message bar (attachment button, message box, camera and send buttons), with the
// library's view ids (Resource.Id).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Xamarin.Android.ChatInputView.Lib.AudioRecordView
{
    public class AudioRecordView : LinearLayout
    {
        /// <summary>What a send carries: typed text or a voice recording.</summary>
        public enum MessageType
        {
            TEXT,
            AUDIO
        }

        internal EditText MessageView { get; }
        internal ImageView SendView { get; }
        internal ImageView AttachmentView { get; }
        internal ImageView CameraView { get; }
        internal LinearLayout AttachmentOptionsView { get; }
        internal Action<AttachmentOption> AttachmentOptionPicked;

        public AudioRecordView(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;

            AttachmentOptionsView = new LinearLayout(context) { Orientation = Orientation.Horizontal, Visibility = ViewStates.Gone };
            foreach (var option in AttachmentOption.GetDefaultList())
            {
                var optionView = new TextView(context) { Text = option.getTitle(), Id = option.ViewId };
                var picked = option;
                optionView.Click += (sender, e) => AttachmentOptionPicked?.Invoke(picked);
                AttachmentOptionsView.AddView(optionView);
            }
            AddView(AttachmentOptionsView);

            var bar = new LinearLayout(context) { Orientation = Orientation.Horizontal };
            AttachmentView = new ImageView(context) { Id = Resource.Id.chatInputAttachment };
            MessageView = new EditText(context) { Id = Resource.Id.chatInputMessage };
            CameraView = new ImageView(context) { Id = Resource.Id.chatInputCamera };
            SendView = new ImageView(context) { Id = Resource.Id.chatInputSend };
            bar.AddView(AttachmentView);
            bar.AddView(MessageView);
            bar.AddView(CameraView);
            bar.AddView(SendView);
            AddView(bar);
        }
    }

    /// <summary>One entry of the attachment panel.</summary>
    public class AttachmentOption
    {
        public const int DOCUMENT_ID = 101;
        public const int CAMERA_ID = 102;
        public const int GALLERY_ID = 103;

        readonly int id;
        readonly string title;

        public AttachmentOption(int id, string title)
        {
            this.id = id;
            this.title = title;
        }

        public int getId()
        {
            return id;
        }

        /// <summary>The view id of the option's row in the attachment panel.</summary>
        internal int ViewId => id == DOCUMENT_ID ? Resource.Id.attachmentDocument : id == CAMERA_ID ? Resource.Id.attachmentCamera : Resource.Id.attachmentGallery;

        internal string getTitle()
        {
            return title;
        }

        internal static List<AttachmentOption> GetDefaultList()
        {
            return new List<AttachmentOption>
            {
                new AttachmentOption(DOCUMENT_ID, "Document"),
                new AttachmentOption(CAMERA_ID, "Camera"),
                new AttachmentOption(GALLERY_ID, "Gallery"),
            };
        }
    }
}
