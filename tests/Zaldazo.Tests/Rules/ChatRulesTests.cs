using Xunit;
using Zaldazo.Droid.Core.Helpers.FilePreview;

namespace Zaldazo.Tests.Rules
{
    /// <summary>The chat's attachment type checks (FileIOUtils), which decide the message type an attached file is sent as.</summary>
    public class ChatRulesTests
    {
        // The chat asks in this order: image, video, audio, pdf, else a plain file.
        static string KindOf(string extension) =>
            FileIOUtils.IsImage(extension) ? "image" : FileIOUtils.IsVideo(extension) ? "video"
            : FileIOUtils.IsAudio(extension) ? "audio" : FileIOUtils.IsPdf(extension) ? "pdf" : "file";

        [Theory]
        [InlineData(".jpg", "image")]
        [InlineData(".m4p", "video")] // listed as audio too: video is asked first
        [InlineData(".m4a", "audio")]
        [InlineData(".pdf", "pdf")]
        [InlineData(".docx", "file")]
        [InlineData(null, "file")]
        public void Attachment_extension_decides_the_message_type(string extension, string kind) =>
            Assert.Equal(kind, KindOf(extension));
    }
}
