/*
 * Notification contracts: a POST that describes one notification and the channels to use (push, a
 * stored database message, SMS), a POST that sends an SMS text to a mobile number, and a GET and a
 * PUT that read a receiver's notifications and set their read status. In SendNotificationRequest
 * each channel has its own flag and its own message text, so the push, stored and SMS wording can
 * differ for the same event.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel.Shared;

namespace Zaldazo.Backend.Service.ServiceModel
{    
    #region Requests and Responses
    [Route("/Notifications/", "POST")]
    public class SendNotificationRequest : IReturn<SendNotificationResponse>
    {
        public SendNotificationRequest()
        {
            // MetaData starts empty so callers can add entries without checking for null.
            MetaData = new Dictionary<string, object>();
        }

        public String DeviceToken { get; set; }
        public String SNSEndPointArn { get; set; }
        public Int32 ReceiverId { get; set; }
        public Int32 SenderId { get; set; }
        public String ChannelName { get; set; }
        /// <summary>
        /// SendPush pairs with PushMsg, StoreInDB with DbMsg, and SendSMS with SMS; each flag is
        /// false when omitted.
        /// </summary>
        public Boolean SendPush { get; set; }
        public Boolean isVoIPPush { get; set; }
        public String PushMsg { get; set; }
        public Boolean StoreInDB { get; set; }
        public String DbMsg { get; set; }

        public Boolean SendSMS { get; set; }
        public Boolean SetTwilioAsPrimary { get; set; }
        public String SMS { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an omitted date arrives as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public String EntityType { get; set; }  //Related entitity type
        public String EntityId { get; set; }    //Related entity Id
        /// <summary>
        /// Values are typed object, so their runtime types depend on how the serializer reads the
        /// payload.
        /// </summary>
        public Dictionary<string, object> MetaData { get; set; }
    }

    public class SendNotificationResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    
    /// <summary>
    /// Carries only a ready-made SMS text and the target number, with no sender or receiver ids.
    /// </summary>
    [Route("/PINCodeNotifications/", "POST")]
    public class SendSMSNotificationRequest : IReturn<SendSMSNotificationResponse>
    {       
        public String SMS { get; set; }
        public String MobileNumber { get; set; }
    }

    public class SendSMSNotificationResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// /Notifications/7/ fills ReceiverId from the path; on the bare route it comes from the query
    /// string or stays 0.
    /// </summary>
    [Route("/Notifications/{ReceiverId}/", "GET")]
    [Route("/Notifications/", "GET")]
    public class GetUserNotificationRequest : IReturn<GetUserNotificationResponse>
    {
        public Int32 ReceiverId { get; set; }
        public Int32 MaxResults { get; set; }
    }

    public class GetUserNotificationResponse : IHasResponseStatus
    {
        public List<UserNotificationDto> Results { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Same paths as the GET but with PUT, so ServiceStack tells the two apart by verb.
    /// </summary>
    [Route("/Notifications/{ReceiverId}/", "PUT")]
    [Route("/Notifications/", "PUT")]
    public class UpdateUserNotificationStatusRequest : IReturn<UpdateUserNotificationStatusResponse>
    {
        public Int32 ReceiverId { get; set; }
        /// <summary>
        /// A signed byte, not a bool, so the value is a number in the range -128 to 127.
        /// </summary>
        public SByte Read { get; set;}
    }

    public class UpdateUserNotificationStatusResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
