/*
 * Managed peer of a Java class that is not sealed here: managed code may derive from it, and this
 * part supplies only the link to the Java class, namely the _members table, the class handle and
 * the threshold overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features.Cameraonly
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.features.cameraonly']/class[@name='ImagePickerCameraOnly']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/cameraonly/ImagePickerCameraOnly", DoNotGenerateAcw=true)]
	public partial class ImagePickerCameraOnly : global::Java.Lang.Object {
		/// <summary>
		/// One table per class, shared by all instances; it resolves the Java class by name on
		/// first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/cameraonly/ImagePickerCameraOnly", typeof (ImagePickerCameraOnly));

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
		/// Protected so derived managed types can wrap an existing Java instance; transfer decides
		/// whether the handle's reference is taken over.
		/// </summary>
		protected ImagePickerCameraOnly (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
