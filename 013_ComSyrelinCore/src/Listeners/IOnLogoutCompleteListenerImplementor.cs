/*
 * Java-visible object whose LogoutComplete forwards each logout callback, with its LogoutData, to
 * the .NET Handler field as an event raised with the sender given at construction.
 */
using Android.Runtime;
using Com.Syrelin.Core.Model;
using System;

namespace Com.Syrelin.Core.Listeners {

	[global::Android.Runtime.Register ("mono/com/syrelin/core/listeners/OnLogoutCompleteListenerImplementor")]
	internal sealed class IOnLogoutCompleteListenerImplementor : global::Java.Lang.Object, IOnLogoutCompleteListener
	{
		private object? sender;
		public EventHandler<LogoutCompleteEventArgs>? Handler;

		public IOnLogoutCompleteListenerImplementor (object? sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/syrelin/core/listeners/OnLogoutCompleteListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void LogoutComplete (LogoutData data)
		{
			// Reading Handler once means the null check and the call see the same delegate even if
			// the field changes in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new LogoutCompleteEventArgs (data));

		}

		/// <summary>
		/// Reports true while no handler is attached.
		/// </summary>
		internal static bool __IsEmpty (IOnLogoutCompleteListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
