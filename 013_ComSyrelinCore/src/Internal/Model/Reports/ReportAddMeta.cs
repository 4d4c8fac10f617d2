/*
 * Wraps a Java object that holds two boolean request flags. Managed code can create it, read both
 * flags and ask Java for a changed copy, all through JNI calls. Every member goes through the
 * shared static _members, which resolves the JNI IDs named by each __id string. No value is kept
 * on the managed side, so each read is a new call into the Java object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Syrelin.Core.Internal.Model.Reports
{
    [Register("com/syrelin/core/internal/model/reports/ReportAddMeta", DoNotGenerateAcw = true)]
    public sealed class ReportAddMeta : Java.Lang.Object
    {
        /// <summary>
        /// Binds the Java class name to this managed type. Each __id is looked up against that
        /// class, so a renamed Java member fails when it is called, not at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/reports/ReportAddMeta", typeof(ReportAddMeta));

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

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists, such as the result of
        /// Copy. transfer says whether this peer takes over the given reference.
        /// </summary>
        internal ReportAddMeta(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(ZZ)V", "")]
        public unsafe ReportAddMeta(bool shouldCloseConnectionAfterRequest, bool shouldAuthenticateRequest) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(ZZ)V";

            // A non-zero Handle means a Java instance is already bound to this peer, so creating
            // another would leave two Java objects for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments go into a stack buffer in the (ZZ) constructor order, close flag first and
            // authenticate flag second. Swapping them silently swaps the flags.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(shouldCloseConnectionAfterRequest);
            __args[1] = new JniArgumentValue(shouldAuthenticateRequest);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            // The handle is set between the two create calls, so the peer holds the new reference
            // before FinishCreateInstance runs.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        public unsafe bool ShouldAuthenticateRequest
        {
            [Register("getShouldAuthenticateRequest", "()Z", "")]
            get
            {
                const string __id = "getShouldAuthenticateRequest.()Z";
                // Each read invokes the Java getter without virtual dispatch, and nothing is
                // cached, so two reads are two JNI calls.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
            }
        }

        public unsafe bool ShouldCloseConnectionAfterRequest
        {
            [Register("getShouldCloseConnectionAfterRequest", "()Z", "")]
            get
            {
                const string __id = "getShouldCloseConnectionAfterRequest.()Z";
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
            }
        }

        [Register("component1", "()Z", "")]
        public unsafe bool Component1()
        {
            const string __id = "component1.()Z";
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
        }

        [Register("component2", "()Z", "")]
        public unsafe bool Component2()
        {
            const string __id = "component2.()Z";
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
        }

        [Register("copy", "(ZZ)Lcom/syrelin/core/internal/model/reports/ReportAddMeta;", "")]
        public unsafe ReportAddMeta Copy(bool shouldCloseConnectionAfterRequest, bool shouldAuthenticateRequest)
        {
            const string __id = "copy.(ZZ)Lcom/syrelin/core/internal/model/reports/ReportAddMeta;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(shouldCloseConnectionAfterRequest);
            __args[1] = new JniArgumentValue(shouldAuthenticateRequest);
            // Copy(true, false) passes close=true and authenticate=false to the Java copy method.
            // GetObject takes over the returned local reference and yields its wrapper.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<ReportAddMeta>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
