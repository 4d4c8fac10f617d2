/*
 * Wraps a Java BroadcastReceiver so managed code can create it and call its onReceive. The
 * parameterless constructor creates the Java object through JNI unless a handle is already bound.
 * OnReceive forwards the context and intent to the Java implementation. The class is sealed and
 * its onReceive registration names no handler, so the managed override is only an outgoing call
 * into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using IJavaObject = Java.Interop.IJavaPeerable;

namespace Com.Syrelin.Pushbase.Internal
{
    [global::Android.Runtime.Register("com/syrelin/pushbase/internal/MoEPushReceiver", DoNotGenerateAcw = true)]
    public sealed class MoEPushReceiver : global::Android.Content.BroadcastReceiver
    {

        /// <summary>
        /// JNI member table for the Java receiver class, shared by the constructor, OnReceive and
        /// the peer overrides.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/syrelin/pushbase/internal/MoEPushReceiver", typeof(MoEPushReceiver));

        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java receiver; transfer decides who owns the reference.
        /// </summary>
        internal MoEPushReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call starts the peer with no handle. Construction then follows a fixed order:
        /// allocate the Java object, bind it with SetHandle, then run the Java ()V constructor. The
        /// binding therefore exists before the Java constructor runs.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe MoEPushReceiver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound to this peer. Creating another
            // one would leave one of the two unattached.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [global::Android.Runtime.Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
        public unsafe override void OnReceive(global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)intent).Handle);
                // Dispatches virtually on the Java object, so the Java onReceive implementation
                // handles the broadcast. Null context or intent reaches Java as null.
                _members.InstanceMethods.InvokeAbstractVoidMethod("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
            }
            finally
            {
                // Both peers stay alive until Java returns, so their handles remain valid during
                // onReceive.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(intent);
            }
        }
    }
}
