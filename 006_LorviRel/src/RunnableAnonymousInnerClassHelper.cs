using System;

namespace LorviRel
{
    /// <summary>
    /// Marks the sent message delivered, then appends a simulated reply and refreshes the list on
    /// the UI thread.
    /// </summary>
    public class RunnableAnonymousInnerClassHelper : Java.Lang.Object, Java.Lang.IRunnable
    {
        private readonly ChatBaseActivity outerInstance;

        private string messageText;
        private ChatMessageBubble message;

        public RunnableAnonymousInnerClassHelper(ChatBaseActivity outerInstance, string messageText, ChatMessageBubble message)
        {
            this.outerInstance = outerInstance;

            this.messageText = messageText;
            this.message = message;
        }

        public new void Dispose()
        {
        }

        /// <summary>
        /// Hides the base Handle and returns the base Java peer handle.
        /// </summary>
        public new IntPtr Handle
        {
            get { return base.Handle; }
        }

        public void Run()
        {
            message.Status = DeliveryStatusType.Delivered;
            ChatMessageBubble incomingMessage = new ChatMessageBubble();
            incomingMessage.Status = DeliveryStatusType.Sent;
            incomingMessage.Text = messageText;
            incomingMessage.Destination = DestinationType.Incoming;
            incomingMessage.Date = DateTime.Now;
            // The list is changed on the UI thread, through RunOnUiThread, and the adapter is told
            // right afterwards.

            outerInstance.RunOnUiThread(() =>
            {
                outerInstance.Messages.Add(incomingMessage);
                outerInstance.listAdapter.NotifyDataSetChanged();
            });
        }
    }
}
