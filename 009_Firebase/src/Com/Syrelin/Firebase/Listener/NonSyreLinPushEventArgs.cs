using System;

namespace Com.Syrelin.Firebase.Listener {

	/// <summary>
	/// Carries the push message that NonSyreLinPushListener.onPushReceived was given.
	/// </summary>
	public partial class NonSyreLinPushEventArgs : global::System.EventArgs {

		public NonSyreLinPushEventArgs (global::Firebase.Messaging.RemoteMessage remoteMessage)
		{
			this.remoteMessage = remoteMessage;
		}

		global::Firebase.Messaging.RemoteMessage remoteMessage;

		public global::Firebase.Messaging.RemoteMessage RemoteMessage {
			get { return remoteMessage; }
		}
	}
}
