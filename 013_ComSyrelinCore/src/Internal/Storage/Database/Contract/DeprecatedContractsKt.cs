/*
 * Wraps the Java class com/syrelin/core/internal/storage/database/contract/DeprecatedContractsKt
 * for managed callers. It declares no constants or methods, so its only job is to let the runtime
 * find that class through the shared _members descriptor.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/DeprecatedContractsKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/DeprecatedContractsKt", DoNotGenerateAcw=true)]
	public sealed class DeprecatedContractsKt : global::Java.Lang.Object {
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		 /// <summary>
		 /// Returning _members lets the base Java.Lang.Object route its JNI field and method
		 /// lookups through this class's descriptor.
		 /// </summary>
		 [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members read the same readonly _members, so this handle and ThresholdType
		/// below always describe the same class.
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

		internal DeprecatedContractsKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once from the Java class name and this managed type. The name must match the Java
		/// class exactly, or the class lookup fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/DeprecatedContractsKt", typeof (DeprecatedContractsKt));
	}
}
