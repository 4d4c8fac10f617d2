/*
 * Exposes default values as C# constants, each tied by its Register attribute to a Java static
 * field with the listed name. Because they are const, the compiler copies each value into every
 * managed caller, so a different value on the Java side does not reach managed code until these
 * declarations change. The class also carries the usual peer plumbing, a JniPeerMembers instance
 * for the Java class and an internal constructor that wraps an existing Java reference, so it can
 * stand for that class in the JNI bridge.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Storage.Preference {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/preference/SharedPrefDefaultValuesKt", DoNotGenerateAcw=true)]
	public sealed class SharedPrefDefaultValuesKt : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='AD_TRACKING_STATUS']"
		[Register ("AD_TRACKING_STATUS")]
		public const int AdTrackingStatus = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_APP_VERSION_CODE']"
		[Register ("DEFAULT_APP_VERSION_CODE")]
		public const int DefaultAppVersionCode = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_DATA_TRACKING_OPT_OUT_STATUS']"
		[Register ("DEFAULT_DATA_TRACKING_OPT_OUT_STATUS")]
		public const bool DefaultDataTrackingOptOutStatus = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_DEBUG_LOG_STATUS']"
		[Register ("DEFAULT_DEBUG_LOG_STATUS")]
		public const bool DefaultDebugLogStatus = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_GAID_VALUE']"
		[Register ("DEFAULT_GAID_VALUE")]
		public const string DefaultGaidValue = (string) "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_INTEGRATION_REGISTRATION_STATE']"
		[Register ("DEFAULT_INTEGRATION_REGISTRATION_STATE")]
		public const bool DefaultIntegrationRegistrationState = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_LAST_INAPP_SHOW_TIME']"
		[Register ("DEFAULT_LAST_INAPP_SHOW_TIME")]
		public const long DefaultLastInappShowTime = (long) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEFAULT_VERIFICATION_REGISTRATION_TIME']"
		[Register ("DEFAULT_VERIFICATION_REGISTRATION_TIME")]
		public const long DefaultVerificationRegistrationTime = (long) 0L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='DEVICE_REGISTRATION_STATE']"
		[Register ("DEVICE_REGISTRATION_STATE")]
		public const bool DeviceRegistrationState = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='INSTALL_STATUS']"
		[Register ("INSTALL_STATUS")]
		public const bool InstallStatus = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='LAST_CONFIG_SYNC_TIME']"
		[Register ("LAST_CONFIG_SYNC_TIME")]
		public const long LastConfigSyncTime = (long) 0L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/class[@name='SharedPrefDefaultValuesKt']/field[@name='STORAGE_ENCRYPTION_STATE']"
		[Register ("STORAGE_ENCRYPTION_STATE")]
		public const bool StorageEncryptionState = (bool) false;

		/// <summary>
		/// Binds the Java class name to this managed type; class_ref, JniPeerMembers,
		/// ThresholdClass and ThresholdType all read from this one static instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/preference/SharedPrefDefaultValuesKt", typeof (SharedPrefDefaultValuesKt));

		/// <summary>
		/// Handle of the Java class taken from the peer type. It is static, so every caller shares
		/// it, and no per-instance global reference is created or released here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared members object, so base-class JNI lookups resolve against this
			// Java class.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reads the same static class handle as class_ref, so every instance reports the same
			// threshold class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is SharedPrefDefaultValuesKt
			// itself.
			get { return _members.ManagedPeerType; }
		}

		// This pointer is used when constructing instances from JNI. It is never used otherwise.
		internal SharedPrefDefaultValuesKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
