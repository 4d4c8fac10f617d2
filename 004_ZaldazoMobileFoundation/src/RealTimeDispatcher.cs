/*
 * Turns live messages from a PubNub channel into two static .NET events: structured real-time
 * events and chat messages. StartListening subscribes through PubnubHelper, unwraps each list
 * payload and picks the event by whether the JSON carries an entity type. Subscribers register
 * through custom accessors that refuse a handler already attached. The raise methods call the
 * handlers with a null sender.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Mobile.Foundation
{
    public class GenericRealTimeMessageReceivedEventArgs : EventArgs
    {
        public RealTimeEventDto Message { get; set; }
    }

    public class ChatMessagesReceivedEventArgs : EventArgs
    {
        public List<ChatMessageDto> Messages { get; set; }
    }

    public static class RealTimeDispatcher
    {
        private static EventHandler<GenericRealTimeMessageReceivedEventArgs> _realTimeMessageReceived;
        public static event EventHandler<GenericRealTimeMessageReceivedEventArgs> RealTimeMessageReceived
        {
            add
            {
                // A delegate equal to one already in the invocation list is skipped, so adding the
                // same handler twice still calls it once per message, and one remove detaches it.
                if ((_realTimeMessageReceived == null) || (!_realTimeMessageReceived.GetInvocationList().Contains(value)))
                    _realTimeMessageReceived += value;
            }
            remove
            {
                _realTimeMessageReceived -= value;
            }
        }

        private static EventHandler<ChatMessagesReceivedEventArgs> _chatMessagesReceived;
        public static event EventHandler<ChatMessagesReceivedEventArgs> ChatMessagesReceived
        {
            add
            {
                if ((_chatMessagesReceived == null) || (!_chatMessagesReceived.GetInvocationList().Contains(value)))
                    _chatMessagesReceived += value;
            }
            remove
            {
                _chatMessagesReceived -= value;
            }
        }

        /// <summary>
        /// Public, so other code can raise an event directly; with no handlers attached, the call
        /// does nothing.
        /// </summary>
        public static void OnRealTimeMessageReceived(GenericRealTimeMessageReceivedEventArgs e)
        {
            if (_realTimeMessageReceived != null) _realTimeMessageReceived(null, e);
        }
        public static void OnChatMessagesReceived(ChatMessagesReceivedEventArgs e)
        {
            if (_chatMessagesReceived != null) _chatMessagesReceived(null, e);
        }

        /// <summary>
        /// Only the first element is read, when subscribing.
        /// </summary>
        static string[] Channels;
        public static void StartListening(string[] channelsToListenTo)
        {
            Channels = channelsToListenTo;

            // The Task returned by Subscribe is not awaited, so StartListening returns before the
            // subscription is confirmed. No error callback is passed, so an error affects only
            // that unobserved task.
            PubnubHelper.Subscribe(Channels[0],
                (msg) =>
                {
                    // Payloads that are not a List<object> are dropped; for a list, only its first
                    // element is treated as the message.
                    if (msg is List<object>)
                    {
                        string jsonResult = JsonConvert.SerializeObject((msg as List<object>)[0]);
                        // Every payload is tried as a real-time event first; one that names no
                        // entity type is not an event and is parsed as a chat message.
                        var eventDto = JsonConvert.DeserializeObject<RealTimeEventDto>(jsonResult);

                        if (eventDto?.EntityType != null)
                        {
                            OnRealTimeMessageReceived(new GenericRealTimeMessageReceivedEventArgs() { Message = eventDto });
                        }
                        else
                        {
                            // Reached when the event parse gave null or no entity type; a parsed
                            // chat message is delivered as a one-item list.
                            var chatDto = JsonConvert.DeserializeObject<ChatMessageDto>(jsonResult);

                            if (chatDto != null)
                            {
                                OnChatMessagesReceived(new ChatMessagesReceivedEventArgs() { Messages = new List<ChatMessageDto>() { chatDto } });
                            }
                        }
                    }
                });

        }

        public static void EndListerning()
        {

        }
    }
}
