/*
 * Wraps a Java object that implements the ImagePickerComponents interface, so managed code can
 * read its four getters: app context, camera module, image file loader and image loader. The
 * constructor checks the handle's Java type first, then keeps a global reference to the object's
 * class. Each getter uses that class reference to look up its method ID on first use and reuses it
 * afterwards. The static n_ callbacks work in the other direction: Java calls them with a native
 * handle, they find the managed implementation, and they return its property as a local JNI
 * handle. Dispose releases the class reference before the base disposal runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerComponents']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerComponents", DoNotGenerateAcw=true)]
	internal class IImagePickerComponentsInvoker : global::Java.Lang.Object, IImagePickerComponents {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, taken from GetObjectClass in the
		/// constructor, so it may be a concrete implementing class rather than the interface. Every
		/// getter resolves its method ID against it. It is zero after Dispose.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// Binds the interface's JNI name to this type; java_class_ref comes from it and is what
		/// Validate tests handles against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/ImagePickerComponents", typeof (IImagePickerComponentsInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class reference rather than the interface class used by
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IImagePickerComponents GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImagePickerComponents> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer state exists; the message names the handle's actual
		/// Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.renbelio.imagepicker.features.ImagePickerComponents"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted only while it is non-zero, and the field is zeroed
			// afterwards, so a second Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImagePickerComponentsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so later getter calls can use it, and
			// the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate created lazily on the first handler request and kept for later requests, so
		/// every registration gets the same instance.
		/// </summary>
		static Delegate cb_getAppContext;
#pragma warning disable 0169
		static Delegate GetGetAppContextHandler ()
		{
			if (cb_getAppContext == null)
				cb_getAppContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppContext);
			return cb_getAppContext;
		}

		static IntPtr n_GetAppContext (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the Java caller as owner of native__this; the managed peer only
			// borrows it.
			global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property value is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AppContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// A zero value means the method ID has not been looked up yet; after the first lookup it
		/// is reused for every call on this instance.
		/// </summary>
		IntPtr id_getAppContext;
		public global::Android.Content.Context AppContext {
			get {
				if (id_getAppContext == IntPtr.Zero)
					id_getAppContext = JNIEnv.GetMethodID (class_ref, "getAppContext", "()Landroid/content/Context;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// managed wrapper, so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (Handle, id_getAppContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCameraModule;
#pragma warning disable 0169
		static Delegate GetGetCameraModuleHandler ()
		{
			if (cb_getCameraModule == null)
				cb_getCameraModule = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraModule);
			return cb_getCameraModule;
		}

		static IntPtr n_GetCameraModule (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CameraModule);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy method-ID cache and ownership transfer as AppContext, for the camera module
		/// getter.
		/// </summary>
		IntPtr id_getCameraModule;
		public global::Com.Renbelio.Imagepicker.Features.Camera.ICameraModule CameraModule {
			get {
				if (id_getCameraModule == IntPtr.Zero)
					id_getCameraModule = JNIEnv.GetMethodID (class_ref, "getCameraModule", "()Lcom/renbelio/imagepicker/features/camera/CameraModule;");
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Camera.ICameraModule> (JNIEnv.CallObjectMethod  (Handle, id_getCameraModule), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getImageFileLoader;
#pragma warning disable 0169
		static Delegate GetGetImageFileLoaderHandler ()
		{
			if (cb_getImageFileLoader == null)
				cb_getImageFileLoader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageFileLoader);
			return cb_getImageFileLoader;
		}

		static IntPtr n_GetImageFileLoader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageFileLoader);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern for the file loader getter; the Java return type in the signature must
		/// match the bound interface, or GetMethodID finds nothing.
		/// </summary>
		IntPtr id_getImageFileLoader;
		public global::Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoader ImageFileLoader {
			get {
				if (id_getImageFileLoader == IntPtr.Zero)
					id_getImageFileLoader = JNIEnv.GetMethodID (class_ref, "getImageFileLoader", "()Lcom/renbelio/imagepicker/features/fileloader/ImageFileLoader;");
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoader> (JNIEnv.CallObjectMethod  (Handle, id_getImageFileLoader), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getImageLoader;
#pragma warning disable 0169
		static Delegate GetGetImageLoaderHandler ()
		{
			if (cb_getImageLoader == null)
				cb_getImageLoader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageLoader);
			return cb_getImageLoader;
		}

		static IntPtr n_GetImageLoader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageLoader);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern for the image loader getter.
		/// </summary>
		IntPtr id_getImageLoader;
		public global::Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoader ImageLoader {
			get {
				if (id_getImageLoader == IntPtr.Zero)
					id_getImageLoader = JNIEnv.GetMethodID (class_ref, "getImageLoader", "()Lcom/renbelio/imagepicker/features/imageloader/ImageLoader;");
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoader> (JNIEnv.CallObjectMethod  (Handle, id_getImageLoader), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
