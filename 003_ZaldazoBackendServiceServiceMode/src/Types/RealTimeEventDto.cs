/*
 * A real-time event pushed on a named channel: its type, the entity it concerns, a notification
 * message and free-form metadata.
 */
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class RealTimeEventDto
    {
        public string ChannelName { get; set; }
        public RealTimeEventType EventType { get; set; }
        public string EntityType { get; set; }
        public string EntityId { get; set; }
        public string NotificationMsg { get; set; }
        public Dictionary<string, object> MetaData { get; set; }


        /// <summary>
        /// MetaData starts empty, so keys can be added without a null check.
        /// </summary>
        public RealTimeEventDto()
        {
            MetaData = new Dictionary<string, object>();
        }
    }
}
