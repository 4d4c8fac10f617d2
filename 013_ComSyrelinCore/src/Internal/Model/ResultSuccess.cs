/*
 * Wraps a Java object implementing INetworkResult that carries one payload, built the same way as
 * ResultFailure except that the only public constructor takes a payload. The Java type parameter T
 * is erased on the managed side, so Data comes back as Java.Lang.Object. The constructor converts
 * the payload to a JNI reference, creates the Java object and releases the reference, and Data
 * calls the Java getter each time.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Syrelin.Core.Internal.Model
{
    [Register("com/syrelin/core/internal/model/ResultSuccess", DoNotGenerateAcw = true)]
    [JavaTypeParameters(new string[] { "T" })]
    public sealed class ResultSuccess : Java.Lang.Object, INetworkResult
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/ResultSuccess", typeof(ResultSuccess));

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

        internal ResultSuccess(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/Object;)V", "")]
        public unsafe ResultSuccess(Java.Lang.Object data) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/Object;)V";

            // A non-zero Handle means a Java instance is already attached to this peer, so
            // constructing again would create a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // The local reference made here is deleted in finally, and KeepAlive holds data's
            // wrapper until the call is done. Neither is freed mid-call, and the reference is not
            // leaked when construction fails.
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
                // Each read calls getData without virtual dispatch and wraps the returned
                // reference, and a null Java value comes back as null.
                return Java.Lang.Object.GetObject<Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
