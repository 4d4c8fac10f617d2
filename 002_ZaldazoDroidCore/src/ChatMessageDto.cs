/*
 * Serializable message payload, separate from the ChatMessage table row, with optional media
 * fields, a typing-indicator signal and an embedded push notification block. Newtonsoft writes
 * each property under its own name, except those renamed by JsonProperty, which give the nested
 * "pn_apns" / "aps" shape carrying alert, badge and sound.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System;

namespace Zaldazo.Droid.Core
{
    [Serializable]
    public class ChatMessageDto
    {
        /// <summary>
        /// Sets the three flags to false explicitly, so a new DTO is a plain message with no typing
        /// signal and no fetched media.
        /// </summary>
        public ChatMessageDto()
        {
            ShowTypingIndicator = false;
            isTypingIndicatorSignal = false;
            MediaHasBeenfetched = false;
        }
        public string SenderId { get; set; }
        public string ReceiverId { get; set; }
        public string SenderDisplayName { get; set; }
        public DateTime CreationDate { get; set; }
        public MessageType ChatMessageType { get; set; }
        public SystemActionType SystemActionType { get; set; }
        public string MessageText { get; set; }
        public string RemoteMediaItemS3Url { get; set; }
        public string LocalMediaItemFileUrl { get; set; }
        public byte[] MediaFuzzyThumbnailImage { get; set; }
        public long DeliveryTimeToken { get; set; }
        public Int32 ChatMessageId { get; set; }
        public bool isTypingIndicatorSignal { get; set; }
        public bool ShowTypingIndicator { get; set; }
        public bool MediaHasBeenfetched { get; set; }
        public double MediaDurationInSeconds { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "pn_apns")]
        public pn_apns PushNotification { get; set; }

        public bool pn_debug { get; set; }

    }

    public class pn_apns
    {
        public pn_apns()
        {
        }
        [Newtonsoft.Json.JsonProperty(PropertyName = "aps")]
        public aps APNSMessag { get; set; }

    }

    public class aps
    {

        public string alert { get; set; }

        public int badge { get; set; }

        public string sound { get; set; }
    }

    /// <summary>
    /// Holds only the push block and debug flag, under the same "pn_apns" JSON name that
    /// ChatMessageDto uses.
    /// </summary>
    public class PubNubPushNotification
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "pn_apns")]
        public pn_apns PushNotification { get; set; }

        public bool pn_debug { get; set; }
    }
}
