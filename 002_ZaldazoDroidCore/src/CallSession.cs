/*
 * Plain data holders for call state: CallSession carries one call's session credentials, caller
 * display data, consultation and notification ids, and audio flags, while CallDetails records an
 * item, caller name and consultation id together with whether the user interacted with the related
 * notification.
 */
using System;

namespace Zaldazo.Droid.Core
{
   public class CallSession
    {
        public string SessionId { get; set; }
        public string Token { get; set; }
        public bool IsOutgoingCall { get; set; }
        public bool IsVoiceCall { get; set; }
        public bool IsIncomingCall { get; set; }
        public string CallerName { get; set; }
        public string CallerInfo { get; set; }
        public string CallerImage { get; set; }


        /// <summary>
        /// Both of these flags start as true on every new instance, unlike the other boolean
        /// properties, which start as false.
        /// </summary>
        public bool RouteToSpeaker { get; set; } = true;
        public bool PublishAudio { get; set; } = true;

        public string ConsultationId { get; set; }
        public string ReceiverId { get; set; }
        public int NotificationId { get; set; }

        /// <summary>
        /// Nullable, so it stays null until a start time is assigned.
        /// </summary>
        public DateTime? CallStartTime { get; set; }
        
    }
    public class CallDetails
    {
        public string ItemEntity { get; set; }
        public string Itemid { get; set; }
        public string CallerName { get; set; }
        public string ConsultationID { get; set; }
        public bool Interaction { get; set; }


    }


}
