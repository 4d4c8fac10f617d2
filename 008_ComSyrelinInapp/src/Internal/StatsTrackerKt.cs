/*
 * Exposes the Java class StatsTrackerKt as a sealed managed peer with no callable members. Only
 * the JNI bookkeeping is present: a class handle, a member table and a wrapping constructor. The
 * static _members field backs all of them, so the JNI class name it holds decides which Java class
 * this type represents.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Syrelin.Inapp.Internal {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/StatsTrackerKt", DoNotGenerateAcw=true)]
	public sealed class StatsTrackerKt : global::Java.Lang.Object {

		/// <summary>
		/// Reports the JNI class handle held in _members, hiding the inherited member of the same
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
		/// Lets the runtime wrap a Java reference it already holds; transfer sets who owns
		/// javaReference.
		/// </summary>
		internal StatsTrackerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Must name the same Java class as the RegisterAttribute, or lookups through this table
		/// fail.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/StatsTrackerKt", typeof (StatsTrackerKt));

	}


}
