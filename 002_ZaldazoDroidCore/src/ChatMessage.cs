/*
 * SQLite row for one chat message, read and written through ChatMessageRepository and stored in
 * the shared ZaldazoDB.db3 file. Messages are grouped by ChatRoomId, and ReceivedTimeStamp and
 * SenderId decide which rows the repository's partial room deletion removes.
 */
using System;
using SQLite;
using LorviRel;

namespace Zaldazo.Droid.Core
{
    public class ChatMessage : IBusinessEntity
    {
        public ChatMessage()
        {

        }

        #region Properties 

        /// <summary>
        /// Zero marks an unsaved message: ZaldazoDatabase.SaveItem inserts when Id is 0 and updates
        /// otherwise.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Indexed because the repository selects and deletes messages by room.
        /// </summary>
        [Indexed]
        public int ChatRoomId { get; set; }

        public DateTime Date { get; set; }

        public string TimeToken { get; set; }
        public MessageType Type { get; set; }

        public DeliveryStatusType Status { get; set; }

        public DestinationType Destination { get; set; }


        public string SenderId { get; set; }

        public string ReceiverId { get; set; }

        public string SenderDisplayName { get; set; }

        public string MessageText { get; set; }

        public string LocalMediaItemFileUrl { get; set; }

        public string MediaThumbnailLocalUrl { get; set; }

        public string RemoteMediaItemS3Url { get; set; }

        public bool MediaHasBeenfetched { get; set; }
        public double MediaDurationInSeconds { get; set; }

        public string AdditionalData { get; set; }

        public string ForTest { get; set; }

        public DateTime ReceivedTimeStamp { get; set; }


        #endregion
    }

}
