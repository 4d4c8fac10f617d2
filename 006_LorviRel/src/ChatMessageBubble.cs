/*
 * Concrete chat message with settable fields, constructors for text and media messages, and a
 * system variant whose sender is fixed. The constructors chain so that each path sets the sender,
 * the date, Pending status and the message type, and stores an empty avatar key as null.
 */
using System;

namespace LorviRel
{
    public class ChatMessageBubble : ChatMessageBubbleBase
    {
        public override int Id { get; set; }
        public override string SenderId { get; set; }
        public override string SenderDisplayName { get; set; }
        public override DateTime Date { get; set; }
        public override bool isMediaMessage { get; set; }
        public override string Text { get; set; }
        public override IJSQMessageMediaData Media { get; set; }
        public override DeliveryStatusType Status { get; set; }

        public override MessageType MsgType { get; set; }
        public bool MediaDownloaded { get; set; }

        public override DestinationType Destination { get; set; }


        public override string AvatarImageAWSKey { get; set; }

        public ChatMessageBubble()
        {
        }

        /// <summary>
        /// Text message stamped with the local time and Pending status; an empty avatar key becomes
        /// null, and Id stays 0 until it is assigned.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, string text, string AvatarAwsKey = "", MessageType MsgType = MessageType.TEXT)
        {
            SenderId = senderId;
            SenderDisplayName = displayName;
            Text = text;
            isMediaMessage = false;
            Date = DateTime.Now;
            Status = DeliveryStatusType.Pending;
            AvatarImageAWSKey = AvatarAwsKey == string.Empty ? null : AvatarAwsKey;
            this.MsgType = MsgType;
        }

        /// <summary>
        /// Runs the text constructor, then replaces its current time with the given date.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, DateTime date, string text, string AvatarAwsKey = "", MessageType MsgType = MessageType.TEXT)
            : this(senderId, displayName, text, AvatarAwsKey, MsgType)
        {
            this.Date = date;
        }

        /// <summary>
        /// Shared setup for media messages; Text is left unset here.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, DateTime date, bool isMedia, string AvatarAwsKey = "", MessageType MsgType = MessageType.TEXT)
        {
            SenderId = senderId;
            SenderDisplayName = displayName;
            Date = date;
            isMediaMessage = isMedia;
            this.Status = DeliveryStatusType.Pending;

            AvatarImageAWSKey = AvatarAwsKey == string.Empty ? null : AvatarAwsKey;
            this.MsgType = MsgType;
        }

        /// <summary>
        /// Chains with isMedia true; text is kept only when it has non-whitespace content, so "  "
        /// leaves Text null.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, DateTime date, IJSQMessageMediaData media, string text = null, string AvatarAwsKey = "", MessageType MsgType = MessageType.TEXT)
            : this(senderId, displayName, date, isMedia: true, AvatarAwsKey: AvatarAwsKey, MsgType: MsgType)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                Text = text;
            }
            Media = media;
        }

        /// <summary>
        /// Media message dated now, with no text and no avatar key.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, IJSQMessageMediaData media, MessageType MsgType = MessageType.TEXT)
            : this(senderId, displayName, DateTime.Now, media, null, "", MsgType)
        {
        }


        public void LoadData()
        {

        }

    }

    /// <summary>
    /// SenderId and SenderDisplayName always read "System" and their setters discard values, so the
    /// sender assignments in the base constructors have no effect.
    /// </summary>
    public class ChatSystemMessageBubble : ChatMessageBubble
    {
        public override string SenderId { get { return "System"; } set { } }
        public override string SenderDisplayName { get { return "System"; } set { } }

        public ChatSystemMessageBubble()
        {
        }

        public ChatSystemMessageBubble(string text) : base("System", "System", text, "")
        {
            isMediaMessage = false;
            Media = null;
        }

        public ChatSystemMessageBubble(IJSQMessageMediaData media)
        : base("System", "System", DateTime.Now, media, AvatarAwsKey: "")
        {
            isMediaMessage = true;
        }


    }
}
