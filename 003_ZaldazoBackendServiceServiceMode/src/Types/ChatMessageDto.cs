/*
 * One chat message passed between a sender and a receiver within a consultation. It carries text
 * or media references, a delivery time token and a push channel name. Client-side flags for typing
 * indicators and media fetching ride along with a free-form metadata dictionary.
 */
using System;
using System.Collections.Generic;
using ServiceStack.DataAnnotations;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ChatMessageDto
    {
        /// <summary>
        /// MetaData starts as an empty dictionary, so code adding keys needs no null check unless
        /// something later assigns null to it.
        /// </summary>
        public ChatMessageDto()
        {
            ShowTypingIndicator = false;
            isTypingIndicatorSignal = false;
            MediaHasBeenfetched = false;
            MetaData = new Dictionary<string, object>();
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
        /// <summary>
        /// Raw image bytes travel inside the message, next to the remote and local media URLs.
        /// </summary>
        public byte[] MediaFuzzyThumbnailImage { get; set; }
        public long DeliveryTimeToken { get; set; }
        public int ChatMessageId { get; set; }

        public bool isTypingIndicatorSignal { get; set; }
        public bool ShowTypingIndicator { get; set; }
        public bool MediaHasBeenfetched { get; set; }

        public double MediaDurationInSeconds { get; set; }

        public string PNChannelName { get; set; }

        public int ConsultationId { get; set; }
        public Dictionary<string, object> MetaData { get; set; }
    }
}
