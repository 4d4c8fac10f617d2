/*
 * Binds the Java GeofenceConfig constructor that takes a boolean. It creates the Java object
 * through JNI with signature (Z)V and attaches the returned handle to this managed wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
    [Register("com/syrelin/core/config/GeofenceConfig", DoNotGenerateAcw = true)]
    public partial class GeofenceConfig
    {
        [Register(".ctor", "(Z)V", "")]
        public unsafe GeofenceConfig(bool isGeofenceEnabled) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isGeofenceEnabled);
            var __r = _members.InstanceMethods.StartCreateInstance("(Z)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Z)V", this, __args);
        }
    }
}
