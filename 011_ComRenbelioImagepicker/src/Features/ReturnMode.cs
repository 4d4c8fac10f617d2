/*
 * Wraps the Java enum com.renbelio.imagepicker.features.ReturnMode so managed code can hold its
 * constants as objects reached through a JNI handle. DoNotGenerateAcw keeps the build from
 * generating a Java class for it, because the Java type already exists. Every member here reads
 * from the single static _members lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.renbelio.imagepicker.features']/enum[@name='ReturnMode']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ReturnMode", DoNotGenerateAcw=true)]
	public sealed partial class ReturnMode : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI name must match the Java enum exactly, since class_ref, JniPeerMembers and both
		/// threshold members all read from this one lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/ReturnMode", typeof (ReturnMode));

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
		/// Instances come only from wrapping a Java reference the runtime already holds; transfer
		/// says whether the wrapper takes over that reference.
		/// </summary>
		internal ReturnMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
