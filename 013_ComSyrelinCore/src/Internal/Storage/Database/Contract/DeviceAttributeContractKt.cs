/*
 * Names the database table that holds device attributes. It also wraps the Java class
 * com/syrelin/core/internal/storage/database/contract/DeviceAttributeContractKt as a JNI peer,
 * with its static _members descriptor serving every lookup.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/DeviceAttributeContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/DeviceAttributeContractKt", DoNotGenerateAcw=true)]
	public sealed class DeviceAttributeContractKt : global::Java.Lang.Object {
		/// <summary>
		/// The stored table name is USERATTRIBUTES, which is not spelled like the constant's own
		/// identifier, and queries must use this value. Because it is const, C# callers copy it in
		/// at compile time, so a change here needs those callers rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("TABLE_NAME_DEVICE_ATTRIBUTES")]
		public const string TableNameDeviceAttributes = "USERATTRIBUTES";

		/// <summary>
		/// Gives the JNI class handle of this Java class, taken from _members.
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
		/// Only reached when the runtime wraps an existing Java reference; transfer tells it
		/// whether to take ownership of the handle.
		/// </summary>
		internal DeviceAttributeContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/DeviceAttributeContractKt", typeof (DeviceAttributeContractKt));
	}
}
