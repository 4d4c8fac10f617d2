/*
 * Binds a Java listener interface that receives a Firebase RemoteMessage. It supplies an
 * implementor that turns each onPushReceived call from Java into a managed EventHandler call
 * carrying NonSyreLinPushEventArgs. The sender passed to the implementor's constructor is the
 * sender that handlers see.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase.Listener {

	[Register ("com/syrelin/firebase/listener/NonSyreLinPushListener", "", "Com.Syrelin.Firebase.Listener.INonSyreLinPushListenerInvoker")]
	public interface INonSyreLinPushListener : IJavaObject, IJavaPeerable {
		[Register ("onPushReceived", "(Lcom/google/firebase/messaging/RemoteMessage;)V", "GetOnPushReceived_Lcom_google_firebase_messaging_RemoteMessage_Handler:Com.Syrelin.Firebase.Listener.INonSyreLinPushListenerInvoker, TelneRex")]
		void OnPushReceived (global::Firebase.Messaging.RemoteMessage remoteMessage);
	}

	[Register ("mono/com/syrelin/firebase/listener/NonSyreLinPushListenerImplementor")]
	internal sealed class INonSyreLinPushListenerImplementor : global::Java.Lang.Object, INonSyreLinPushListener {

		object sender;

		/// <summary>
		/// Creates the Java-side object through JNI first, then stores the sender reported to every
		/// handler.
		/// </summary>
		public INonSyreLinPushListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/com/syrelin/firebase/listener/NonSyreLinPushListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<NonSyreLinPushEventArgs> Handler;

		public void OnPushReceived (global::Firebase.Messaging.RemoteMessage remoteMessage)
		{
			// Copying the delegate before testing it prevents a handler removed between the check
			// and the call from causing a null invocation; with no handlers the message is
			// dropped.
			var __h = Handler;
			if (__h != null)
				__h (sender, new NonSyreLinPushEventArgs (remoteMessage));
		}

		/// <summary>
		/// Reads Handler directly, so a null value throws; true means no subscriber remains.
		/// </summary>
		internal static bool __IsEmpty (INonSyreLinPushListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
