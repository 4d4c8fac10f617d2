/*
 * Declares a sealed managed peer for the Java class com/syrelin/firebase/internal/FcmUtilsKt that
 * carries no bound members here. Its JNI class handle and managed type both come from the static
 * _members table, which the Java.Lang.Object base reads to decide how calls are dispatched.
 * Wrappers are made from references to existing Java objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase.Internal {

	[Register ("com/syrelin/firebase/internal/FcmUtilsKt", DoNotGenerateAcw = true)]
	public sealed partial class FcmUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// Built once when the type is first used; a wrong class path string makes every JNI lookup
		/// through it fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/firebase/internal/FcmUtilsKt", typeof (FcmUtilsKt));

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
		/// Adopts a Java reference created elsewhere, following the given ownership transfer rule.
		/// </summary>
		internal FcmUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
