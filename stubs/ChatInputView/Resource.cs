// Stand-in for Xamarin.Android.ChatInputView's Resource class: the ids of the views the library makes (the message
// bar's buttons and box, the attachment panel's option rows), as a bound library's Resource.designer.cs carries them.
namespace Xamarin.Android.ChatInputView
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int chatInputAttachment = 0x7f7e0001;
            public const int chatInputMessage = 0x7f7e0002;
            public const int chatInputCamera = 0x7f7e0003;
            public const int chatInputSend = 0x7f7e0004;
            public const int attachmentDocument = 0x7f7e0005;
            public const int attachmentCamera = 0x7f7e0006;
            public const int attachmentGallery = 0x7f7e0007;
        }
    }
}
