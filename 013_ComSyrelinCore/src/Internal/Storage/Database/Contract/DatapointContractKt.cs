/*
 * Exposes the Java class com/syrelin/core/internal/storage/database/contract/DatapointContractKt
 * to managed code as a sealed peer. It has no members of its own beyond the JNI wiring, and all of
 * that wiring goes through the one static _members object.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/DatapointContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/DatapointContractKt", DoNotGenerateAcw=true)]
	public sealed class DatapointContractKt : global::Java.Lang.Object {
		/// <summary>
		/// Reads the Java class handle from _members. The new modifier hides the base class_ref, so
		/// code in this type binds to this class and not to java.lang.Object.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		 /// <summary>
		 /// Returning the shared _members lets the base Java.Lang.Object resolve its JNI lookups
		 /// against this class.
		 /// </summary>
		 [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java reference it already holds, and transfer decides
		/// who owns the handle. Internal access keeps other assemblies from making instances.
		/// </summary>
		internal DatapointContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/DatapointContractKt", typeof (DatapointContractKt));
	}
}
