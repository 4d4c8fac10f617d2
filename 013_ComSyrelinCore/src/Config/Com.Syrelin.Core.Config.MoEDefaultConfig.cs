/*
 * Holds default values for configuration settings, each registered against a field of the Java
 * class MoEDefaultConfig. Most are C# constants whose values are written in this file. Because
 * they are const, their values are compiled into any calling assembly, so a change here takes
 * effect in callers only after they are rebuilt, and none is read back from Java at run time. The
 * three set-valued defaults are static properties instead: on every read, each one calls a static
 * Java getter through the _members table and wraps the returned java.util.Set as a .NET
 * collection. The only constructor is internal and wraps an existing Java reference.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/config/MoEDefaultConfig", DoNotGenerateAcw=true)]
	public sealed class MoEDefaultConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='CARD_CONFIG_DEFAULT_DATE_FORMAT']"
		[global::Android.Runtime.Register ("CARD_CONFIG_DEFAULT_DATE_FORMAT")]
		public const string CardConfigDefaultDateFormat = (string) "MMM dd, hh:mm a";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='CARD_CONFIG_DEFAULT_EMPTY_INBOX_IMAGE_RESOURCE_ID']"
		[global::Android.Runtime.Register ("CARD_CONFIG_DEFAULT_EMPTY_INBOX_IMAGE_RESOURCE_ID")]
		public const int CardConfigDefaultEmptyInboxImageResourceId = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='CARD_CONFIG_DEFAULT_PLACE_HOLDER_IMAGE_RESOURCE_ID']"
		[global::Android.Runtime.Register ("CARD_CONFIG_DEFAULT_PLACE_HOLDER_IMAGE_RESOURCE_ID")]
		public const int CardConfigDefaultPlaceHolderImageResourceId = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='CARD_CONFIG_DEFAULT_SWIPE_REFRESH_STATE']"
		[global::Android.Runtime.Register ("CARD_CONFIG_DEFAULT_SWIPE_REFRESH_STATE")]
		public const bool CardConfigDefaultSwipeRefreshState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='DATA_SYNC_CONFIG_DEFAULT_BACKGROUND_SYNC_STATE']"
		[global::Android.Runtime.Register ("DATA_SYNC_CONFIG_DEFAULT_BACKGROUND_SYNC_STATE")]
		public const bool DataSyncConfigDefaultBackgroundSyncState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='DATA_SYNC_CONFIG_DEFAULT_PERIODIC_SYNC_INTERVAL']"
		[global::Android.Runtime.Register ("DATA_SYNC_CONFIG_DEFAULT_PERIODIC_SYNC_INTERVAL")]
		public const long DataSyncConfigDefaultPeriodicSyncInterval = (long) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='DATA_SYNC_CONFIG_DEFAULT_PERIODIC_SYNC_STATE']"
		[global::Android.Runtime.Register ("DATA_SYNC_CONFIG_DEFAULT_PERIODIC_SYNC_STATE")]
		public const bool DataSyncConfigDefaultPeriodicSyncState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='FCM_CONFIG_DEFAULT_REGISTRATION_STATE']"
		[global::Android.Runtime.Register ("FCM_CONFIG_DEFAULT_REGISTRATION_STATE")]
		public const bool FcmConfigDefaultRegistrationState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='GEOFENCE_CONFIG_DEFAULT_STATE']"
		[global::Android.Runtime.Register ("GEOFENCE_CONFIG_DEFAULT_STATE")]
		public const bool GeofenceConfigDefaultState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='INAPP_CONFIG_DEFAULT_INAPP_OPT_OUT_ACTIVITIES']"
		public static unsafe global::System.Collections.Generic.ICollection<global::Java.Lang.Class> INAPP_CONFIG_DEFAULT_INAPP_OPT_OUT_ACTIVITIES {
			// Registers this getter against the Java static
			// getINAPP_CONFIG_DEFAULT_INAPP_OPT_OUT_ACTIVITIES(), whose signature
			// ()Ljava/util/Set; shows it takes nothing and returns a set. Unlike the constants,
			// this value exists only on the Java side.
			[global::Android.Runtime.Register ("getINAPP_CONFIG_DEFAULT_INAPP_OPT_OUT_ACTIVITIES", "()Ljava/util/Set;", "")]
			get {
				// The id joins the method name and the JNI signature. _members uses it to find the
				// Java method, so both parts must match the Java declaration exactly.
				const string __id = "getINAPP_CONFIG_DEFAULT_INAPP_OPT_OUT_ACTIVITIES.()Ljava/util/Set;";
				// Static call with a null argument array, since the method takes no parameters.
				// Every read of the property repeats it, so code that walks the set several times
				// can keep the result in a local.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned Java set as an ICollection whose elements are Java.Lang.Class
				// wrappers, and takes over the local reference returned by the call.
				return global::Android.Runtime.JavaSet<global::Java.Lang.Class>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='INAPP_CONFIG_DEFAULT_JAVASCRIPT_ENABLED_STATE']"
		[global::Android.Runtime.Register ("INAPP_CONFIG_DEFAULT_JAVASCRIPT_ENABLED_STATE")]
		public const bool InappConfigDefaultJavascriptEnabledState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='JAVASCRIPT_CONFIG_DEFAULT_STATE_JAVASCRIPT_USAGE']"
		[global::Android.Runtime.Register ("JAVASCRIPT_CONFIG_DEFAULT_STATE_JAVASCRIPT_USAGE")]
		public const bool JavascriptConfigDefaultStateJavascriptUsage = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='LOG_CONFIG_DEFAULT_LOG_LEVEL']"
		[global::Android.Runtime.Register ("LOG_CONFIG_DEFAULT_LOG_LEVEL")]
		public const int LogConfigDefaultLogLevel = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='LOG_CONFIG_DEFAULT_STATE_FOR_RELEASE_BUILD']"
		[global::Android.Runtime.Register ("LOG_CONFIG_DEFAULT_STATE_FOR_RELEASE_BUILD")]
		public const bool LogConfigDefaultStateForReleaseBuild = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='MI_CONFIG_DEFAULT_APP_ID']"
		[global::Android.Runtime.Register ("MI_CONFIG_DEFAULT_APP_ID")]
		public const string MiConfigDefaultAppId = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='MI_CONFIG_DEFAULT_APP_KEY']"
		[global::Android.Runtime.Register ("MI_CONFIG_DEFAULT_APP_KEY")]
		public const string MiConfigDefaultAppKey = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='MI_CONFIG_DEFAULT_REGISTRATION_STATE']"
		[global::Android.Runtime.Register ("MI_CONFIG_DEFAULT_REGISTRATION_STATE")]
		public const bool MiConfigDefaultRegistrationState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NETWORK_AUTHORIZATION_CONFIG_DEFAULT_JWT_STATE']"
		[global::Android.Runtime.Register ("NETWORK_AUTHORIZATION_CONFIG_DEFAULT_JWT_STATE")]
		public const bool NetworkAuthorizationConfigDefaultJwtState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NETWORK_DATA_SECURITY_CONFIG_DEFAULT_DATA_ENCRYPTION_STATE']"
		[global::Android.Runtime.Register ("NETWORK_DATA_SECURITY_CONFIG_DEFAULT_DATA_ENCRYPTION_STATE")]
		public const bool NetworkDataSecurityConfigDefaultDataEncryptionState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NETWORK_REQUEST_DEFAULT_CONNECTION_CACHE_CONFIG']"
		[global::Android.Runtime.Register ("NETWORK_REQUEST_DEFAULT_CONNECTION_CACHE_CONFIG")]
		public const bool NetworkRequestDefaultConnectionCacheConfig = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NOTIFICATION_CONFIG_DEFAULT_BACK_STACK_STATE']"
		[global::Android.Runtime.Register ("NOTIFICATION_CONFIG_DEFAULT_BACK_STACK_STATE")]
		public const bool NotificationConfigDefaultBackStackState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NOTIFICATION_CONFIG_DEFAULT_COLOR_RESOURCE_ID']"
		[global::Android.Runtime.Register ("NOTIFICATION_CONFIG_DEFAULT_COLOR_RESOURCE_ID")]
		public const int NotificationConfigDefaultColorResourceId = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NOTIFICATION_CONFIG_DEFAULT_LARGE_ICON_RESOURCE_ID']"
		[global::Android.Runtime.Register ("NOTIFICATION_CONFIG_DEFAULT_LARGE_ICON_RESOURCE_ID")]
		public const int NotificationConfigDefaultLargeIconResourceId = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NOTIFICATION_CONFIG_DEFAULT_LARGE_ICON_STATE']"
		[global::Android.Runtime.Register ("NOTIFICATION_CONFIG_DEFAULT_LARGE_ICON_STATE")]
		public const bool NotificationConfigDefaultLargeIconState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NOTIFICATION_CONFIG_DEFAULT_MULTIPLE_NOTIFICATION_STATE']"
		[global::Android.Runtime.Register ("NOTIFICATION_CONFIG_DEFAULT_MULTIPLE_NOTIFICATION_STATE")]
		public const bool NotificationConfigDefaultMultipleNotificationState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='NOTIFICATION_CONFIG_DEFAULT_SMALL_ICON_RESOURCE_ID']"
		[global::Android.Runtime.Register ("NOTIFICATION_CONFIG_DEFAULT_SMALL_ICON_RESOURCE_ID")]
		public const int NotificationConfigDefaultSmallIconResourceId = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='PUSH_CONFIG_DEFAULT_TOKEN_RETRY_INTERVAL']"
		[global::Android.Runtime.Register ("PUSH_CONFIG_DEFAULT_TOKEN_RETRY_INTERVAL")]
		public const long PushConfigDefaultTokenRetryInterval = (long) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='PUSH_KIT_CONFIG_DEFAULT_REGISTRATION_STATE']"
		[global::Android.Runtime.Register ("PUSH_KIT_CONFIG_DEFAULT_REGISTRATION_STATE")]
		public const bool PushKitConfigDefaultRegistrationState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='RTT_CONFIG_DEFAULT_BACKGROUND_SYNC_STATUS']"
		[global::Android.Runtime.Register ("RTT_CONFIG_DEFAULT_BACKGROUND_SYNC_STATUS")]
		public const bool RttConfigDefaultBackgroundSyncStatus = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='STORAGE_SECURITY_CONFIG_DEFAULT_STATE_STORAGE_ENCRYPTION']"
		[global::Android.Runtime.Register ("STORAGE_SECURITY_CONFIG_DEFAULT_STATE_STORAGE_ENCRYPTION")]
		public const bool StorageSecurityConfigDefaultStateStorageEncryption = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='TRACKING_CONFIG_DEFAULT_CARRIER_TRACKING_STATE']"
		[global::Android.Runtime.Register ("TRACKING_CONFIG_DEFAULT_CARRIER_TRACKING_STATE")]
		public const bool TrackingConfigDefaultCarrierTrackingState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='TRACKING_CONFIG_DEFAULT_DEVICE_ATTRIBUTE_TRACKING_STATE']"
		[global::Android.Runtime.Register ("TRACKING_CONFIG_DEFAULT_DEVICE_ATTRIBUTE_TRACKING_STATE")]
		public const bool TrackingConfigDefaultDeviceAttributeTrackingState = (bool) (bool) true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='TRACKING_CONFIG_DEFAULT_OPTED_OUT_ACTIVITIES']"
		public static unsafe global::System.Collections.Generic.ICollection<global::Java.Lang.Class> TRACKING_CONFIG_DEFAULT_OPTED_OUT_ACTIVITIES {
			// Same shape as the in-app opt-out property, bound to the Java static
			// getTRACKING_CONFIG_DEFAULT_OPTED_OUT_ACTIVITIES(), which also returns a
			// java.util.Set.
			[global::Android.Runtime.Register ("getTRACKING_CONFIG_DEFAULT_OPTED_OUT_ACTIVITIES", "()Ljava/util/Set;", "")]
			get {
				// Name plus signature used by _members to look up the getter; it must match the
				// Java side character for character.
				const string __id = "getTRACKING_CONFIG_DEFAULT_OPTED_OUT_ACTIVITIES.()Ljava/util/Set;";
				// Fetches the set from Java afresh on each property read; no copy is kept in this
				// class.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the set with Java.Lang.Class as its element type and takes ownership of
				// the returned local reference.
				return global::Android.Runtime.JavaSet<global::Java.Lang.Class>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='TRACKING_CONFIG_DEFAULT_PACKAGE_NAME_FILTERING_STATE']"
		[global::Android.Runtime.Register ("TRACKING_CONFIG_DEFAULT_PACKAGE_NAME_FILTERING_STATE")]
		public const bool TrackingConfigDefaultPackageNameFilteringState = (bool) (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='TRACKING_CONFIG_WHITE_LISTED_PACKAGES']"
		public static unsafe global::System.Collections.Generic.ICollection<string> TRACKING_CONFIG_WHITE_LISTED_PACKAGES {
			// Bound to the Java static getTRACKING_CONFIG_WHITE_LISTED_PACKAGES(). Like the other
			// two sets, it is read from Java on demand rather than stored as a constant.
			[global::Android.Runtime.Register ("getTRACKING_CONFIG_WHITE_LISTED_PACKAGES", "()Ljava/util/Set;", "")]
			get {
				// Lookup id combining the getter's name with its ()Ljava/util/Set; signature.
				const string __id = "getTRACKING_CONFIG_WHITE_LISTED_PACKAGES.()Ljava/util/Set;";
				// Static no-argument call; each property read issues it again.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Element type is string here, unlike the Class-typed sets above, so callers
				// receive the entries as .NET strings. The local reference passes to the wrapper.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MoEDefaultConfig']/field[@name='USER_REGISTRATION_CONFIG_DEFAULT_USER_REGISTRATION_STATE']"
		[global::Android.Runtime.Register ("USER_REGISTRATION_CONFIG_DEFAULT_USER_REGISTRATION_STATE")]
		public const bool UserRegistrationConfigDefaultUserRegistrationState = (bool) (bool) false;

		/// <summary>
		/// Peer table for the MoEDefaultConfig Java class, used by the three set properties above.
		/// Being a static field, it is initialized before those properties first read it, even
		/// though it is declared after them. The constants do not use it at all, since they are
		/// compile-time values.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/MoEDefaultConfig", typeof (MoEDefaultConfig));

		/// <summary>
		/// JNI class handle for MoEDefaultConfig, read from the peer table.
		/// </summary>
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited Java.Lang.Object code this class's peer table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class against which the base class performs member lookups, taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the threshold class, also from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. It wraps an existing Java reference and never creates a new Java
		/// object, and being internal, it cannot be called from outside this assembly.
		/// </summary>
		internal MoEDefaultConfig (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
