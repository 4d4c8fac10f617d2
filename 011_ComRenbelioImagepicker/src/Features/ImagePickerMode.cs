/*
 * Wraps a Java enum as a sealed managed peer and exposes its MULTIPLE constant as a static
 * property; managed code does not construct values, it receives wrappers of the Java constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.renbelio.imagepicker.features']/enum[@name='ImagePickerMode']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerMode", DoNotGenerateAcw=true)]
	public sealed partial class ImagePickerMode : global::Java.Lang.Enum {
		/// <summary>
		/// Resolves the enum class by name on first use; the Multiple getter reads its static field
		/// through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/ImagePickerMode", typeof (ImagePickerMode));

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

		/// <summary>
		/// Internal, so code outside this assembly cannot create values; instances wrap an existing
		/// Java constant.
		/// </summary>
		internal ImagePickerMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.renbelio.imagepicker.features']/enum[@name='ImagePickerMode']/field[@name='MULTIPLE']"
		[Register ("MULTIPLE")]
		public static global::Com.Renbelio.Imagepicker.Features.ImagePickerMode Multiple {
			get {
				// The key is the field name, a dot, and the field's JNI type, which is this enum's
				// own class.
				const string __id = "MULTIPLE.Lcom/renbelio/imagepicker/features/ImagePickerMode;";
				// Each read of Multiple repeats this JNI field access, so code that uses it in a
				// loop can read it once into a local.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper takes over the local reference returned by the field read.
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.ImagePickerMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
