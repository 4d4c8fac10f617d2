/*
 * Exposes Java members to C# through raw JNI calls: a camera-module invoker with a `RemoveImage`
 * call, and two view-binding classes with a `Root` getter plus static `Bind` and `Inflate`
 * factories. `RemoveImage` looks up its JNI method ID on first use and caches it in a field. The
 * binding members instead pass a "name.descriptor" key to `_members`, which resolves and invokes
 * the Java method. Returned local references are wrapped as managed objects. A null argument is
 * sent as a zero handle, and the binding factories call `GC.KeepAlive` on each reference argument
 * until the Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features.Camera
{
    // Fixes CS0535 (Missing Interface Implementation)
    [global::Android.Runtime.Register("com/renbelio/imagepicker/features/camera/CameraModule", DoNotGenerateAcw=true)]
    internal partial class ICameraModuleInvoker : Java.Lang.Object, ICameraModule {

        /// <summary>
        /// Cached JNI method ID for `removeImage`. Zero means it has not been looked up yet; the
        /// first call fills it and later calls reuse it.
        /// </summary>
        IntPtr id_removeImage_Landroid_content_Context_;

        public unsafe void RemoveImage (global::Android.Content.Context? context)
        {
            // The lookup on `class_ref` uses the descriptor `(Landroid/content/Context;)V`,
            // meaning one `Context` parameter and a void return. Name and descriptor must match
            // the Java method exactly for the lookup to succeed.
            if (id_removeImage_Landroid_content_Context_ == IntPtr.Zero)
                id_removeImage_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "removeImage", "(Landroid/content/Context;)V");
            // One stack-allocated slot, matching the single parameter in the descriptor.
            JValue* __args = stackalloc JValue [1];
            // A null context becomes a zero handle, which Java receives as null. Otherwise the
            // object's JNI handle is passed.
            __args [0] = new JValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
            // Invokes the cached method ID on this object's own Java handle.
            JNIEnv.CallVoidMethod (((Java.Lang.Object) this).Handle, id_removeImage_Landroid_content_Context_, __args);
        }
    }
}

namespace Com.Renbelio.Imagepicker.Databinding
{
    // Fixes CS1061 (Missing ViewBinding property)
    // Fixes CS0535 (Missing IViewBinding interface)
    // FIXED: Correct JNI signature for AndroidX inflate
    public sealed partial class EfActivityImagePickerBinding : AndroidX.ViewBinding.IViewBinding
    {
        
        // Interface implementation
        public unsafe global::Android.Views.View? Root {
            // Maps the getter to Java `getRoot`. Java declares a `RelativeLayout` return, but it
            // is exposed here as the wider `View` type.
            [global::Android.Runtime.Register ("getRoot", "()Landroid/widget/RelativeLayout;", "")]
            get {
                // The lookup key is the method name, a dot, then the JNI descriptor. It must stay
                // identical to the `Register` attribute above.
                const string __id = "getRoot.()Landroid/widget/RelativeLayout;";
                // The call dispatches virtually on this instance. `TransferLocalRef` hands the
                // returned local reference to the wrapper, which takes ownership of it; a zero
                // handle yields null, so `Root` may be null.
                return global::Java.Lang.Object.GetObject<global::Android.Views.View?>(_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Factory Methods (Fix CS0535)
        [global::Android.Runtime.Register ("bind", "(Landroid/view/View;)Lcom/renbelio/imagepicker/databinding/EfActivityImagePickerBinding;", "")]
        public static unsafe global::Com.Renbelio.Imagepicker.Databinding.EfActivityImagePickerBinding Bind(global::Android.Views.View? rootView)
        {
            // The `finally` block keeps the argument alive even if the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null `rootView` is passed as a zero handle (Java null) rather than being
                // dereferenced.
                __args [0] = new JniArgumentValue ((rootView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
                // Static call resolved from the key string; the key must match the descriptor in
                // the `Register` attribute exactly.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("bind.(Landroid/view/View;)Lcom/renbelio/imagepicker/databinding/EfActivityImagePickerBinding;", __args);
                // Wraps the returned local reference as the binding type, transferring ownership
                // of that reference to the wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Databinding.EfActivityImagePickerBinding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps `rootView` reachable until the Java call finishes, so its handle stays
                // valid while Java uses it.
                GC.KeepAlive (rootView);
            }
        }

        /// <summary>
        /// The single-argument overload maps to Java's static `inflate(LayoutInflater)`.
        /// </summary>
        [global::Android.Runtime.Register ("inflate", "(Landroid/view/LayoutInflater;)Lcom/renbelio/imagepicker/databinding/EfActivityImagePickerBinding;", "")]
        public static unsafe global::Com.Renbelio.Imagepicker.Databinding.EfActivityImagePickerBinding Inflate(global::Android.Views.LayoutInflater? inflater)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((inflater == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inflater).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("inflate.(Landroid/view/LayoutInflater;)Lcom/renbelio/imagepicker/databinding/EfActivityImagePickerBinding;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Databinding.EfActivityImagePickerBinding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (inflater);
            }
        }

        /// <summary>
        /// In this overload's descriptor, `Z` is the Java boolean parameter `attachToParent`.
        /// </summary>
        [global::Android.Runtime.Register ("inflate", "(Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Z)Lcom/renbelio/imagepicker/databinding/EfActivityImagePickerBinding;", "")]
        public static unsafe global::Com.Renbelio.Imagepicker.Databinding.EfActivityImagePickerBinding Inflate(global::Android.Views.LayoutInflater? inflater, global::Android.Views.ViewGroup? parent, bool attachToParent)
        {
            try {
                // Three slots filled in descriptor order: inflater, parent, flag. Reordering them
                // would pass values to the wrong Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((inflater == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inflater).Handle);
                __args [1] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
                // The bool is marshalled directly as a JNI boolean value, not as a handle.
                __args [2] = new JniArgumentValue (attachToParent);
                // Correct Signature: (Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Z)...
                var __rm = _members.StaticMethods.InvokeObjectMethod ("inflate.(Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Z)Lcom/renbelio/imagepicker/databinding/EfActivityImagePickerBinding;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Databinding.EfActivityImagePickerBinding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both reference arguments are kept alive until after the call. The bool is a
                // value and needs no keep-alive.
                GC.KeepAlive (inflater);
                GC.KeepAlive (parent);
            }
        }
    }

    // FIXED: Correct JNI signature for AndroidX inflate
    public sealed partial class EfFragmentImagePickerBinding : AndroidX.ViewBinding.IViewBinding
    {
        // Interface implementation
        public unsafe global::Android.Views.View? Root {
            // Same mapping as the activity binding: Java declares `RelativeLayout`, exposed here
            // as `View`.
            [global::Android.Runtime.Register ("getRoot", "()Landroid/widget/RelativeLayout;", "")]
            get {
                const string __id = "getRoot.()Landroid/widget/RelativeLayout;";
                // Virtual call on this instance. The wrapper takes ownership of the local
                // reference, and a zero handle gives null.
                return global::Java.Lang.Object.GetObject<global::Android.Views.View?>(_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Factory Methods (Fix CS0535)
        [global::Android.Runtime.Register ("bind", "(Landroid/view/View;)Lcom/renbelio/imagepicker/databinding/EfFragmentImagePickerBinding;", "")]
        public static unsafe global::Com.Renbelio.Imagepicker.Databinding.EfFragmentImagePickerBinding Bind(global::Android.Views.View? rootView)
        {
            // Same pattern as the activity `Bind`, but the descriptor returns the fragment binding
            // class.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((rootView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rootView).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("bind.(Landroid/view/View;)Lcom/renbelio/imagepicker/databinding/EfFragmentImagePickerBinding;", __args);
                // The wrapper is created with the fragment binding type named in the descriptor.
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Databinding.EfFragmentImagePickerBinding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (rootView);
            }
        }

        /// <summary>
        /// One-argument `inflate` overload for the fragment layout.
        /// </summary>
        [global::Android.Runtime.Register ("inflate", "(Landroid/view/LayoutInflater;)Lcom/renbelio/imagepicker/databinding/EfFragmentImagePickerBinding;", "")]
        public static unsafe global::Com.Renbelio.Imagepicker.Databinding.EfFragmentImagePickerBinding Inflate(global::Android.Views.LayoutInflater? inflater)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((inflater == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inflater).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("inflate.(Landroid/view/LayoutInflater;)Lcom/renbelio/imagepicker/databinding/EfFragmentImagePickerBinding;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Databinding.EfFragmentImagePickerBinding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (inflater);
            }
        }

        /// <summary>
        /// Three-argument overload: `LayoutInflater`, `ViewGroup`, then boolean `Z`.
        /// </summary>
        [global::Android.Runtime.Register ("inflate", "(Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Z)Lcom/renbelio/imagepicker/databinding/EfFragmentImagePickerBinding;", "")]
        public static unsafe global::Com.Renbelio.Imagepicker.Databinding.EfFragmentImagePickerBinding Inflate(global::Android.Views.LayoutInflater? inflater, global::Android.Views.ViewGroup? parent, bool attachToParent)
        {
             try {
                // Slot order must follow the descriptor: inflater, parent, `attachToParent`.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((inflater == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inflater).Handle);
                __args [1] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
                __args [2] = new JniArgumentValue (attachToParent);
                // Correct Signature: (Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Z)...
                var __rm = _members.StaticMethods.InvokeObjectMethod ("inflate.(Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Z)Lcom/renbelio/imagepicker/databinding/EfFragmentImagePickerBinding;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Databinding.EfFragmentImagePickerBinding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps `inflater` and `parent` reachable until the static Java call has returned.
                GC.KeepAlive (inflater);
                GC.KeepAlive (parent);
            }
        }
    }
}
