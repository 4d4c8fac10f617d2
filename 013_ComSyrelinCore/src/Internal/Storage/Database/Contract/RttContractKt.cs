/*
 * Holds the DEVICE_TRIGGERS schema as constants mirrored from Java static fields: the CREATE TABLE
 * statement, plus a name and a zero-based index for each of the 17 columns after _id. Indexes
 * follow statement order with _id at 0, so campaign_id is 1, expiry_time is 10, and
 * delay_before_showing (exposed as ShowDelay) is 17. Unless supplied, new rows get priority 3 and
 * 0 in the count, delay, flag and last-time columns, while expiry_time and the text columns start
 * as NULL. IF NOT EXISTS makes the statement do nothing where the table already exists, so editing
 * it alters no existing table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Storage.Database.Contract
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/contract/RttContractKt", DoNotGenerateAcw=true)]
	public sealed class RttContractKt : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='DDL_DEVICE_TRIGGERS']"
		[Register ("DDL_DEVICE_TRIGGERS")]
		public const string DdlDeviceTriggers = (string) "CREATE TABLE IF NOT EXISTS DEVICE_TRIGGERS ( _id INTEGER PRIMARY KEY, campaign_id TEXT, event_name TEXT, payload TEXT, campaign_payload TEXT, campaign_type TEXT, max_count INTEGER DEFAULT 0, minimum_delay INTEGER DEFAULT 0, should_show_offline INTEGER DEFAULT 0, max_sync_delay_time INTEGER DEFAULT 0, expiry_time INTEGER, priority INTEGER DEFAULT 3, last_show_time INTEGER DEFAULT 0, show_count INTEGER DEFAULT 0, last_updated_time INTEGER DEFAULT 0, status TEXT, should_ignore_dnd INTEGER DEFAULT 0, delay_before_showing INTEGER DEFAULT 0  ) ";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_CAMPAIGN_ID']"
		[Register ("RTT_COLUMN_INDEX_CAMPAIGN_ID")]
		public const int RttColumnIndexCampaignId = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_CAMPAIGN_PAYLOAD']"
		[Register ("RTT_COLUMN_INDEX_CAMPAIGN_PAYLOAD")]
		public const int RttColumnIndexCampaignPayload = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_CAMPAIGN_TYPE']"
		[Register ("RTT_COLUMN_INDEX_CAMPAIGN_TYPE")]
		public const int RttColumnIndexCampaignType = (int) 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_EXPIRY_TIME']"
		[Register ("RTT_COLUMN_INDEX_EXPIRY_TIME")]
		public const int RttColumnIndexExpiryTime = (int) 10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_LAST_SHOW_TIME']"
		[Register ("RTT_COLUMN_INDEX_LAST_SHOW_TIME")]
		public const int RttColumnIndexLastShowTime = (int) 12;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_LAST_UPDATED_TIME']"
		[Register ("RTT_COLUMN_INDEX_LAST_UPDATED_TIME")]
		public const int RttColumnIndexLastUpdatedTime = (int) 14;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_MAX_COUNT']"
		[Register ("RTT_COLUMN_INDEX_MAX_COUNT")]
		public const int RttColumnIndexMaxCount = (int) 6;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_MAX_SYNC_DELAY_TIME']"
		[Register ("RTT_COLUMN_INDEX_MAX_SYNC_DELAY_TIME")]
		public const int RttColumnIndexMaxSyncDelayTime = (int) 9;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_MINIMUM_DELAY']"
		[Register ("RTT_COLUMN_INDEX_MINIMUM_DELAY")]
		public const int RttColumnIndexMinimumDelay = (int) 7;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_PAYLOAD']"
		[Register ("RTT_COLUMN_INDEX_PAYLOAD")]
		public const int RttColumnIndexPayload = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_PRIORITY']"
		[Register ("RTT_COLUMN_INDEX_PRIORITY")]
		public const int RttColumnIndexPriority = (int) 11;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_SHOULD_IGNORE_DND']"
		[Register ("RTT_COLUMN_INDEX_SHOULD_IGNORE_DND")]
		public const int RttColumnIndexShouldIgnoreDnd = (int) 16;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_SHOULD_SHOW_OFFLINE']"
		[Register ("RTT_COLUMN_INDEX_SHOULD_SHOW_OFFLINE")]
		public const int RttColumnIndexShouldShowOffline = (int) 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_SHOW_COUNT']"
		[Register ("RTT_COLUMN_INDEX_SHOW_COUNT")]
		public const int RttColumnIndexShowCount = (int) 13;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_SHOW_DELAY']"
		[Register ("RTT_COLUMN_INDEX_SHOW_DELAY")]
		public const int RttColumnIndexShowDelay = (int) 17;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_STATUS']"
		[Register ("RTT_COLUMN_INDEX_STATUS")]
		public const int RttColumnIndexStatus = (int) 15;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_INDEX_TRIGGER_EVENT_NAME']"
		[Register ("RTT_COLUMN_INDEX_TRIGGER_EVENT_NAME")]
		public const int RttColumnIndexTriggerEventName = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_CAMPAIGN_ID']"
		[Register ("RTT_COLUMN_NAME_CAMPAIGN_ID")]
		public const string RttColumnNameCampaignId = (string) "campaign_id";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_CAMPAIGN_PAYLOAD']"
		[Register ("RTT_COLUMN_NAME_CAMPAIGN_PAYLOAD")]
		public const string RttColumnNameCampaignPayload = (string) "campaign_payload";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_CAMPAIGN_TYPE']"
		[Register ("RTT_COLUMN_NAME_CAMPAIGN_TYPE")]
		public const string RttColumnNameCampaignType = (string) "campaign_type";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_EXPIRY_TIME']"
		[Register ("RTT_COLUMN_NAME_EXPIRY_TIME")]
		public const string RttColumnNameExpiryTime = (string) "expiry_time";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_LAST_SHOW_TIME']"
		[Register ("RTT_COLUMN_NAME_LAST_SHOW_TIME")]
		public const string RttColumnNameLastShowTime = (string) "last_show_time";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_LAST_UPDATED_TIME']"
		[Register ("RTT_COLUMN_NAME_LAST_UPDATED_TIME")]
		public const string RttColumnNameLastUpdatedTime = (string) "last_updated_time";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_MAX_COUNT']"
		[Register ("RTT_COLUMN_NAME_MAX_COUNT")]
		public const string RttColumnNameMaxCount = (string) "max_count";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_MAX_SYNC_DELAY_TIME']"
		[Register ("RTT_COLUMN_NAME_MAX_SYNC_DELAY_TIME")]
		public const string RttColumnNameMaxSyncDelayTime = (string) "max_sync_delay_time";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_MINIMUM_DELAY']"
		[Register ("RTT_COLUMN_NAME_MINIMUM_DELAY")]
		public const string RttColumnNameMinimumDelay = (string) "minimum_delay";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_PAYLOAD']"
		[Register ("RTT_COLUMN_NAME_PAYLOAD")]
		public const string RttColumnNamePayload = (string) "payload";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_PRIORITY']"
		[Register ("RTT_COLUMN_NAME_PRIORITY")]
		public const string RttColumnNamePriority = (string) "priority";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_SHOULD_IGNORE_DND']"
		[Register ("RTT_COLUMN_NAME_SHOULD_IGNORE_DND")]
		public const string RttColumnNameShouldIgnoreDnd = (string) "should_ignore_dnd";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_SHOULD_SHOW_OFFLINE']"
		[Register ("RTT_COLUMN_NAME_SHOULD_SHOW_OFFLINE")]
		public const string RttColumnNameShouldShowOffline = (string) "should_show_offline";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_SHOW_COUNT']"
		[Register ("RTT_COLUMN_NAME_SHOW_COUNT")]
		public const string RttColumnNameShowCount = (string) "show_count";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_SHOW_DELAY']"
		[Register ("RTT_COLUMN_NAME_SHOW_DELAY")]
		public const string RttColumnNameShowDelay = (string) "delay_before_showing";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_STATUS']"
		[Register ("RTT_COLUMN_NAME_STATUS")]
		public const string RttColumnNameStatus = (string) "status";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='RTT_COLUMN_NAME_TRIGGER_EVENT_NAME']"
		[Register ("RTT_COLUMN_NAME_TRIGGER_EVENT_NAME")]
		public const string RttColumnNameTriggerEventName = (string) "event_name";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/field[@name='TABLE_NAME_REAL_TIME_TRIGGER']"
		[Register ("TABLE_NAME_REAL_TIME_TRIGGER")]
		public const string TableNameRealTimeTrigger = (string) "DEVICE_TRIGGERS";

		/// <summary>
		/// Binds this type to the Java class at the given path, and the class reference is looked
		/// up through it when first needed. The constants above do not use it. As C# consts, their
		/// values are copied into calling code at compile time, so a value changed on the Java side
		/// reaches callers only after they are rebuilt against an updated binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/database/contract/RttContractKt", typeof (RttContractKt));

		/// <summary>
		/// Raw handle of the class reference owned by _members, for other bindings in the assembly
		/// that need the class itself. The new modifier hides the inherited member of the same
		/// name. The handle belongs to _members, so callers should not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table lets the Java.Lang.Object base class resolve this class's
		/// fields and methods through the same cached lookups that GetPROJECTION_DEVICE_TRIGGERS
		/// uses.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the type-wide class reference as the Java class this binding stands for; it is
		/// the same for every instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the binding type that was registered with
		/// _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer saying whether the wrapper takes over
		/// that reference. The constants and GetPROJECTION_DEVICE_TRIGGERS need no instance, so
		/// callers do not construct this type themselves.
		/// </summary>
		internal RttContractKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database.contract']/class[@name='RttContractKt']/method[@name='getPROJECTION_DEVICE_TRIGGERS' and count(parameter)=0]"
		[Register ("getPROJECTION_DEVICE_TRIGGERS", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetPROJECTION_DEVICE_TRIGGERS ()
		{
			// Invokes the Java static getter by its name and JNI signature, then converts the
			// returned Java String[] into a managed string array. TransferLocalRef hands the local
			// reference over to the conversion, so no explicit delete follows. Each call crosses
			// JNI and builds a new managed array, so modifying the result does not affect the Java
			// side. The order of names is decided in Java. The RttColumnIndex constants match a
			// cursor built from this projection only if it lists the columns in the same order as
			// the CREATE TABLE statement.
			return (string[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getPROJECTION_DEVICE_TRIGGERS.()[Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}
	}
}
