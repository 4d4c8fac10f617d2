/*
 * Maps the Java class com/syrelin/core/internal/storage/database/contract/KeyValueStoreContractKt
 * into managed code as a sealed peer. It has no constants or methods, only the JNI members that
 * bind it to that class through _members.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/KeyValueStoreContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/KeyValueStoreContractKt", DoNotGenerateAcw=true)]
	public sealed class KeyValueStoreContractKt : global::Java.Lang.Object {
		/// <summary>
		/// The handle of the Java class, taken from the same _members object that every other
		/// member here uses.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		 [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and the managed type come from one readonly descriptor, so they cannot
		/// drift apart.
		/// </summary>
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
		/// Lets the runtime wrap an existing Java object; the transfer value says how ownership of
		/// that reference is handled.
		/// </summary>
		internal KeyValueStoreContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/KeyValueStoreContractKt", typeof (KeyValueStoreContractKt));
	}
}
