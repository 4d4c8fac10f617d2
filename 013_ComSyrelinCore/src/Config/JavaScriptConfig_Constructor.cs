/*
 * Binds the Java JavaScriptConfig constructor that takes a boolean. It creates the Java object
 * through JNI with signature (Z)V and attaches the returned handle to this managed wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
    [Register("com/syrelin/core/config/JavaScriptConfig", DoNotGenerateAcw = true)]
    public partial class JavaScriptConfig
    {
        [Register(".ctor", "(Z)V", "")]
        public unsafe JavaScriptConfig(bool isJavaScriptEnabled) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isJavaScriptEnabled);
            var __r = _members.InstanceMethods.StartCreateInstance("(Z)V", GetType(), __args);
            // TransferLocalRef gives this wrapper ownership of the local reference returned by
            // StartCreateInstance.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Z)V", this, __args);
        }
    }
}
