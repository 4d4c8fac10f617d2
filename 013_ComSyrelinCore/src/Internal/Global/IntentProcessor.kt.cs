/*
 * Calls two static Java overloads named notifyPreProcessListenerIfRequired, one taking a push
 * payload Bundle and one taking an app ID string. Both pass their single argument through JNI as a
 * static void call and release any temporary reference afterwards; no instance of the class is
 * used.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
namespace Com.Syrelin.Core.Internal.Global {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/global/IntentProcessorKt", DoNotGenerateAcw=true)]
	public sealed class IntentProcessorKt : global::Java.Lang.Object {

		/// <summary>
		/// The overloads are told apart only by the JNI signature in their ID strings, which is why
		/// each string includes the parameter type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/global/IntentProcessorKt", typeof (IntentProcessorKt));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// It exists for the runtime's wrapping of Java references; the methods here are static and
		/// need no instance.
		/// </summary>
		internal IntentProcessorKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("notifyPreProcessListenerIfRequired", "(Landroid/os/Bundle;)V", "")]
		public static unsafe void NotifyPreProcessListenerIfRequired (global::Android.OS.Bundle pushPayload)
		{
			const string __id = "notifyPreProcessListenerIfRequired.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Bundle is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((pushPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPayload).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the Bundle's peer alive until the static call returns.
				GC.KeepAlive (pushPayload);
			}
		}

		[global::Android.Runtime.Register ("notifyPreProcessListenerIfRequired", "(Ljava/lang/String;)V", "")]
		public static unsafe void NotifyPreProcessListenerIfRequired (string? appId)
		{
			const string __id = "notifyPreProcessListenerIfRequired.(Ljava/lang/String;)V";
			// This local reference is owned here and deleted in the finally block even when the
			// Java call throws.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}

	}
}
