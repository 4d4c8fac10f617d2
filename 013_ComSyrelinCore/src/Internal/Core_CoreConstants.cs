using Android.Runtime;
using AndroidX.Fragment.App;
using Java.Interop;
using System;

namespace Com.Syrelin.Core.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/CoreConstants", DoNotGenerateAcw=true)]
	public sealed class CoreConstants : global::Java.Lang.Object {
		/// <summary>
		/// This is the single JNI metadata holder for CoreConstants. The class name is in JNI form,
		/// with slashes rather than dots, and must equal the Register path above. Every handle and
		/// member lookup on this type goes through this instance, so a wrong name fails at lookup
		/// time rather than at compile time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/CoreConstants", typeof (CoreConstants));

		/// <summary>
		///  Widget id key for self handled widget .
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='ATTRIBUTE_WIDGET_ID']"
		[Register ("ATTRIBUTE_WIDGET_ID")]
		public const global::System.String AttributeWidgetId = "widget_id";

		/// <summary>
		///  System Attribute for device type
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='DEVICE_ATTRIBUTE_DEVICE_TYPE']"
		[Register ("DEVICE_ATTRIBUTE_DEVICE_TYPE")]
		public const global::System.String DeviceAttributeDeviceType = "deviceType";

		/// <summary>
		///  System Attribute for notification permission state
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='DEVICE_ATTRIBUTE_NOTIFICATION_PERMISSION_STATE']"
		[Register ("DEVICE_ATTRIBUTE_NOTIFICATION_PERMISSION_STATE")]
		public const global::System.String DeviceAttributeNotificationPermissionState = "moe_push_opted";

		/// <summary>
		///  Event for Coupon code copy.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_ACTION_COUPON_CODE_COPY']"
		[Register ("EVENT_ACTION_COUPON_CODE_COPY")]
		public const global::System.String EventActionCouponCodeCopy = "EVENT_ACTION_COUPON_CODE_COPY";

		/// <summary>
		///  Event for app rated
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_APP_RATED']"
		[Register ("EVENT_APP_RATED")]
		public const global::System.String EventAppRated = "MOE_APP_RATED";

		/// <summary>
		///  Event attribute for flow.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_ATTRIBUTE_FLOW']"
		[Register ("EVENT_ATTRIBUTE_FLOW")]
		public const global::System.String EventAttributeFlow = "flow";

		/// <summary>
		///  Event for campaign scheduled
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_CAMPAIGN_SCHEDULED']"
		[Register ("EVENT_CAMPAIGN_SCHEDULED")]
		public const global::System.String EventCampaignScheduled = "DT_CAMPAIGN_SCHEDULED";

		/// <summary>
		///  Event for payload clicked
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_CARD_CLICKED']"
		[Register ("EVENT_CARD_CLICKED")]
		public const global::System.String EventCardClicked = "MOE_CARD_CLICKED";

		/// <summary>
		///  Event for payload delivered
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_CARD_DELIVERED']"
		[Register ("EVENT_CARD_DELIVERED")]
		public const global::System.String EventCardDelivered = "MOE_CARD_DELIVERED";

		/// <summary>
		///  Event for payload dismissed
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_CARD_DISMISSED']"
		[Register ("EVENT_CARD_DISMISSED")]
		public const global::System.String EventCardDismissed = "MOE_CARD_DISMISSED";

		/// <summary>
		///  Event for payload impression
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_CARD_IMPRESSION']"
		[Register ("EVENT_CARD_IMPRESSION")]
		public const global::System.String EventCardImpression = "MOE_CARD_IMPRESSION";

		/// <summary>
		///  Event for inbox open
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_INBOX_OPEN']"
		[Register ("EVENT_INBOX_OPEN")]
		public const global::System.String EventInboxOpen = "MOE_CARD_INBOX_CLICKED";

		/// <summary>
		///  Event for in-app auto dismissed
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_IN_APP_AUTO_DISMISS']"
		[Register ("EVENT_IN_APP_AUTO_DISMISS")]
		public const global::System.String EventInAppAutoDismiss = "MOE_IN_APP_AUTO_DISMISS";

		/// <summary>
		///  Event for in-app click with specific action
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_IN_APP_CLICKED']"
		[Register ("EVENT_IN_APP_CLICKED")]
		public const global::System.String EventInAppClicked = "MOE_IN_APP_CLICKED";

		/// <summary>
		///  Event for in-app dismiss.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_IN_APP_DISMISSED']"
		[Register ("EVENT_IN_APP_DISMISSED")]
		public const global::System.String EventInAppDismissed = "MOE_IN_APP_DISMISSED";

		/// <summary>
		///  Event for in-app displayed.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_IN_APP_SHOWN']"
		[Register ("EVENT_IN_APP_SHOWN")]
		public const global::System.String EventInAppShown = "MOE_IN_APP_SHOWN";

		/// <summary>
		///  Event for logout.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_LOGOUT']"
		[Register ("EVENT_LOGOUT")]
		public const global::System.String EventLogout = "MOE_LOGOUT";

		/// <summary>
		///  SyreLin Notification Clicked. Required for Pushbase.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_NOTIFICATION_CLICKED']"
		[Register ("EVENT_NOTIFICATION_CLICKED")]
		public const global::System.String EventNotificationClicked = "NOTIFICATION_CLICKED_MOE";

		/// <summary>
		/// Like every constant in this class, this value mirrors the Java field named in Register.
		/// A C# const is copied into each assembly that reads it when that assembly is compiled. A
		/// changed value therefore reaches callers only after they are rebuilt, and nothing at
		/// runtime reports a mismatch with the Java side, because reading a const never calls into
		/// Java.
		/// </summary>
		[Register ("EVENT_NOTIFICATION_DISMISSED")]
		public const global::System.String EventNotificationDismissed = "MOE_NOTIFICATION_DISMISSED";

		/// <summary>
		///  SyreLin Notification Offline. Required for Pushbase.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_NOTIFICATION_OFFLINE']"
		[Register ("EVENT_NOTIFICATION_OFFLINE")]
		public const global::System.String EventNotificationOffline = "NOTIFICATION_OFFLINE_MOE";

		/// <summary>
		///  User has allowed the notification permission.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_NOTIFICATION_PERMISSION_ALLOWED']"
		[Register ("EVENT_NOTIFICATION_PERMISSION_ALLOWED")]
		public const global::System.String EventNotificationPermissionAllowed = "MOE_PUSH_PERMISSION_STATE_ALLOWED";

		/// <summary>
		///  User has blocked the notification permission.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_NOTIFICATION_PERMISSION_BLOCKED']"
		[Register ("EVENT_NOTIFICATION_PERMISSION_BLOCKED")]
		public const global::System.String EventNotificationPermissionBlocked = "MOE_PUSH_PERMISSION_STATE_BLOCKED";

		/// <summary>
		///  SyreLin Notification Received. Required to notification analytics not driven through SDK .
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_NOTIFICATION_RECEIVED']"
		[Register ("EVENT_NOTIFICATION_RECEIVED")]
		public const global::System.String EventNotificationReceived = "NOTIFICATION_RECEIVED_MOE";

		/// <summary>
		///  SyreLin Notification Received from MiPush. Required to notification analytics not driven through SDK .
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EVENT_NOTIFICATION_RECEIVED_MI_PUSH']"
		[Register ("EVENT_NOTIFICATION_RECEIVED_MI_PUSH")]
		public const global::System.String EventNotificationReceivedMiPush = "MOE_NOTIFICATION_RECEIVED_PA_PLUS";

		/// <summary>
		/// Event names here do not share one form: some values start with MOE_, others end with
		/// _MOE, and EventNotificationReceivedMiPush holds a value unlike its own name. Keep each
		/// value exactly as its Java counterpart. Renaming a value to fit the pattern would produce
		/// a different string from the one the Java side uses.
		/// </summary>
		[Register ("EVENT_NOTIFICATION_SHOWN")]
		public const global::System.String EventNotificationShown = "MOE_NOTIFICATION_SHOWN";

		/// <summary>
		///  Webview payload open mode values.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='EXTRA_IS_EMBEDDED_WEB_VIEW']"
		[Register ("EXTRA_IS_EMBEDDED_WEB_VIEW")]
		public const global::System.String ExtraIsEmbeddedWebView = "isEmbeddedWebView";

		/// <summary>
		///  Generic Param V2 key for fcm push token
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='GENERIC_PARAM_V2_KEY_FCM_PUSH_ID']"
		[Register ("GENERIC_PARAM_V2_KEY_FCM_PUSH_ID")]
		public const global::System.String GenericParamV2KeyFcmPushId = "push_id";

		/// <summary>
		///  Generic Param V2 key for device model
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='GENERIC_PARAM_V2_KEY_MODEL']"
		[Register ("GENERIC_PARAM_V2_KEY_MODEL")]
		public const global::System.String GenericParamV2KeyModel = "model";

		/// <summary>
		///  Generic Param V2 key for oem token
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='GENERIC_PARAM_V2_KEY_OEM_TOKEN']"
		[Register ("GENERIC_PARAM_V2_KEY_OEM_TOKEN")]
		public const global::System.String GenericParamV2KeyOemToken = "mi_push_id";

		/// <summary>
		///  Generic Param V2 key for device os
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='GENERIC_PARAM_V2_KEY_OS']"
		[Register ("GENERIC_PARAM_V2_KEY_OS")]
		public const global::System.String GenericParamV2KeyOs = "os";

		/// <summary>
		///  Generic Param V2 key for device timezone
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='GENERIC_PARAM_V2_KEY_TIMEZONE']"
		[Register ("GENERIC_PARAM_V2_KEY_TIMEZONE")]
		public const global::System.String GenericParamV2KeyTimezone = "device_tz";

		/// <summary>
		///  Generic Param V2 value for os
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='GENERIC_PARAM_V2_VALUE_OS']"
		[Register ("GENERIC_PARAM_V2_VALUE_OS")]
		public const global::System.String GenericParamV2ValueOs = "ANDROID";

		/// <summary>
		///  Manufacturer for Galvorio devices.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MANUFACTURER_GALVORIO']"
		[Register ("MANUFACTURER_GALVORIO")]
		public const global::System.String ManufacturerGalvorio = "GALVORIO";

		/// <summary>
		///  Manufacturer for Xiaomi devices.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MANUFACTURER_XIAOMI']"
		[Register ("MANUFACTURER_XIAOMI")]
		public const global::System.String ManufacturerXiaomi = "Xiaomi";

		/// <summary>
		///  Maximum number of permission requests that can be performed for a campaign.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MAX_REQUEST_NOTIFICATION_PERMISSION_ATTEMPT']"
		[Register ("MAX_REQUEST_NOTIFICATION_PERMISSION_ATTEMPT")]
		public const int MaxRequestNotificationPermissionAttempt = 2;

		/// <summary>
		///  Time after which the loop for device registration will exit. Prevents indefinite
		///  loop due to missing attribute or insufficient requirements.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MAX_TEST_DEVICE_TIME']"
		[Register ("MAX_TEST_DEVICE_TIME")]
		public const long MaxTestDeviceTime = (long) 60;

		/// <summary>
		///  Maximum thread pool size for background sync.
		///  Please have a rejection policy for executor service.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MAX_THREAD_POOL_SIZE_BACK_GROUND_SYNC']"
		[Register ("MAX_THREAD_POOL_SIZE_BACK_GROUND_SYNC")]
		public const int MaxThreadPoolSizeBackGroundSync = 5;

		/// <summary>
		///  Region for MiPush service .
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MI_REGION_ATTRIBUTE_NAME']"
		[Register ("MI_REGION_ATTRIBUTE_NAME")]
		public const global::System.String MiRegionAttributeName = "mi_push_region";

		/// <summary>
		///  Campaign Id of the displayed in app campaign
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MOE_CAMPAIGN_ID']"
		[Register ("MOE_CAMPAIGN_ID")]
		public const global::System.String MoeCampaignId = "campaign_id";

		/// <summary>
		///  Campaign name of the displayed in app campaign
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MOE_CAMPAIGN_NAME']"
		[Register ("MOE_CAMPAIGN_NAME")]
		public const global::System.String MoeCampaignName = "campaign_name";

		/// <summary>
		///  [For Internal Use only] Inform data server that the Android 13 notification permission attempt has been made.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='MOE_NOTIFICATION_PERMISSION_REQUEST_ATTEMPTED']"
		[Register ("MOE_NOTIFICATION_PERMISSION_REQUEST_ATTEMPTED")]
		public const global::System.String MoeNotificationPermissionRequestAttempted = "MOE_NOTIFICATION_PERMISSION_REQUEST_ATTEMPTED";

		/// <summary>
		///  Push Extra for InApp Meta
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='PUSH_EXTRA_INAPP_LEGACY_META']"
		[Register ("PUSH_EXTRA_INAPP_LEGACY_META")]
		public const global::System.String PushExtraInappLegacyMeta = "moe_inapp_cid";

		/// <summary>
		///  Push Extra for InApp Meta
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='PUSH_EXTRA_INAPP_META']"
		[Register ("PUSH_EXTRA_INAPP_META")]
		public const global::System.String PushExtraInappMeta = "moe_inapp";

		/// <summary>
		///  FCM Service refers to FCM(GCM) push service via FCM push tokens only.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='PUSH_SERVICE_FCM']"
		[Register ("PUSH_SERVICE_FCM")]
		public const global::System.String PushServiceFcm = "FCM";

		/// <summary>
		///  Mi Push Service
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='PUSH_SERVICE_MI_PUSH']"
		[Register ("PUSH_SERVICE_MI_PUSH")]
		public const global::System.String PushServiceMiPush = "MI_PUSH";

		/// <summary>
		///  PushKit Service
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='PUSH_SERVICE_PUSH_KIT']"
		[Register ("PUSH_SERVICE_PUSH_KIT")]
		public const global::System.String PushServicePushKit = "TORRELIO_PUSH";

		/// <summary>
		///  Request Attribute denoting query params
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='REQUEST_ATTR_QUERY_PARAMS']"
		[Register ("REQUEST_ATTR_QUERY_PARAMS")]
		public const global::System.String RequestAttrQueryParams = "query_params";

		/// <summary>
		///  Request Attribute denoting push token
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='TOKEN_EVENT']"
		[Register ("TOKEN_EVENT")]
		public const global::System.String TokenEvent = "TOKEN_EVENT";

		/// <summary>
		///  Unique Id field
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_UNIQUE_ID']"
		[Register ("USER_ATTRIBUTE_UNIQUE_ID")]
		public const global::System.String UserAttributeUniqueId = "USER_ATTRIBUTE_UNIQUE_ID";

		/// <summary>
		///  User attribute for birth of date.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_BDAY']"
		[Register ("USER_ATTRIBUTE_USER_BDAY")]
		public const global::System.String UserAttributeUserBday = "USER_ATTRIBUTE_USER_BDAY";

		/// <summary>
		///  User attribute for user email.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_EMAIL']"
		[Register ("USER_ATTRIBUTE_USER_EMAIL")]
		public const global::System.String UserAttributeUserEmail = "USER_ATTRIBUTE_USER_EMAIL";

		/// <summary>
		///  User attribute for user's first name.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_FIRST_NAME']"
		[Register ("USER_ATTRIBUTE_USER_FIRST_NAME")]
		public const global::System.String UserAttributeUserFirstName = "USER_ATTRIBUTE_USER_FIRST_NAME";

		/// <summary>
		///  User attribute for user's gender.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_GENDER']"
		[Register ("USER_ATTRIBUTE_USER_GENDER")]
		public const global::System.String UserAttributeUserGender = "USER_ATTRIBUTE_USER_GENDER";

		/// <summary>
		///  User attribute for user's last name.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_LAST_NAME']"
		[Register ("USER_ATTRIBUTE_USER_LAST_NAME")]
		public const global::System.String UserAttributeUserLastName = "USER_ATTRIBUTE_USER_LAST_NAME";

		/// <summary>
		///  User attribute for user's location.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_LOCATION']"
		[Register ("USER_ATTRIBUTE_USER_LOCATION")]
		public const global::System.String UserAttributeUserLocation = "last_known_location";

		/// <summary>
		///  User attribute for user's mobile.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_MOBILE']"
		[Register ("USER_ATTRIBUTE_USER_MOBILE")]
		public const global::System.String UserAttributeUserMobile = "USER_ATTRIBUTE_USER_MOBILE";

		/// <summary>
		///  User attribute for user's name.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_NAME']"
		[Register ("USER_ATTRIBUTE_USER_NAME")]
		public const global::System.String UserAttributeUserName = "USER_ATTRIBUTE_USER_NAME";

		/// <summary>
		///  Unique key for notification preferences
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreConstants']/field[@name='USER_ATTRIBUTE_USER_PUSH_PREFERENCE']"
		[Register ("USER_ATTRIBUTE_USER_PUSH_PREFERENCE")]
		public const global::System.String UserAttributeUserPushPreference = "USER_PUSH_PREFERENCE";

		/// <summary>
		/// This hides the base class_ref with the handle of the CoreConstants Java class rather
		/// than java.lang.Object. Reading it resolves the Java class through _members.
		/// </summary>
		internal static new nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Get the <see cref="Com.Syrelin.Core.Internal.CoreConstants"/> JNI peer member accessors.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Base-class invocation helpers read this to learn which Java class to look members up
			// in. Returning the base members instead would send those lookups to java.lang.Object.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together name the bound Java class and its managed
		/// type. The base class compares them with the actual runtime type to tell a direct
		/// instance of the binding from a managed subclass, and that choice decides between
		/// nonvirtual and virtual dispatch. Both must describe the same type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// This is the same handle as class_ref. Both read from _members, so they cannot
			// disagree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// This returns the managed type registered in _members, here CoreConstants, which
			// keeps it in step with ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object. transfer says who owns
		/// javaReference: with a transfer option the wrapper takes the reference over, and with
		/// DoNotTransfer the caller keeps it. This is the only constructor and it is internal, so
		/// other assemblies never create a CoreConstants. Its public data is the constants only.
		/// </summary>
		internal CoreConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
