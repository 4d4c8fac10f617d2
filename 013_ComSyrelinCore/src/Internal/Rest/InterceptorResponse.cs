/*
 * Managed peer for the Java InterceptorResponse class, which wraps a single NetworkResponse. One
 * constructor builds a new Java object from the response. The internal constructor adopts an
 * existing handle without calling Java.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/InterceptorResponse", DoNotGenerateAcw=true)]
	public sealed class InterceptorResponse : global::Java.Lang.Object {
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/InterceptorResponse", typeof (InterceptorResponse));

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
    /// Adopts an existing Java reference; how that reference is released depends on transfer.
    /// </summary>
    internal InterceptorResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "(Lcom/syrelin/core/internal/rest/NetworkResponse;)V", "")]
    public unsafe InterceptorResponse (INetworkResponse response) : base ((nint) 0, JniHandleOwnership.DoNotTransfer)
    {
        // A peer that already has a Java instance attached returns here, so no second Java object
        // is created.
        if (Handle != IntPtr.Zero) return;

        try
        {
            // One slot, matching the single NetworkResponse parameter in the signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/internal/rest/NetworkResponse;)V", GetType (), __args);
            // SetHandle has to run before FinishCreateInstance so construction completes against
            // this peer; the returned local reference is handed over with TransferLocalRef.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/internal/rest/NetworkResponse;)V", this, __args);
        } finally {
            // Without this, response could be collected and its Java reference freed while its
            // handle is still in the argument buffer.
            global::System.GC.KeepAlive (response);
        }
    }
	}
}
