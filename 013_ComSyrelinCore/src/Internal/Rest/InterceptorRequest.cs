/*
 * Managed peer for the Java InterceptorRequest class, which is built from a Request and a
 * NetworkResponse. The public constructor creates the Java object through its two-argument
 * constructor and binds it to this peer. The internal constructor only wraps a handle that already
 * exists.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/InterceptorRequest", DoNotGenerateAcw=true)]
	public sealed class InterceptorRequest : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/InterceptorRequest", typeof (InterceptorRequest));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java-side instance reaches managed code; no Java constructor runs, and
		/// reference ownership follows transfer.
		/// </summary>
		internal InterceptorRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/syrelin/core/internal/rest/Request;Lcom/syrelin/core/internal/rest/NetworkResponse;)V", "")]
		public unsafe InterceptorRequest(Request request, INetworkResponse response) : base((nint)0, JniHandleOwnership.DoNotTransfer) {
			// If a Java instance is already attached to this peer, the constructor stops here
			// rather than creating a second one.
			if (Handle != IntPtr.Zero) return;

			try {
				// Argument order must match the JNI signature: the Request first, then the
				// response.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// Null arguments go to Java as null references; nothing here checks them.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : request.Handle);
				__args [1] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/internal/rest/Request;Lcom/syrelin/core/internal/rest/NetworkResponse;)V", GetType (), __args);
				// The handle must be bound to this peer between StartCreateInstance and
				// FinishCreateInstance, both called with the same signature and arguments;
				// TransferLocalRef hands the returned local reference to the peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/internal/rest/Request;Lcom/syrelin/core/internal/rest/NetworkResponse;)V", this, __args);
			} finally {
				// Keeps both arguments alive until the Java call has finished with their raw
				// handles.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}
	}
}
