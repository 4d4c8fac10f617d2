/*
 * Wraps a Java object that implements INetworkResult and carries one payload object. The Java
 * class is generic in T, but that type argument does not reach managed code, so the payload is
 * exposed as a plain Java.Lang.Object that callers must cast. Instances can be built with or
 * without a payload, and Data calls the Java getData on every read.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Syrelin.Core.Internal.Model
{
    [Register("com/syrelin/core/internal/model/ResultFailure", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "T" })]
    public sealed class ResultFailure : Java.Lang.Object, INetworkResult
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/ResultFailure", typeof(ResultFailure));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal ResultFailure(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ResultFailure() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            if (Handle != IntPtr.Zero)
                return;

            // No arguments are passed, so the Java no-argument constructor alone decides what Data
            // later returns.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        [Register(".ctor", "(Ljava/lang/Object;)V", "")]
        public unsafe ResultFailure(Java.Lang.Object data) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/Object;)V";

            if (Handle != IntPtr.Zero)
                return;

            // data is turned into a local JNI reference, and null becomes a zero handle. That
            // reference belongs to this method and is released in the finally block even if
            // construction throws.
            IntPtr native_data = JNIEnv.ToLocalJniHandle(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_data);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_data);
                // Keeps the managed wrapper of data reachable until after the JNI call, so its
                // Java object cannot be released while the constructor still needs it.
                GC.KeepAlive(data);
            }
        }

        public unsafe Java.Lang.Object Data
        {
            [Register("getData", "()Ljava/lang/Object;", "")]
            get
            {
                const string __id = "getData.()Ljava/lang/Object;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // The getter's local reference is handed to GetObject, which returns a managed
                // wrapper for it, or null for a null reference. Cast the result to the expected
                // payload type.
                return Java.Lang.Object.GetObject<Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
