/*
 * Describes the INAPP_V3 campaign table to managed code: the CREATE statement, a name and a column
 * position for each of its ten data columns, and a JNI call that returns the projection from Java.
 * _id takes position 0, so each index equals that column's place in the CREATE statement.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/InAppV3ContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/InAppV3ContractKt", DoNotGenerateAcw=true)]
	public sealed class InAppV3ContractKt : global::Java.Lang.Object {
		/// <summary>
		/// IF NOT EXISTS leaves an existing INAPP_V3 untouched, so an existing table that lacks any
		/// column listed here will not gain it from this statement. last_received_time defaults to
		/// 0 when an insert leaves it out.
		/// </summary>
		[global::Android.Runtime.Register ("DDL_INAPP_V3")]
		public const string DdlInappV3 = "CREATE TABLE IF NOT EXISTS INAPP_V3 ( _id INTEGER PRIMARY KEY, campaign_id TEXT, type TEXT, status TEXT, state TEXT, priority INTEGER, last_updated_time INTEGER, template_type TEXT, deletion_time INTEGER, last_received_time INTEGER DEFAULT 0, campaign_meta TEXT  ) ";

		/// <summary>
		/// The index is 1 because _id holds position 0. The indexes up to 10 follow the CREATE
		/// statement's column order one for one.
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_CAMPAIGN_ID")]
		public const int InappV3ColumnIndexCampaignId = 1;

		/// <summary>
		/// <para>campaign_meta as value of column index.</para>
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_CAMPAIGN_META")]
		public const int InappV3ColumnIndexCampaignMeta = 10;

		/// <summary>
		/// State (4) and status (3) are separate TEXT columns named state and status. Swapping
		/// these two constants would read the wrong field without raising any error.
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_CAMPAIGN_STATE")]
		public const int InappV3ColumnIndexCampaignState = 4;

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_CAMPAIGN_STATUS")]
		public const int InappV3ColumnIndexCampaignStatus = 3;

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_CAMPAIGN_TYPE")]
		public const int InappV3ColumnIndexCampaignType = 2;

		/// <summary>
		/// priority, last_updated_time, deletion_time and last_received_time are INTEGER columns
		/// and are read as numbers. campaign_id, type, status, state, template_type and
		/// campaign_meta are TEXT.
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_DELETION_TIME")]
		public const int InappV3ColumnIndexDeletionTime = 8;

		/// <summary>
		/// <para>last_received_time as value of column index.</para>
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_LAST_RECEIVED_TIME")]
		public const int InappV3ColumnIndexLastReceivedTime = 9;

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_LAST_UPDATED_TIME")]
		public const int InappV3ColumnIndexLastUpdatedTime = 6;

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_PRIORITY")]
		public const int InappV3ColumnIndexPriority = 5;

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_INDEX_TEMPLATE_TYPE")]
		public const int InappV3ColumnIndexTemplateType = 7;

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_CAMPAIGN_ID")]
		public const string InappV3ColumnNameCampaignId = "campaign_id";

		/// <summary>
		/// <para>campaign_meta as value of column name.</para>
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_CAMPAIGN_META")]
		public const string InappV3ColumnNameCampaignMeta = "campaign_meta";

		/// <summary>
		/// The constant is named CAMPAIGN_STATE, but the column it names is just state. The same
		/// holds for status and type below.
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_CAMPAIGN_STATE")]
		public const string InappV3ColumnNameCampaignState = "state";

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_CAMPAIGN_STATUS")]
		public const string InappV3ColumnNameCampaignStatus = "status";

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_CAMPAIGN_TYPE")]
		public const string InappV3ColumnNameCampaignType = "type";

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_DELETION_TIME")]
		public const string InappV3ColumnNameDeletionTime = "deletion_time";

		/// <summary>
		/// <para>last_received_time as value of column name.</para>
		/// </summary>
		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_LAST_RECEIVED_TIME")]
		public const string InappV3ColumnNameLastReceivedTime = "last_received_time";

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_LAST_UPDATED_TIME")]
		public const string InappV3ColumnNameLastUpdatedTime = "last_updated_time";

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_PRIORITY")]
		public const string InappV3ColumnNamePriority = "priority";

		[global::Android.Runtime.Register ("INAPP_V3_COLUMN_NAME_TEMPLATE_TYPE")]
		public const string InappV3ColumnNameTemplateType = "template_type";

		/// <summary>
		/// This must stay equal to the table name inside DdlInappV3, because the two are separate
		/// literals.
		/// </summary>
		[global::Android.Runtime.Register ("TABLE_NAME_INAPP_V3")]
		public const string TableNameInappV3 = "INAPP_V3";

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
		/// Only for the runtime to wrap an existing Java reference. There is no public constructor,
		/// so this class is used through its constants and its static method.
		/// </summary>
		internal InAppV3ContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/InAppV3ContractKt", typeof (InAppV3ContractKt));

		/// <summary>
		/// Fetches the projection from the static Java method getPROJECTION_INAPP_V3 through its
		/// JNI descriptor. A zero handle means Java returned null, and null is passed on. Otherwise
		/// the array is converted to string[], and TransferLocalRef frees the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("getPROJECTION_INAPP_V3", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetPROJECTION_INAPP_V3 ()
		{
				const string __id = "getPROJECTION_INAPP_V3.()[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null).Handle;

			if (__rm == global::System.IntPtr.Zero)
				return null;
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));

		}
	}
}
