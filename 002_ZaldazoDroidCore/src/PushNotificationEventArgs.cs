using System;
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Push Notification SyreLin Event Args.
    /// </summary>
    public class PushNotificationEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the payload.
		/// </summary>
		/// <value>The payload.</value>
		public IDictionary<string, object> Payload { get; internal set; }
		/// <summary>
		/// String payload
		/// </summary>
		public string StringPayload { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PushNotificationEventArgs"/> class.
        /// </summary>
        /// <param name="stringPayload">String payload.</param>
        /// <param name="payload">Payload.</param>
		public PushNotificationEventArgs(string stringPayload, IDictionary<string, object> payload)
		{
			StringPayload = stringPayload;
			Payload = payload;
		}

        /// <summary>
        /// StringPayload stays null with this overload.
        /// </summary>
        public PushNotificationEventArgs(IDictionary<string, object> payload)
        {
            Payload = payload;
        }

        /// <summary>
        /// Payload stays null with this overload. Handlers must check which of the two was set.
        /// </summary>
        public PushNotificationEventArgs(string stringPayload)
        {
            StringPayload = stringPayload;
        }
    }
}
