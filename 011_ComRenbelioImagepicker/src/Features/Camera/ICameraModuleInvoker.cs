/*
 * Lets managed code call CameraModule methods on any Java object that implements that interface
 * when no managed class is bound for its actual type. The constructor first checks the handle
 * against the interface, then pins a global reference to the object's runtime class;
 * GetCameraIntent looks up its method on that class once and caches the ID, and Dispose releases
 * the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features.Camera
{
	/// <summary>
	/// Wraps a Java CameraModule of a class with no managed binding. RemoveImage is in
	/// SLFixForKotlin.cs.
	/// </summary>
	internal partial class ICameraModuleInvoker : global::Java.Lang.Object, ICameraModule {
		static readonly JniPeerMembers _members_com_renbelio_imagepicker_features_camera_CameraModule = new XAPeerMembers ("com/renbelio/imagepicker/features/camera/CameraModule", typeof (ICameraModuleInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_renbelio_imagepicker_features_camera_CameraModule.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_renbelio_imagepicker_features_camera_CameraModule; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the object's runtime class, not the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_renbelio_imagepicker_features_camera_CameraModule.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static ICameraModule? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICameraModule> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so an object that does not
			// implement CameraModule is rejected with its Java class name in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.renbelio.imagepicker.features.camera.CameraModule'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset make a second Dispose a no-op instead of deleting the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICameraModuleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one, which stays valid across JNI
			// calls and threads, then freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_getCameraIntent_Landroid_content_Context_Lcom_renbelio_imagepicker_features_common_BaseConfig_;
		public unsafe global::Android.Content.Intent? GetCameraIntent (global::Android.Content.Context? context, global::Com.Renbelio.Imagepicker.Features.Common.BaseConfig? config)
		{
			// The method ID is looked up on the object's own class on first call and cached per
			// instance.
			if (id_getCameraIntent_Landroid_content_Context_Lcom_renbelio_imagepicker_features_common_BaseConfig_ == IntPtr.Zero)
				id_getCameraIntent_Landroid_content_Context_Lcom_renbelio_imagepicker_features_common_BaseConfig_ = JNIEnv.GetMethodID (class_ref, "getCameraIntent", "(Landroid/content/Context;Lcom/renbelio/imagepicker/features/common/BaseConfig;)Landroid/content/Intent;");
			JValue* __args = stackalloc JValue [2];
			// A null argument is passed as Java null.
			__args [0] = new JValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			// The returned local reference is owned by the new Intent wrapper; a Java null yields
			// null.
			return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCameraIntent_Landroid_content_Context_Lcom_renbelio_imagepicker_features_common_BaseConfig_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
