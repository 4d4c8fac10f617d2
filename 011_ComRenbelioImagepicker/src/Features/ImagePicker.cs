/*
 * Managed view of the Java ImagePicker singleton. Instance reads the Java class's static INSTANCE
 * field on every access and wraps the result. CameraOnly and GetImages call the Java methods
 * nonvirtually through _members and wrap the returned Java objects, which then own their local
 * references.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;
using Android.Content;

namespace Com.Renbelio.Imagepicker.Features
{
    [global::Android.Runtime.Register("com/renbelio/imagepicker/features/ImagePicker", DoNotGenerateAcw = true)]
    public sealed class ImagePicker : global::Java.Lang.Object
    {
        /// <summary>
        /// Each read calls into JNI for the static field; the result is not cached on the managed
        /// side.
        /// </summary>
        [Register("INSTANCE")]
        public static global::Com.Renbelio.Imagepicker.Features.ImagePicker Instance
        {
            get
            {
                // The field ID string joins the field name and its JNI type signature with a dot.
                const string __id = "INSTANCE.Lcom/renbelio/imagepicker/features/ImagePicker;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                // TransferLocalRef gives the local reference from GetObjectValue to the wrapper,
                // so it is released when the wrapper is.
                return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.ImagePicker>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static class handle from _members, unlike the invokers, which keep a global reference to
        /// each instance's class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor, and it is internal, so outside code can obtain an ImagePicker only
        /// by wrapping an existing Java reference, for example through Instance.
        /// </summary>
        internal ImagePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [global::Android.Runtime.Register("cameraOnly", "()Lcom/renbelio/imagepicker/features/cameraonly/ImagePickerCameraOnly;", "")]
        public unsafe global::Com.Renbelio.Imagepicker.Features.Cameraonly.ImagePickerCameraOnly CameraOnly()
        {
            const string __id = "cameraOnly.()Lcom/renbelio/imagepicker/features/cameraonly/ImagePickerCameraOnly;";
            // No arguments, so null is passed instead of an argument array; the nonvirtual call
            // runs ImagePicker's own Java implementation.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Cameraonly.ImagePickerCameraOnly>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// <para>Return selected image list from intent </para>
        /// </summary>
        /// <returns>
        /// 
        /// <para>
        /// List of <c> com.renbelio.imagepicker.model.Image </c> model which contains the id, name, path and image Uri
        /// </para>
        /// </returns>
        /// <param name="intent">
        /// intent received from activity result.
        /// </param>
        [global::Android.Runtime.Register("getImages", "(Landroid/content/Intent;)Ljava/util/List;", "")]
        [System.Obsolete("deprecated")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image> GetImages(global::Android.Content.Intent intent)
        {
            const string __id = "getImages.(Landroid/content/Intent;)Ljava/util/List;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null intent becomes a null JNI reference, so the Java method receives null.
                __args[0] = new JniArgumentValue((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object)intent).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                // The returned Java list is wrapped with TransferLocalRef, which makes the wrapper
                // responsible for freeing the local reference.
                return Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Intent's managed peer reachable until the Java call has returned, so
                // its handle stays valid throughout the call.
                global::System.GC.KeepAlive(intent);
            }
        }

        /// <summary>
        /// Binds the Java class name to this type; Instance, CameraOnly, GetImages and class_ref
        /// all resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/renbelio/imagepicker/features/ImagePicker", typeof(ImagePicker));
    }    
}
