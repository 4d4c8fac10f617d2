/*
 * Names the MESSAGES table used as an inbox and its columns, gives its CREATE statement, and
 * fetches the matching projection from the Java class over JNI. Several constants map readable
 * names onto shorter stored column names, so queries must use the constant values and not the
 * words in the identifiers.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/InboxContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/InboxContractKt", DoNotGenerateAcw=true)]
	public sealed class InboxContractKt : global::Java.Lang.Object {
		/// <summary>
		/// Running this again leaves an existing MESSAGES table as it is. msgclicked defaults to 0
		/// when no value is given. gtime has no name constant here, so it can only be reached by
		/// its literal name.
		/// </summary>
		[global::Android.Runtime.Register ("DDL_INBOX")]
		public const string DdlInbox = "CREATE TABLE IF NOT EXISTS MESSAGES ( _id INTEGER PRIMARY KEY, msg TEXT, msgclicked INTEGER DEFAULT 0, msgttl INTEGER, gtime INTEGER, msg_tag TEXT, campaign_id TEXT )";

		/// <summary>
		/// The expiry time is stored in msgttl, an INTEGER column.
		/// </summary>
		[global::Android.Runtime.Register ("INBOX_COLUMN_NAME_CAMPAIGN_EXPIRY_TIME")]
		public const string InboxColumnNameCampaignExpiryTime = "msgttl";

		/// <summary>
		/// <para>Name of the column having campaign Id as value. </para>
		/// </summary>
		[global::Android.Runtime.Register ("INBOX_COLUMN_NAME_CAMPAIGN_ID")]
		public const string InboxColumnNameCampaignId = "campaign_id";

		/// <summary>
		/// <para>Name of the column having campaign payload as value. </para>
		/// </summary>
		[global::Android.Runtime.Register ("INBOX_COLUMN_NAME_CAMPAIGN_PAYLOAD")]
		public const string InboxColumnNameCampaignPayload = "msg";

		/// <summary>
		/// The tag lives in msg_tag. The clicked flag lives in msgclicked, an INTEGER that starts
		/// at 0 unless an insert sets it.
		/// </summary>
		[global::Android.Runtime.Register ("INBOX_COLUMN_NAME_CAMPAIGN_TAG")]
		public const string InboxColumnNameCampaignTag = "msg_tag";

		[global::Android.Runtime.Register ("INBOX_COLUMN_NAME_IS_CAMPAIGN_CLICKED")]
		public const string InboxColumnNameIsCampaignClicked = "msgclicked";

		/// <summary>
		/// This must match the table name inside DdlInbox, which repeats it as a separate literal.
		/// </summary>
		[global::Android.Runtime.Register ("TABLE_NAME_INBOX")]
		public const string TableNameInbox = "MESSAGES";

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

		internal InboxContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/InboxContractKt", typeof (InboxContractKt));

		/// <summary>
		/// Invokes the static Java method getPROJECTION_INBOX with no arguments. If Java returns
		/// null, this returns null; otherwise it returns a managed string[] and releases the local
		/// JNI reference.
		/// </summary>
		[global::Android.Runtime.Register ("getPROJECTION_INBOX", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetPROJECTION_INBOX ()
		{
				const string __id = "getPROJECTION_INBOX.()[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null).Handle;

			if (__rm == global::System.IntPtr.Zero)
				return null;
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));

		}
	}
}
