/*
 * Wraps a Java object that groups an InstanceMeta, an InitConfig and a RemoteConfig given at
 * construction, plus a TaskHandler and a Logger held on the Java side. The three constructor
 * values and the TaskHandler are read through Java getters. Logger reads and writes the Java field
 * directly, so no Java getter or setter logic runs. All members share the static _members, which
 * resolves the JNI IDs named by each __id string. No value is cached in managed code, so each
 * property access is a new JNI call that reflects the Java object's current state.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Syrelin.Core.Internal.Model
{
    [Register("com/syrelin/core/internal/model/SdkInstance", DoNotGenerateAcw = true)]
    public sealed class SdkInstance : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/SdkInstance", typeof(SdkInstance));

        /// <summary>
        /// Field access is by name and type signature: the Java field must be named logger and
        /// typed as the listed Logger class, or the lookup fails.
        /// </summary>
        [Register("logger")]
        public global::Com.Syrelin.Core.Internal.Logger.Logger Logger
        {
            get
            {
                const string __id = "logger.Lcom/syrelin/core/internal/logger/Logger;";
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                // A null Java field comes back as null. Otherwise GetObject takes over the local
                // reference and returns the wrapper.
                return Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "logger.Lcom/syrelin/core/internal/logger/Logger;";
                // value is converted to a local reference that lives only for the SetValue call
                // and is deleted in finally. Assigning null stores a Java null.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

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

        internal SdkInstance(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/syrelin/core/internal/model/InstanceMeta;Lcom/syrelin/core/internal/initialisation/InitConfig;Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;)V", "")]
        public unsafe SdkInstance(InstanceMeta instanceMeta, global::Com.Syrelin.Core.Internal.Initialisation.InitConfig initConfig, global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig config) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/syrelin/core/internal/model/InstanceMeta;Lcom/syrelin/core/internal/initialisation/InitConfig;Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;)V";

            if (Handle != IntPtr.Zero)
                return;

            // Unlike ResultSuccess, the arguments borrow each wrapper's existing Handle instead of
            // making new local references, so nothing is deleted afterwards. A null argument
            // passes a zero handle, which Java sees as null.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // The order must match the Java signature: instance meta, then init config, then
                // remote config.
                __args[0] = new JniArgumentValue(instanceMeta == null ? IntPtr.Zero : instanceMeta.Handle);
                __args[1] = new JniArgumentValue(initConfig == null ? IntPtr.Zero : initConfig.Handle);
                __args[2] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // KeepAlive on all three arguments stops their wrappers from being collected, and
                // their handles released, before the borrowed handles have been used.
                GC.KeepAlive(instanceMeta);
                GC.KeepAlive(initConfig);
                GC.KeepAlive(config);
            }
        }

        public unsafe global::Com.Syrelin.Core.Internal.Initialisation.InitConfig InitConfig
        {
            [Register("getInitConfig", "()Lcom/syrelin/core/internal/initialisation/InitConfig;", "")]
            get
            {
                const string __id = "getInitConfig.()Lcom/syrelin/core/internal/initialisation/InitConfig;";
                // Getters are invoked without virtual dispatch, so the named Java class's own
                // method runs rather than an override.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Initialisation.InitConfig>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe InstanceMeta InstanceMeta
        {
            [Register("getInstanceMeta", "()Lcom/syrelin/core/internal/model/InstanceMeta;", "")]
            get
            {
                const string __id = "getInstanceMeta.()Lcom/syrelin/core/internal/model/InstanceMeta;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return Java.Lang.Object.GetObject<InstanceMeta>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig RemoteConfig
        {
            [Register("getRemoteConfig", "()Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;", "")]
            get
            {
                const string __id = "getRemoteConfig.()Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::Com.Syrelin.Core.Internal.Executor.TaskHandler TaskHandler
        {
            [Register("getTaskHandler", "()Lcom/syrelin/core/internal/executor/TaskHandler;", "")]
            get
            {
                // TaskHandler is not a constructor argument; it is whatever the Java object
                // returns from getTaskHandler.
                const string __id = "getTaskHandler.()Lcom/syrelin/core/internal/executor/TaskHandler;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Executor.TaskHandler>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
