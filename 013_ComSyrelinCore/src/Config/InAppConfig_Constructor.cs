/*
 * Binds the Java InAppConfig constructor that takes a java.util.Set. The managed collection is
 * converted to a Java set and passed through JNI with signature (Ljava/util/Set;)V, and the new
 * object's handle becomes this wrapper's peer.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
    [Register("com/syrelin/core/config/InAppConfig", DoNotGenerateAcw = true)]
    public partial class InAppConfig
    {

        [Register(".ctor", "(Ljava/util/Set;)V", "")]
        public unsafe InAppConfig(ICollection<Java.Lang.Class> optOutActivities) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // This builds a local JNI reference to a Java set made from the collection, and the
            // finally block deletes it even if construction throws.
            IntPtr native_optOutActivities = JavaSet<Java.Lang.Class>.ToLocalJniHandle(optOutActivities);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_optOutActivities);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/util/Set;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/util/Set;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_optOutActivities);
                // Keeps the managed collection reachable until the JNI call has completed.
                GC.KeepAlive(optOutActivities);
            }
        }
    }
}
