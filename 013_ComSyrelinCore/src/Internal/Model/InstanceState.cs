/*
 * Binds the Java enum com/syrelin/core/internal/model/InstanceState as a sealed Java.Lang.Enum. No
 * constants are exposed as properties here, so values arrive as objects returned from Java. Those
 * objects are wrapped through the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Model
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.core.internal.model']/enum[@name='InstanceState']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/InstanceState", DoNotGenerateAcw=true)]
	public sealed partial class InstanceState : global::Java.Lang.Enum {
		/// <summary>
		/// Describes the enum's Java class for every JNI call made through this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/InstanceState", typeof (InstanceState));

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

		/// <summary>
		/// The managed type registered alongside the JNI name. Because the class is sealed, every
		/// instance's runtime type equals this value.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime and this assembly can wrap a Java InstanceState constant.
		/// </summary>
		internal InstanceState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
