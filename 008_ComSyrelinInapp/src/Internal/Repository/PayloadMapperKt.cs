/*
 * Represents the Java class PayloadMapperKt as a sealed managed peer that adds no callable
 * members. The type holds only the JNI bookkeeping needed to wrap references to that class. Its
 * class handle and threshold values come from the shared static _members table, and the internal
 * constructor adopts references supplied by the runtime.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Syrelin.Inapp.Internal.Repository {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/repository/PayloadMapperKt", DoNotGenerateAcw=true)]
	public sealed class PayloadMapperKt : global::Java.Lang.Object {

		/// <summary>
		/// Supplies the JNI class handle from _members, hiding the inherited member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Helper type for a generated Java type.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; whether the peer owns javaReference depends on
		/// transfer.
		/// </summary>
		internal PayloadMapperKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Keyed by the JNI class name, which must match the registered Java class for lookups to
		/// succeed.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/repository/PayloadMapperKt", typeof (PayloadMapperKt));

	}


}
