/*
 * Wraps a Java object that implements the NetworkResponse interface so managed code can hold it as
 * INetworkResponse. The constructor first checks the handle against the interface type. It then
 * caches a global reference to the object's concrete class, which ThresholdClass reports for
 * method lookups. Dispose frees that reference before the base peer is torn down, and GetObject
 * maps a raw handle to its managed peer.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/NetworkResponse", DoNotGenerateAcw=true)]
	internal class INetworkResponseInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Rest.INetworkResponse {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/NetworkResponse", typeof (INetworkResponseInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class rather than the interface; this
		/// instance owns it, and it is reset to IntPtr.Zero once released.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Syrelin.Core.Internal.Rest.INetworkResponse GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.INetworkResponse> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base-constructor call, so a mismatched handle throws before
			// any peer is set up; the message names the actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.syrelin.core.internal.rest.NetworkResponse'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete means repeated Dispose calls free the global
			// reference only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INetworkResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame, and the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
