/*
 * Binds the Java enum com/syrelin/core/internal/rest/RequestType as a sealed Java.Lang.Enum
 * subclass. It declares no constants, so a value only exists by wrapping a Java reference, and its
 * class handle and managed type come from _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.core.internal.rest']/enum[@name='RequestType']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/RequestType", DoNotGenerateAcw=true)]
	public sealed partial class RequestType : global::Java.Lang.Enum {
		/// <summary>
		/// Ties the JNI enum class name to this managed type for all lookups below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/RequestType", typeof (RequestType));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the enum's class handle from _members to the base type.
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
		/// Internal, so only this assembly can wrap a Java enum reference as RequestType; transfer
		/// decides ownership of it.
		/// </summary>
		internal RequestType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
