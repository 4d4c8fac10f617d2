/*
 * Abstract message record used by the chat list. It derives from Java.Lang.Object so instances can
 * cross into Java-bound APIs. Subclasses must provide Id, the sender fields, the media flag and
 * the date; the other members are overridable auto-properties.
 */
using System;
using Java.Lang;
using Android.Graphics;

namespace LorviRel
{
    public abstract class ChatMessageBubbleBase : Java.Lang.Object, IJSQMessageData
    {
        public abstract int Id { get; set; }
        public abstract string SenderId { get; set; }
        public abstract string SenderDisplayName { get; set; }
        public abstract bool isMediaMessage { get; set; }
        public abstract DateTime Date { get; set; }
        public virtual string Text { get; set; }
        public virtual IJSQMessageMediaData Media { get; set; }
        public virtual DeliveryStatusType Status { get; set; }
        public virtual DestinationType Destination { get; set; }
        public virtual MessageType MsgType { get; set; }
        public virtual string AvatarImageAWSKey { get; set; }
        public virtual uint Hash { get; set; }

    }
}
