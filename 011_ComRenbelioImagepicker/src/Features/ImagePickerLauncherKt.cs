/*
 * Gives managed code one static entry point, CreateImagePickerIntent, which hands a Context and a
 * BaseConfig to the Java static method of the same name and returns the Intent it builds. The
 * constructor is internal and only wraps existing Java objects. Both arguments travel as raw JNI
 * handles, so the finally block keeps their managed wrappers alive until Java has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerLauncherKt']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerLauncherKt", DoNotGenerateAcw=true)]
	public sealed partial class ImagePickerLauncherKt : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/ImagePickerLauncherKt", typeof (ImagePickerLauncherKt));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ImagePickerLauncherKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerLauncherKt']/method[@name='createImagePickerIntent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.renbelio.imagepicker.features.common.BaseConfig']]"
		[Register ("createImagePickerIntent", "(Landroid/content/Context;Lcom/renbelio/imagepicker/features/common/BaseConfig;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent? CreateImagePickerIntent (global::Android.Content.Context? context, global::Com.Renbelio.Imagepicker.Features.Common.BaseConfig? config)
		{
			// Static method key: Java name, a dot, then the JNI signature with two object
			// parameters and an Intent result.
			const string __id = "createImagePickerIntent.(Landroid/content/Context;Lcom/renbelio/imagepicker/features/common/BaseConfig;)Landroid/content/Intent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or config is sent as Java null; what the Java method then does is
				// decided there.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The Intent's local reference passes to the new wrapper; a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without these, either wrapper could be collected once its handle was read,
				// freeing the Java reference while the call still uses it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (config);
			}
		}
	}
}
