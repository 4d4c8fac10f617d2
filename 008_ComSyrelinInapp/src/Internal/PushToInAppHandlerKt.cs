/*
 * Managed wrapper for a Java class that has no constructors or methods here and carries only the
 * peer plumbing every wrapper needs. Because no public constructor is present, an instance can
 * only come from wrapping an existing Java reference through the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='PushToInAppHandlerKt']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/PushToInAppHandlerKt", DoNotGenerateAcw=true)]
	public sealed class PushToInAppHandlerKt : global::Java.Lang.Object {
		/// <summary>
		/// Java class handle, read from the shared table and the same for all instances.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The only way to get an instance: the runtime uses it when a Java reference to this class
		/// has to be represented in managed code, and transfer says whether that reference is taken
		/// over.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "This is a dummy constructor for source generators.")]
		internal PushToInAppHandlerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Names the Java class for the peer table; it has no methods for the table to cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/PushToInAppHandlerKt", typeof (PushToInAppHandlerKt));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This and ThresholdType identify the bound Java class and managed type to the base
			// class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
