/*
 * Declares a sealed managed peer for the Java class AppOpenHandlerKt that forwards no methods. It
 * holds only the plumbing the runtime needs to wrap references of that class: the class handle,
 * the member table and an adopting constructor. All of them go through the one static _members
 * field created for this type.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Syrelin.Inapp.Internal.Tasks {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/tasks/AppOpenHandlerKt", DoNotGenerateAcw=true)]
	public sealed class AppOpenHandlerKt : global::Java.Lang.Object {

		/// <summary>
		/// Returns this type's JNI class handle through _members; `new` hides the base class_ref.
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
		/// Wraps a Java reference handed over by the runtime; whether the peer owns javaReference
		/// depends on transfer.
		/// </summary>
		internal AppOpenHandlerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI class name used for every lookup through this type; it must match the registered
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/tasks/AppOpenHandlerKt", typeof (AppOpenHandlerKt));

	}


}
