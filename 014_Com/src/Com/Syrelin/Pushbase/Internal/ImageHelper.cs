/*
 * Wraps a Java helper that produces an Android Bitmap from a URL string under a chosen
 * CacheStrategy. The one method converts the URL into a Java string and the strategy into its JNI
 * handle, calls the Java method on this instance's Java object, and wraps the Bitmap it returns.
 * The class has no public constructor, so an instance only comes from an existing Java reference.
 */
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using System;
using IJavaObject = Java.Interop.IJavaPeerable;

namespace Com.Syrelin.Pushbase.Internal
{
    [global::Android.Runtime.Register("com/syrelin/pushbase/internal/ImageHelper", DoNotGenerateAcw = true)]
    public sealed class ImageHelper : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI member table for the Java helper class; the instance-method call below and the peer
        /// overrides all resolve through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/syrelin/pushbase/internal/ImageHelper", typeof(ImageHelper));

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
        /// Binds this peer to an existing Java object; transfer controls who owns the reference.
        /// </summary>
        internal ImageHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register("getBitmapFromUrl", "(Ljava/lang/String;Lcom/syrelin/pushbase/internal/CacheStrategy;)Landroid/graphics/Bitmap;", "")]
        public unsafe global::Android.Graphics.Bitmap GetBitmapFromUrl(string url, global::Com.Syrelin.Pushbase.Internal.CacheStrategy cacheStrategy)
        {
            // Local reference to a Java copy of url. The finally releases it even if the Java call
            // throws.
            global::System.IntPtr native_url = JNIEnv.NewString(url);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_url);
                // A null strategy is sent as a Java null reference; what the Java method does with
                // it is decided on the Java side.
                __args[1] = new JniArgumentValue((cacheStrategy == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)cacheStrategy).Handle);
                // A nonvirtual call runs this Java class's own getBitmapFromUrl on the wrapped
                // object.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getBitmapFromUrl.(Ljava/lang/String;Lcom/syrelin/pushbase/internal/CacheStrategy;)Landroid/graphics/Bitmap;", this, __args);
                // GetObject takes over the local reference to the returned Bitmap, and yields null
                // when the Java method returns null.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_url);
                // Keeps the strategy's managed peer reachable until the JNI call has finished, so
                // its handle cannot be released while Java is still using it.
                GC.KeepAlive(cacheStrategy);
            }
        }
    }
}
