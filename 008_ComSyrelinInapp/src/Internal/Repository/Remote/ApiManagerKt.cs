/*
 * Declares a sealed managed peer for the Java class ApiManagerKt with no forwarded methods. It
 * provides only the JNI plumbing: the class handle, the member table and a constructor that wraps
 * an existing reference. Each of these resolves through the single static _members field, so the
 * class name it holds decides which Java class this type stands for.
 */
using Android.Runtime;

using Java.Interop;

using System;

namespace Com.Syrelin.Inapp.Internal.Repository.Remote {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/repository/remote/ApiManagerKt", DoNotGenerateAcw=true)]
	public sealed class ApiManagerKt : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle from _members; `new` keeps the base member from being used
		/// for this type.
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
		/// Called by the runtime to wrap a Java reference; transfer decides whether the peer takes
		/// ownership of javaReference.
		/// </summary>
		internal ApiManagerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This name must match the Java class exactly, or every class lookup made through this
		/// type fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/repository/remote/ApiManagerKt", typeof (ApiManagerKt));

	}


}
