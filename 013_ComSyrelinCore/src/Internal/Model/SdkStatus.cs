/*
 * Wraps a Java object built from a single enabled flag. Construction passes the flag to the Java
 * constructor. IsEnabled and Component1 each call a Java boolean method, and Copy asks the Java
 * side for an object built with a new flag value. Every call goes through the shared static
 * _members, which resolves the JNI IDs named by each __id string.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Syrelin.Core.Internal.Model
{
    [Register("com/syrelin/core/internal/model/SdkStatus", DoNotGenerateAcw = true)]
    public sealed class SdkStatus : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/SdkStatus", typeof(SdkStatus));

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

        internal SdkStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Z)V", "")]
        public unsafe SdkStatus(bool isEnabled) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Z)V";

            // A non-zero Handle means a Java object is already bound to this peer, so no second
            // one is created.
            if (Handle != IntPtr.Zero)
                return;

            // The single boolean goes in a one-slot stack buffer matching the (Z)V constructor
            // signature, and the buffer lives only for this call.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isEnabled);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        public unsafe bool IsEnabled
        {
            [Register("isEnabled", "()Z", "")]
            get
            {
                const string __id = "isEnabled.()Z";
                // Not cached: every read invokes isEnabled on the Java object, so the value always
                // comes from Java.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
            }
        }

        [Register("component1", "()Z", "")]
        public unsafe bool Component1()
        {
            const string __id = "component1.()Z";
            // This is a separate method lookup and JNI call from IsEnabled.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
        }

        [Register("copy", "(Z)Lcom/syrelin/core/internal/model/SdkStatus;", "")]
        public unsafe SdkStatus Copy(bool isEnabled)
        {
            const string __id = "copy.(Z)Lcom/syrelin/core/internal/model/SdkStatus;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isEnabled);
            // Copy(false) sends false to the Java copy method and wraps the returned local
            // reference, giving null if Java returns null.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<SdkStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
