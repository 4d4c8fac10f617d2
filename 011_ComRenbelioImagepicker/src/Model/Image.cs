/*
 * Wraps the Java class com.renbelio.imagepicker.model.Image and exposes its file path as a .NET
 * string; MediaData keeps one as PickerData. Every call goes through the static _members table,
 * which resolves the Java class and caches method IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Image']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/model/Image", DoNotGenerateAcw=true)]
	public partial class Image : global::Java.Lang.Object {
		/// <summary>
		/// Ties the JNI class name to Image; a mismatch would make every lookup below fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/model/Image", typeof (Image));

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
		/// Used when the runtime wraps an existing Java Image reference; transfer says whether the
		/// wrapper now owns it.
		/// </summary>
		protected Image (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Image']/method[@name='getPath' and count(parameter)=0]"
		public unsafe string? Path {
			[Register ("getPath", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPath.()Ljava/lang/String;";
				// The key pairs the Java method name with its JNI signature so the method ID is
				// looked up once. The call is nonvirtual, so it runs Image's own getPath even for
				// a Java subclass that overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the local reference once the text is copied; a Java null
				// becomes a .NET null, hence string?.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
