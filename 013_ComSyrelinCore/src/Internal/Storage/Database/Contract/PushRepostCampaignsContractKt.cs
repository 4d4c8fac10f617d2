/*
 * Names the PUSH_REPOST_CAMPAIGNS table, its three data columns and their column positions, and
 * fetches the projection for it from the Java class over JNI. No CREATE statement is given here,
 * so the table's layout is described only through these names and indexes.
 */
namespace Com.Syrelin.Core.Internal.Storage.Database.Contract {
	/// <java-name>
	/// com/syrelin/core/internal/storage/database/contract/PushRepostCampaignsContractKt
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/PushRepostCampaignsContractKt", DoNotGenerateAcw=true)]
	public sealed class PushRepostCampaignsContractKt : global::Java.Lang.Object {
		/// <summary>
		/// The positions are campaign_id 1, payload 2 and expiry time 3, leaving 0 unused by these
		/// constants. A cursor read by these indexes must have its columns in that order.
		/// </summary>
		[global::Android.Runtime.Register ("PUSH_REPOST_CAMPAIGNS_COLUMN_INDEX_CAMPAIGN_EXPIRY_TIME")]
		public const int PushRepostCampaignsColumnIndexCampaignExpiryTime = 3;

		[global::Android.Runtime.Register ("PUSH_REPOST_CAMPAIGNS_COLUMN_INDEX_CAMPAIGN_ID")]
		public const int PushRepostCampaignsColumnIndexCampaignId = 1;

		[global::Android.Runtime.Register ("PUSH_REPOST_CAMPAIGNS_COLUMN_INDEX_PAYLOAD")]
		public const int PushRepostCampaignsColumnIndexPayload = 2;

		/// <summary>
		/// Two stored column names differ from their identifiers: the expiry column is expiry_time
		/// and the payload column is campaign_payload.
		/// </summary>
		[global::Android.Runtime.Register ("PUSH_REPOST_CAMPAIGNS_COLUMN_NAME_CAMPAIGN_EXPIRY_TIME")]
		public const string PushRepostCampaignsColumnNameCampaignExpiryTime = "expiry_time";

		[global::Android.Runtime.Register ("PUSH_REPOST_CAMPAIGNS_COLUMN_NAME_CAMPAIGN_ID")]
		public const string PushRepostCampaignsColumnNameCampaignId = "campaign_id";

		[global::Android.Runtime.Register ("PUSH_REPOST_CAMPAIGNS_COLUMN_NAME_PAYLOAD")]
		public const string PushRepostCampaignsColumnNamePayload = "campaign_payload";

		/// <summary>
		/// Because it is const, this value and the others are built into C# callers at compile
		/// time, so renaming the table needs those callers rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("TABLE_NAME_PUSH_REPOST_CAMPAIGNS")]
		public const string TableNamePushRepostCampaigns = "PUSH_REPOST_CAMPAIGNS";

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

		internal PushRepostCampaignsContractKt (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/PushRepostCampaignsContractKt", typeof (PushRepostCampaignsContractKt));

		/// <summary>
		/// Calls the static Java method getPROJECTION_PUSH_REPOST_CAMPAIGNS by its exact JNI name
		/// and descriptor, so a change to either on the Java side breaks the lookup. A null result
		/// passes through as null. Anything else becomes a managed string[], and the local
		/// reference is released.
		/// </summary>
		[global::Android.Runtime.Register ("getPROJECTION_PUSH_REPOST_CAMPAIGNS", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetPROJECTION_PUSH_REPOST_CAMPAIGNS ()
		{
				const string __id = "getPROJECTION_PUSH_REPOST_CAMPAIGNS.()[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null).Handle;

			if (__rm == global::System.IntPtr.Zero)
				return null;
			return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));

		}
	}
}
