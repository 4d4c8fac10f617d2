using System.Collections.Generic;
using Xunit;
using Zaldazo.Droid.Core.Helpers.FilePreview;

namespace Zaldazo.Tests.Rules
{
    /// <summary>The chat's rules: the attachment type checks (FileIOUtils), which decide the message type an attached file is
    /// sent as, and the publish answer that decides a sent message's delivery state.</summary>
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

        // A sent message is marked Sent only on PubNub's four-part success answer [1, "Sent", timetoken, channel];
        // an error answer, or a success answer of another shape, marks it Failed.
        [Fact]
        public void A_message_counts_as_sent_only_on_the_four_part_success_answer()
        {
            var chat = new Zaldazo.UserApp.Droid.ConsultationChatActivity();
            Assert.True(chat.PublishedMessageStatusCallback(new List<object> { 1, "Sent", "17654321000000000", "consultation_9131" }));
            Assert.False(chat.PublishedMessageStatusCallback(new List<object> { 0, "Message Too Large", "17654321000000000", "consultation_9131" }));
            Assert.False(chat.PublishedMessageStatusCallback(new List<object> { 1, "Sent", "17654321000000000" }));
            Assert.False(chat.PublishedMessageStatusCallback(null));
        }
    }
}
