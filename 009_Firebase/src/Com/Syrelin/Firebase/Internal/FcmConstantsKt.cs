/*
 * Exposes the Java class com/syrelin/firebase/internal/FcmConstantsKt to managed code as a sealed
 * peer type with no bound members of its own. The static _members table supplies the JNI class
 * handle and managed type that the Java.Lang.Object base relies on for dispatch, and instances
 * come from an existing Java reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase.Internal {

	[Register ("com/syrelin/firebase/internal/FcmConstantsKt", DoNotGenerateAcw = true)]
	public sealed partial class FcmConstantsKt : global::Java.Lang.Object {
		/// <summary>
		/// Created once per type; the string must match the Java class name exactly, or the class
		/// lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/firebase/internal/FcmConstantsKt", typeof (FcmConstantsKt));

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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		internal FcmConstantsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
