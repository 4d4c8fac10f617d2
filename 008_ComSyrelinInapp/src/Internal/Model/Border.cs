/*
 * Exposes the Java class com/syrelin/inapp/internal/model/Border to C#: each instance is a wrapper
 * around one Java object of that class, with all type lookups shared in one static table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Border']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/Border", DoNotGenerateAcw=true)]
	public partial class Border : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance; it maps the Java class name to a JNI class that is looked up
		/// once and then cached.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/Border", typeof (Border));

		/// <summary>
		/// The JNI handle of the Java class, available to other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returned to the inherited Java.Lang.Object code so its JNI calls go through this type's
		/// table; it does not show in debugger or editor lists.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold properties report the bound Java class and managed type, which lets the
		/// runtime tell this type from a managed subclass.
		/// </summary>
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
		/// Builds the wrapper around an existing Java object reference; transfer tells whether the
		/// wrapper now owns the reference.
		/// </summary>
		protected Border (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
