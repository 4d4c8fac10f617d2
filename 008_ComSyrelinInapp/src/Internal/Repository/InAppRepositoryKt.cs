/*
 * Binds the Java class InAppRepositoryKt as a sealed managed peer that declares no methods. Only
 * the JNI plumbing is present: a class handle, a member table and a constructor that wraps an
 * existing reference. All of it resolves through the static _members table, so the registered name
 * and the table's class name must agree.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Syrelin.Inapp.Internal.Repository {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/repository/InAppRepositoryKt", DoNotGenerateAcw=true)]
	public sealed class InAppRepositoryKt : global::Java.Lang.Object {

		/// <summary>
		/// Returns this binding's JNI class handle from _members; `new` hides the inherited
		/// class_ref.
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
		/// Adopts a Java reference passed in by the runtime; ownership of javaReference follows the
		/// transfer value.
		/// </summary>
		internal InAppRepositoryKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once per type from the JNI class name; a mismatch with the registered name would
		/// make class lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/repository/InAppRepositoryKt", typeof (InAppRepositoryKt));

	}


}
