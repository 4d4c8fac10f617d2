/*
 * Maps the Java class com/syrelin/firebase/internal/NotifyHelperKt to a sealed managed peer with
 * no bound members in this part. The static _members table holds the JNI class handle and the
 * managed type, and the Java.Lang.Object base uses both for dispatch. New wrappers are made around
 * Java objects that already exist.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase.Internal {

	[Register ("com/syrelin/firebase/internal/NotifyHelperKt", DoNotGenerateAcw = true)]
	public sealed partial class NotifyHelperKt : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for this Java class, created once per type; its name string has to match
		/// the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/firebase/internal/NotifyHelperKt", typeof (NotifyHelperKt));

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
		/// Attaches to an already existing Java object; transfer states who owns and later releases
		/// the reference.
		/// </summary>
		internal NotifyHelperKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
