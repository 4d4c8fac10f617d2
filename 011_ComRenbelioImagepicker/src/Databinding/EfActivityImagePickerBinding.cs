/*
 * Wraps the registered Java class as a sealed managed peer; this part holds only the plumbing that
 * links the type to that class: the _members table, the class handle and the threshold overrides
 * the binding runtime reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Databinding
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.databinding']/class[@name='EfActivityImagePickerBinding']"
	// Root, Bind and Inflate are in Features/Camera/SLFixForKotlin.cs.
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/databinding/EfActivityImagePickerBinding", DoNotGenerateAcw=true)]
	public sealed partial class EfActivityImagePickerBinding : global::Java.Lang.Object {
		/// <summary>
		/// Resolved by JNI class name; a wrong name makes first use of any member fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/databinding/EfActivityImagePickerBinding", typeof (EfActivityImagePickerBinding));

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
		/// Internal, so code outside this assembly cannot create instances; it wraps a Java object
		/// already held, and transfer says whether the handle's reference is taken over or copied.
		/// </summary>
		internal EfActivityImagePickerBinding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
