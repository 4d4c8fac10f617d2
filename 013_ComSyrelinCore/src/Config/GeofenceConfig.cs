/*
 * Managed peer for the Java class com.syrelin.core.config.GeofenceConfig. It declares no Java
 * methods here, only the plumbing that lets Java.Lang.Object find the class and hold its
 * instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='GeofenceConfig']"
	// The [Register] attribute and the constructor are in GeofenceConfig_Constructor.cs.
	public partial class GeofenceConfig : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Java class exactly, since class_ref, JniPeerMembers and both
		/// threshold members read from this one lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/GeofenceConfig", typeof (GeofenceConfig));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and the editor because it is binding plumbing.
		/// </summary>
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
		/// Runs when the runtime wraps a Java GeofenceConfig it already holds; transfer says
		/// whether the wrapper takes over that reference.
		/// </summary>
		protected GeofenceConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
