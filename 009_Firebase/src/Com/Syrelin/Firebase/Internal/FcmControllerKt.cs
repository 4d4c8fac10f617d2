/*
 * Gives managed code a sealed peer for the Java class
 * com/syrelin/firebase/internal/FcmControllerKt, with no bound methods or fields in this part. The
 * static _members table provides the JNI class handle and managed type used by the
 * Java.Lang.Object base, and a wrapper is built around a Java reference that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase.Internal {

	[Register ("com/syrelin/firebase/internal/FcmControllerKt", DoNotGenerateAcw = true)]
	public sealed partial class FcmControllerKt : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/firebase/internal/FcmControllerKt", typeof (FcmControllerKt));

		/// <summary>
		/// Handle of the Java class itself, taken from _members, not the handle of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Takes an existing Java reference; the ownership flag says whether this wrapper becomes
		/// responsible for releasing it.
		/// </summary>
		internal FcmControllerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
