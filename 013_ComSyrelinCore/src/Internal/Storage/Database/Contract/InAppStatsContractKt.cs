/*
 * Defines the INAPP_STATS table for managed code: its CREATE statement, its column names, its
 * column positions, and a call that fetches the projection array from Java. The constants are
 * plain C# values, while GetPROJECTION_INAPP_STATS goes across JNI to the Java class through the
 * static _members descriptor. The two sides are therefore kept in step by hand.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/InAppStatsContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/InAppStatsContractKt", DoNotGenerateAcw=true)]
	public sealed class InAppStatsContractKt : global::Java.Lang.Object {
		/// <summary>
		/// Because of IF NOT EXISTS, running this again on an existing table does nothing and never
		/// adds columns to an older INAPP_STATS. _id is the INTEGER PRIMARY KEY, followed by
		/// timestamp, payload and request_id.
		/// </summary>
		[global::Android.Runtime.Register ("DDL_INAPP_STATS")]
		public const string DdlInappStats = "CREATE TABLE IF NOT EXISTS INAPP_STATS ( _id INTEGER PRIMARY KEY, timestamp INTEGER, payload TEXT, request_id TEXT  ) ";

		/// <summary>
		/// The indexes put timestamp at 1, request_id at 2 and payload at 3. This differs from the
		/// CREATE statement, where payload comes before request_id, so the indexes only line up
		/// with a cursor whose columns come in this index order.
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_STATS_COLUMN_INDEX_PAYLOAD")]
		public const int InappStatsColumnIndexPayload = 3;

		[global::Android.Runtime.Register ("INAPP_STATS_COLUMN_INDEX_REQUEST_ID")]
		public const int InappStatsColumnIndexRequestId = 2;

		[global::Android.Runtime.Register ("INAPP_STATS_COLUMN_INDEX_TIMESTAMP")]
		public const int InappStatsColumnIndexTimestamp = 1;

		[global::Android.Runtime.Register ("INAPP_STATS_COLUMN_NAME_PAYLOAD")]
		public const string InappStatsColumnNamePayload = "payload";

		[global::Android.Runtime.Register ("INAPP_STATS_COLUMN_NAME_REQUEST_ID")]
		public const string InappStatsColumnNameRequestId = "request_id";

		[global::Android.Runtime.Register ("INAPP_STATS_COLUMN_NAME_TIMESTAMP")]
		public const string InappStatsColumnNameTimestamp = "timestamp";

		[global::Android.Runtime.Register ("TABLE_NAME_INAPP_STATS")]
		public const string TableNameInappStats = "INAPP_STATS";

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

		internal InAppStatsContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/InAppStatsContractKt", typeof (InAppStatsContractKt));

		/// <summary>
		/// Calls the static Java method getPROJECTION_INAPP_STATS with no arguments, using its JNI
		/// name and descriptor. A null Java result gives null. Otherwise the String[] becomes a
		/// managed string[], and TransferLocalRef releases the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("getPROJECTION_INAPP_STATS", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetPROJECTION_INAPP_STATS ()
		{
				const string __id = "getPROJECTION_INAPP_STATS.()[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null).Handle;

			if (__rm == global::System.IntPtr.Zero)
				return null;
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));

		}
	}
}
