/*
 * Wraps the Java class com/syrelin/inapp/internal/model/InAppContainer as a managed peer with no
 * callable Java members. A single static JniPeerMembers, keyed by the JNI class name, supplies the
 * class handle, the peer members and the threshold class and type. Instances can only be built
 * around an existing JNI reference through the protected constructor, either by the runtime or by
 * a derived class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppContainer']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/InAppContainer", DoNotGenerateAcw=true)]
	public partial class InAppContainer : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances; its class lookup happens once and every property below reuses
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/InAppContainer", typeof (InAppContainer));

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
		/// The caller's transfer value says who owns javaReference; the base constructor acts on
		/// it, so it must match how the handle was obtained.
		/// </summary>
		protected InAppContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
