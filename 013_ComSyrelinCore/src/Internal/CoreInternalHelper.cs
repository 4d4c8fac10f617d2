/*
 * Exposes a Java singleton helper to .NET through JNI, so managed code can reach storage,
 * encryption, push, tracking and configuration routines that live on the Java side. Callers first
 * read Instance, which fetches the Java static singleton, and then call instance methods on that
 * wrapper. Every method follows the same path: put each argument's JNI handle into a stack buffer,
 * with null as a null handle; turn .NET strings and dictionaries into temporary Java local
 * references; invoke the Java method nonvirtually by name and signature; wrap the result; and in a
 * finally block free the temporaries and keep the managed arguments alive. The only state the
 * members share is the static _members table, which resolves the Java class and caches field and
 * method IDs for all of them.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using Com.Syrelin.Core.Internal;
using Android.Content;
using Com.Syrelin.Core.Internal.Model;
using Com.Syrelin.Core.Internal.Model.Database.Entity;
using Android.OS;
using Com.Syrelin.Core.Internal.Model.Database;
using Com.Syrelin.Core.Internal.Model.Analytics;
using Com.Syrelin.Core.Internal.Authorization;

namespace Com.Syrelin.Core.Internal {
	/// <summary>
	/// <para>Contains platform/environment related methods that are/may be used by the SDK. Generally it is used for class
	///  within the SDK to access platform/environment method of the app.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/CoreInternalHelper", DoNotGenerateAcw=true)]
	public sealed class CoreInternalHelper : global::Java.Lang.Object {

		/// <summary>
		/// Returns the raw JNI class handle that the shared _members table has resolved. The table
		/// owns this handle, so callers use it but must never delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// <para>The singleton-class instance</para>
		/// </summary>
		[Register ("INSTANCE")]
		public static CoreInternalHelper Instance {
			// Each read of this property fetches the Java static field again through JNI. Nothing
			// is cached on the managed side, so every read returns a wrapper for whatever object
			// the field holds at that moment.
			get {
				// The text before the dot names the static field, and the text after it is the
				// field's JNI type signature; both must match the Java declaration exactly.
				// TransferLocalRef gives the returned local reference to GetObject, which wraps it
				// and releases it, so nothing is left here to free.
				return GetObject<CoreInternalHelper> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/CoreInternalHelper;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The per-type lookup table is keyed by the JNI class name, which must match the Register
		/// attribute and the real Java class. It resolves the class once and caches each field and
		/// method ID on first use, and every member in this class goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/CoreInternalHelper", typeof (CoreInternalHelper));

		/// <summary>
		/// Hands the same table to the base Java.Lang.Object, so runtime code running on the base
		/// class resolves members against this Java class rather than a generic one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table itself. All wrappers of this type therefore share one cache
			// of IDs.
			get {
				return _members;
			}
		}

		/// <summary>
		/// The runtime compares this class handle with an instance's actual Java class when
		/// deciding how to dispatch calls for this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This is the same handle that class_ref returns, taken from the shared table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass, which the runtime uses in the same dispatch
		/// check.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Taken from _members, so it always agrees with the type registered in the table's
			// constructor.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. javaReference is the
		/// JNI handle, and transfer says whether the wrapper takes over that reference, copies it
		/// or leaves it alone. Because the constructor is internal, code outside the assembly gets
		/// a wrapper only through Instance or the runtime's own wrapping.
		/// </summary>
		internal CoreInternalHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='contentValuesFromInboxData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.database.entity.InboxEntity']]"
		[Register ("contentValuesFromInboxData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/database/entity/InboxEntity;)Landroid/content/ContentValues;", "")]
		public unsafe global::Android.Content.ContentValues? ContentValuesFromInboxData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Model.Database.Entity.InboxEntity? inboxEntity)
		{
			// The id is the Java method name, a dot, then the JNI signature. _members splits it to
			// look up the method ID and caches the result, so any mismatch with the Java
			// declaration makes the lookup fail when the method is called. This method takes a
			// Context, an SdkInstance and an InboxEntity and returns ContentValues.
			const string __id = "contentValuesFromInboxData.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/database/entity/InboxEntity;)Landroid/content/ContentValues;";
			try {
				// The argument buffer lives on the stack, so a call makes no heap allocation for
				// it. Slots must be filled in the same order as the parameters in the signature.
				var __args = stackalloc JniArgumentValue [3];
				// A null argument becomes IntPtr.Zero, which Java receives as null. This wrapper
				// adds no null checks, so how null is handled is decided entirely by the Java
				// method.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue ((inboxEntity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxEntity).Handle);
				// A nonvirtual call runs this Java class's own implementation directly. A Java
				// exception thrown there surfaces as a managed exception, and the finally block
				// still runs.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject takes ownership of the returned local reference and releases it after
				// wrapping. A Java null result comes back as null, which the nullable return type
				// allows.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The buffer holds only raw handles, so without these calls the wrappers could be
				// collected or finalized while Java still uses their handles. Keeping each one
				// alive until after the call closes that gap.
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				GC.KeepAlive (inboxEntity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='decryptDataIfRequired' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String']]"
		[Register ("decryptDataIfRequired", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? DecryptDataIfRequired (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? data)
		{
			// Same calling pattern, but the third argument and the result are strings. Whether the
			// text is changed is decided in Java, so callers cannot tell from the result alone
			// whether decryption took place.
			const string __id = "decryptDataIfRequired.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;";

			// Creates a Java string as a local reference before the try, so the finally block
			// always has a value to delete. A null data becomes a null handle.
			var native_data = JNIEnv.NewString (data);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetString converts the returned Java string to a .NET string and frees the local
				// reference. A null return from Java gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Local references occupy a limited per-thread table. The temporary string is
				// deleted here whether the call returned or threw, so repeated calls do not fill
				// the table.
				JNIEnv.DeleteLocalRef (native_data);
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='encryptDataIfRequired' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String']]"
		[Register ("encryptDataIfRequired", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? EncryptDataIfRequired (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? data)
		{
			// Has the same shape as DecryptDataIfRequired; only the Java method name differs, so
			// the two must stay in step if either signature changes.
			const string __id = "encryptDataIfRequired.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;";

			// The temporary Java copy of data is owned by this method and freed in the finally
			// block.
			var native_data = JNIEnv.NewString (data);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The result is converted and its local reference released in one step. A null
				// return maps to null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference must be deleted explicitly because it is a raw handle with
				// no managed wrapper to finalize it.
				JNIEnv.DeleteLocalRef (native_data);
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getAuthorizationHandlerInstance' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("getAuthorizationHandlerInstance", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/authorization/AuthorizationHandler;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Authorization.AuthorizationHandler? GetAuthorizationHandlerInstance (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Takes only Context and SdkInstance and returns the Java AuthorizationHandler. No
			// result is cached here, so each call returns whatever the Java method returns.
			const string __id = "getAuthorizationHandlerInstance.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/authorization/AuthorizationHandler;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The result is wrapped as the bound AuthorizationHandler type, and the call
				// transfers the local reference to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Authorization.AuthorizationHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getDataAccessor' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("getDataAccessor", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/database/DataAccessor;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Database.DataAccessor? GetDataAccessor (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Returns the Java DataAccessor for the given context and instance. Like the other
			// getters, it makes a fresh JNI call every time.
			const string __id = "getDataAccessor.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/database/DataAccessor;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject releases the local reference after wrapping, so the returned
				// DataAccessor holds its own reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Database.DataAccessor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getDeviceAttributeByName' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String']]"
		[Register ("getDeviceAttributeByName", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Lcom/syrelin/core/internal/model/DeviceAttribute;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.DeviceAttribute? GetDeviceAttributeByName (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? name)
		{
			// Looks up one device attribute by name. The name is passed as a temporary Java
			// string, and the result is a DeviceAttribute or null.
			const string __id = "getDeviceAttributeByName.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Lcom/syrelin/core/internal/model/DeviceAttribute;";

			// A null name becomes a null handle, and the Java method decides what that means.
			var native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.DeviceAttribute> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary name string before the wrappers are released from KeepAlive.
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getGaid' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getGaid", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? GetGaid (global::Android.Content.Context? context, string? appId)
		{
			// Unlike most methods here, this one takes an app id string instead of an SdkInstance.
			// The signature is Context plus String, returning String.
			const string __id = "getGaid.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;";

			var native_appId = JNIEnv.NewString (appId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string and frees its reference. The value comes back
				// exactly as the Java side produced it, or null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				// Only context needs KeepAlive; appId was passed as a separately created Java
				// string that is freed just above.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getInstanceState' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("getInstanceState", "(Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/InstanceState;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.InstanceState? GetInstanceState (global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Takes a single SdkInstance and no Context, so the buffer has one slot.
			const string __id = "getInstanceState.(Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/InstanceState;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null sdkInstance is sent as a null handle, with no check on the managed side.
				__args [0] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.InstanceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getMetaInfo' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getMetaInfo", "(Landroid/content/Context;Ljava/lang/String;)Lcom/syrelin/core/internal/model/MetaInfo;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.MetaInfo? GetMetaInfo (global::Android.Content.Context? context, string? appId)
		{
			// Takes Context and an app id string and returns MetaInfo, following the same
			// string-argument pattern as GetGaid.
			const string __id = "getMetaInfo.(Landroid/content/Context;Ljava/lang/String;)Lcom/syrelin/core/internal/model/MetaInfo;";

			// The Java copy of appId is created outside the try so that it is always freed in the
			// finally block.
			var native_appId = JNIEnv.NewString (appId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.MetaInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getPushTokens' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("getPushTokens", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/PushTokens;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.PushTokens? GetPushTokens (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Returns the PushTokens object for the instance. Storing tokens is done separately
			// through StorePushToken and RegisterPushToken.
			const string __id = "getPushTokens.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/PushTokens;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// A null result passes through as null, so callers must check it before use.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.PushTokens> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='getSdkStatus' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("getSdkStatus", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/SdkStatus;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.SdkStatus? GetSdkStatus (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Returns the Java SdkStatus for the given context and instance, wrapped the same way
			// as the other object results.
			const string __id = "getSdkStatus.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/SdkStatus;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='isDataTrackingEnabled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("isDataTrackingEnabled", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public unsafe bool IsDataTrackingEnabled (global::Android.Content.Context? context, string? appId)
		{
			// The signature's Z return type is a JNI boolean. Nothing is wrapped, so there is no
			// local reference to release for the result.
			const string __id = "isDataTrackingEnabled.(Landroid/content/Context;Ljava/lang/String;)Z";

			var native_appId = JNIEnv.NewString (appId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				// The boolean invoker returns the Java boolean directly as bool.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='isStorageAndAPICallEnabled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("isStorageAndAPICallEnabled", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Z", "")]
		public unsafe bool IsStorageAndAPICallEnabled (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Same boolean pattern as IsDataTrackingEnabled, but it takes an SdkInstance instead
			// of an app id string.
			const string __id = "isStorageAndAPICallEnabled.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Z";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// The returned value is the Java boolean as is. A Java exception propagates
				// instead of producing false.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='navigateToNotificationSettings' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("navigateToNotificationSettings", "(Landroid/content/Context;)V", "")]
		public unsafe void NavigateToNotificationSettings (global::Android.Content.Context? context)
		{
			// Takes only a Context and returns nothing. Any effect on the screen or activity stack
			// happens in the Java method.
			const string __id = "navigateToNotificationSettings.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The void invoker returns once the Java method returns. Failures reach the caller
				// only as exceptions.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='onNotificationClicked' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.analytics.TrafficSource']]"
		[Register ("onNotificationClicked", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/analytics/TrafficSource;)V", "")]
		public unsafe void OnNotificationClicked (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Model.Analytics.TrafficSource? trafficSource)
		{
			// Passes three Java objects, including the TrafficSource wrapper, and expects no
			// result.
			const string __id = "onNotificationClicked.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/analytics/TrafficSource;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue ((trafficSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trafficSource).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				// trafficSource is kept alive as well, because only its handle sits in the buffer.
				GC.KeepAlive (trafficSource);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='registerPushToken' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.PushTokenType']]"
		[Register ("registerPushToken", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/PushTokenType;)V", "")]
		public unsafe void RegisterPushToken (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Model.PushTokenType? tokenType)
		{
			// Passes the token type as a Java object handle. The PushTokenType wrapper must refer
			// to a live Java object for the handle to be valid.
			const string __id = "registerPushToken.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/PushTokenType;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// A null tokenType is sent as Java null.
				__args [2] = new JniArgumentValue ((tokenType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenType).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				GC.KeepAlive (tokenType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='requestNotificationPermission' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("requestNotificationPermission", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public unsafe void RequestNotificationPermission (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string>? payload)
		{
			// The payload is declared as a .NET dictionary but the Java signature expects
			// java.util.Map, so it is converted before the call.
			const string __id = "requestNotificationPermission.(Landroid/content/Context;Ljava/util/Map;)V";
			// Builds a Java Map from the dictionary as a local reference; a null payload gives a
			// null handle. Creating it before the try ensures the finally block always sees the
			// variable.
			IntPtr native_payload = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (payload);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the Map's local reference whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_payload);
				GC.KeepAlive (context);
				// Keeps the dictionary object alive until after the call, along with the context.
				GC.KeepAlive (payload);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='showPushFromInApp' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("showPushFromInApp", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V", "")]
		public unsafe void ShowPushFromInApp (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Android.OS.Bundle? pushPayload)
		{
			// The Bundle is already a Java-backed object, so its handle is passed directly with no
			// conversion or temporary reference.
			const string __id = "showPushFromInApp.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// A null pushPayload is sent as Java null, and the Java method decides how to
				// handle it.
				__args [2] = new JniArgumentValue ((pushPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPayload).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				GC.KeepAlive (pushPayload);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='storeDebugLogStatus' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='boolean']]"
		[Register ("storeDebugLogStatus", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Z)V", "")]
		public unsafe void StoreDebugLogStatus (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, bool status)
		{
			// The boolean status is a primitive, so it goes into the buffer by value and needs no
			// cleanup.
			const string __id = "storeDebugLogStatus.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Z)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// JniArgumentValue has a bool constructor that fills the slot as a JNI boolean,
				// matching the Z in the signature.
				__args [2] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='storePushCampaign' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.database.entity.InboxEntity']]"
		[Register ("storePushCampaign", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/database/entity/InboxEntity;)J", "")]
		public unsafe long StorePushCampaign (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Model.Database.Entity.InboxEntity? inboxEntity)
		{
			// Returns a long, from the J in the signature. The meaning of the value is set by the
			// Java method.
			const string __id = "storePushCampaign.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/database/entity/InboxEntity;)J";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue ((inboxEntity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inboxEntity).Handle);
				// The Int64 invoker returns the Java long directly, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				GC.KeepAlive (inboxEntity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='storePushService' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String']]"
		[Register ("storePushService", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)V", "")]
		public unsafe void StorePushService (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? pushService)
		{
			// Passes the push service name as a Java string and returns nothing.
			const string __id = "storePushService.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)V";

			// A null pushService becomes a null handle. The temporary string is freed in the
			// finally block.
			var native_pushService = JNIEnv.NewString (pushService);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue (native_pushService);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pushService);
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='storePushToken' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("storePushToken", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void StorePushToken (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? key, string? token)
		{
			// Takes two strings, a key and a token, besides the context and instance. Both are
			// turned into temporary Java strings.
			const string __id = "storePushToken.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;Ljava/lang/String;)V";

			// Both strings are created before the try, so the finally block deletes both whether
			// or not the call succeeds.
			var native_key = JNIEnv.NewString (key);
			var native_token = JNIEnv.NewString (token);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue (native_key);
				__args [3] = new JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Each temporary string is deleted separately because each is its own local
				// reference.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_token);
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='syncRemoteConfig' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("syncRemoteConfig", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void SyncRemoteConfig (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Takes context and instance and returns nothing once the Java method returns. Whether
			// any work continues after that depends on the Java side.
			const string __id = "syncRemoteConfig.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// Failures surface only as exceptions, because the method has no return value.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='syncTrackedData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("syncTrackedData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void SyncTrackedData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Same shape as SyncRemoteConfig, with only a different Java method name.
			const string __id = "syncTrackedData.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// The call is nonvirtual, so it always runs this class's Java implementation.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='trackDeviceAttribute' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("trackDeviceAttribute", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void TrackDeviceAttribute (global::Android.Content.Context? context, string? attributeName, global::Java.Lang.Object? attributeValue, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// The parameter order differs from the other methods: the name and value come before
			// the SdkInstance, matching the Java signature. The buffer slots below follow that
			// order.
			const string __id = "trackDeviceAttribute.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;Lcom/syrelin/core/internal/model/SdkInstance;)V";

			// Only the attribute name needs a temporary Java string. The value is already a Java
			// object.
			var native_attributeName = JNIEnv.NewString (attributeName);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_attributeName);
				// attributeValue can be any Java object, so .NET values must be passed as
				// Java.Lang.Object instances, such as wrappers for numbers or strings. Null is
				// sent as Java null.
				__args [2] = new JniArgumentValue ((attributeValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeValue).Handle);
				__args [3] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributeName);
				GC.KeepAlive (context);
				// Keeps the value object alive along with the other wrappers, because only its
				// handle is in the buffer.
				GC.KeepAlive (attributeValue);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='trackEvent' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.syrelin.core.Properties']]"
		[Register ("trackEvent", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;Lcom/syrelin/core/Properties;)V", "")]
		public unsafe void TrackEvent (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? eventName, global::Com.Syrelin.Core.Properties? properties)
		{
			// Sends an event name and a Properties object. The name is a temporary Java string,
			// and the Properties wrapper is passed by handle.
			const string __id = "trackEvent.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;Lcom/syrelin/core/Properties;)V";

			var native_eventName = JNIEnv.NewString (eventName);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue (native_eventName);
				// A null properties argument is sent as Java null, with no default created here.
				__args [3] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the event name's local reference before releasing the other arguments.
				JNIEnv.DeleteLocalRef (native_eventName);
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreInternalHelper']/method[@name='validateDeviceForNetworkCall' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("validateDeviceForNetworkCall", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void ValidateDeviceForNetworkCall (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Returns nothing, so this wrapper reports no outcome; any Java exception thrown by
			// the check propagates to the caller.
			const string __id = "validateDeviceForNetworkCall.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// The finally block below runs whether or not the Java method throws.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

	}
}
