/*
 * Lets managed code call a Java object that implements the PushBaseHandler interface, and lets
 * Java calls reach a managed implementation of the same seven methods. The constructor checks the
 * handle's Java type and then keeps a global reference to the object's runtime class. Each
 * outgoing method looks up its JNI method ID against that class on first use and caches it per
 * instance. It then packs its arguments into a stack array in signature order and makes a void JNI
 * call. Incoming calls arrive at static n_ methods, which turn the JNI handles back into managed
 * objects and forward to the interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Content;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Push.Base {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.push.base']/interface[@name='PushBaseHandler']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/base/PushBaseHandler", DoNotGenerateAcw=true)]
	internal class IPushBaseHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler {

		/// <summary>
		/// Handle of the Java interface type registered in _members. Validate uses it for the
		/// instance-of check, so it is read per call and is not stored per object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which can be a concrete
		/// implementation rather than the interface. Every method ID lookup and ThresholdClass use
		/// it. It is zero before construction finishes and again after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the handle typed as IPushBaseHandler. The
		/// transfer value decides whether the handle's ownership passes to the wrapper.
		/// </summary>
		public static new IPushBaseHandler? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPushBaseHandler>(handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type is
		/// rejected before any wrapper state exists. The exception message names both the actual
		/// Java class and the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.push.base.PushBaseHandler"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before base disposal. Zeroing it afterwards means a
		/// second Dispose finds zero and does not delete the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base call. Only after the base constructor has set
		/// Handle can the object's class be read.
		/// </summary>
		public IPushBaseHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only good for the current JNI
			// frame. It is promoted to a global one that outlives this call, and the local one is
			// then deleted so it does not occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the incoming clearData call. It is null until the first request from
		/// the handler getter.
		/// </summary>
		static Delegate? cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once by wrapping n_ClearData through JNINativeWrapper, then returns
		/// that same instance on every later call. The cast type's letters follow the native
		/// parameters: two pointers (env, this), two object handles, and a void return.
		/// </summary>
		static Delegate GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Entry point for Java calling clearData on a managed implementation. It receives raw JNI
		/// handles for the receiver and both arguments.
		/// </summary>
		static void n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// DoNotTransfer leaves ownership of each incoming handle with the caller, so these
			// lookups only wrap or find existing peers. The receiver is asserted non-null because
			// Java always invokes it on an instance.
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			// A null Java argument comes through as a null managed reference; the ! only silences
			// the nullable warning and does not check anything.
			__this.ClearData (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for clearData, looked up lazily; IntPtr.Zero means not yet resolved. Being an
		/// instance field, each wrapper looks it up once against its own class_ref.
		/// </summary>
		IntPtr id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Outgoing call. Nothing here checks the arguments, so nulls are passed to Java as null
		/// references.
		/// </summary>
		public unsafe void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// The JNI signature must match the Java method exactly: a Context, then an
			// SdkInstance, returning void. Any mismatch makes the lookup fail.
			if (id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two JValue slots on the stack, one per parameter. Index 0 holds the context and
			// index 1 holds the sdkInstance, in the same order as the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			// Invokes the method on the wrapped object's handle with the cached ID. Any Java
			// exception surfaces through the JNI call rather than being handled here.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}
		/// <summary>
		/// Cached delegate for incoming navigateToSettings calls, created on first request.
		/// </summary>
		static Delegate? cb_navigateToSettings_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the single-object-argument delegate once. The cast type has one L, for the single
		/// Context handle.
		/// </summary>
		static Delegate GetNavigateToSettings_Landroid_content_Context_Handler ()
		{
			if (cb_navigateToSettings_Landroid_content_Context_ == null)
				cb_navigateToSettings_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NavigateToSettings_Landroid_content_Context_);
			return cb_navigateToSettings_Landroid_content_Context_;
		}

		/// <summary>
		/// Resolves the receiver and the Context without taking ownership of either handle, then
		/// forwards the call.
		/// </summary>
		static void n_NavigateToSettings_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.NavigateToSettings (context!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for navigateToSettings; zero until the first call.
		/// </summary>
		IntPtr id_navigateToSettings_Landroid_content_Context_;
		/// <summary>
		/// Same pattern as ClearData with a one-slot argument array.
		/// </summary>
		public unsafe void NavigateToSettings (global::Android.Content.Context? context)
		{
			if (id_navigateToSettings_Landroid_content_Context_ == IntPtr.Zero)
				id_navigateToSettings_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "navigateToSettings", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_navigateToSettings_Landroid_content_Context_, __args);
		}
		/// <summary>
		/// Cached delegate for incoming onAppOpen calls.
		/// </summary>
		static Delegate? cb_onAppOpen_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOnAppOpen_Landroid_content_Context_Handler ()
		{
			if (cb_onAppOpen_Landroid_content_Context_ == null)
				cb_onAppOpen_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAppOpen_Landroid_content_Context_);
			return cb_onAppOpen_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the receiver and Context handles without taking ownership and forwards to
		/// OnAppOpen.
		/// </summary>
		static void n_OnAppOpen_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.OnAppOpen (context!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for onAppOpen.
		/// </summary>
		IntPtr id_onAppOpen_Landroid_content_Context_;
		/// <summary>
		/// Single-argument void call through the cached method ID.
		/// </summary>
		public unsafe void OnAppOpen (global::Android.Content.Context? context)
		{
			if (id_onAppOpen_Landroid_content_Context_ == IntPtr.Zero)
				id_onAppOpen_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "onAppOpen", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAppOpen_Landroid_content_Context_, __args);
		}
		/// <summary>
		/// Cached delegate for incoming onDatabaseMigration, the widest call in this class with
		/// five object arguments.
		/// </summary>
		static Delegate? cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
#pragma warning disable 0169
		/// <summary>
		/// The cast type carries five L's, one for each object handle after env and this.
		/// </summary>
		static Delegate GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler ()
		{
			if (cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == null)
				cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_);
			return cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		}

		/// <summary>
		/// Each of the five handles is wrapped separately, with ownership left with Java.
		/// </summary>
		static void n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_unencryptedSdkInstance, IntPtr native_encryptedSdkInstance, IntPtr native_unencryptedDbAdapter, IntPtr native_encryptedDbAdapter)
		{
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_unencryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_encryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_unencryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_encryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			// Both SdkInstance arguments share a type, as do both DbAdapter arguments. The
			// compiler would therefore not catch a swap of the unencrypted and encrypted values
			// here; the order must stay as declared.
			__this.OnDatabaseMigration (context!, unencryptedSdkInstance!, encryptedSdkInstance!, unencryptedDbAdapter!, encryptedDbAdapter!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for onDatabaseMigration.
		/// </summary>
		IntPtr id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		/// <summary>
		/// Passes the five arguments to Java in the declared order.
		/// </summary>
		public unsafe void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter)
		{
			if (id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == IntPtr.Zero)
				id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNIEnv.GetMethodID (class_ref, "onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V");
			// Five slots filled in signature order. Slots 1 and 2 are the two SdkInstances
			// (unencrypted first), and slots 3 and 4 are the two DbAdapters (unencrypted first).
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context);
			__args [1] = new JValue (unencryptedSdkInstance);
			__args [2] = new JValue (encryptedSdkInstance);
			__args [3] = new JValue (unencryptedDbAdapter);
			__args [4] = new JValue (encryptedDbAdapter);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_, __args);
		}
		/// <summary>
		/// Cached delegate for incoming onLogout calls.
		/// </summary>
		static Delegate? cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Same two-argument unwrapping as clearData, forwarding to OnLogout.
		/// </summary>
		static void n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnLogout (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for onLogout.
		/// </summary>
		IntPtr id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Two-argument void call, Context then SdkInstance.
		/// </summary>
		public unsafe void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			if (id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}
		/// <summary>
		/// Cached delegate for incoming requestPushPermission calls.
		/// </summary>
		static Delegate? cb_requestPushPermission_Landroid_content_Context_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetRequestPushPermission_Landroid_content_Context_Ljava_util_Map_Handler ()
		{
			if (cb_requestPushPermission_Landroid_content_Context_Ljava_util_Map_ == null)
				cb_requestPushPermission_Landroid_content_Context_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RequestPushPermission_Landroid_content_Context_Ljava_util_Map_);
			return cb_requestPushPermission_Landroid_content_Context_Ljava_util_Map_;
		}

		/// <summary>
		/// The payload arrives as a java.util.Map handle rather than as a Java.Lang.Object peer.
		/// </summary>
		static void n_RequestPushPermission_Landroid_content_Context_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_payload)
		{
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java map as an IDictionary<string, string>, leaving
			// ownership of the handle with the caller.
			IDictionary<string, string>? payload = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_payload, JniHandleOwnership.DoNotTransfer);
			__this.RequestPushPermission (context!, payload!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for requestPushPermission.
		/// </summary>
		IntPtr id_requestPushPermission_Landroid_content_Context_Ljava_util_Map_;
		/// <summary>
		/// The only outgoing method here that converts an argument before the call and frees it
		/// afterwards.
		/// </summary>
		public unsafe void RequestPushPermission (global::Android.Content.Context? context, IDictionary<string, string>? payload)
		{
			if (id_requestPushPermission_Landroid_content_Context_Ljava_util_Map_ == IntPtr.Zero)
				id_requestPushPermission_Landroid_content_Context_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "requestPushPermission", "(Landroid/content/Context;Ljava/util/Map;)V");
			// Creates a Java map from the managed dictionary as a local reference that this method
			// owns.
			IntPtr native_payload = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (payload);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			// The converted map handle is passed, not the managed dictionary itself.
			__args [1] = new JValue (native_payload);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestPushPermission_Landroid_content_Context_Ljava_util_Map_, __args);
			// Deleted only after the call has returned, because Java needs the map during the
			// call. Skipping this would leave the local reference alive until the JNI frame ends.
			JNIEnv.DeleteLocalRef (native_payload);
		}
		/// <summary>
		/// Cached delegate for incoming updateNotificationPermission calls.
		/// </summary>
		static Delegate? cb_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetUpdateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Unwraps the Context and SdkInstance handles without taking ownership, then forwards the
		/// call.
		/// </summary>
		static void n_UpdateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.UpdateNotificationPermission (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for updateNotificationPermission.
		/// </summary>
		IntPtr id_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Two-argument void call, Context then SdkInstance.
		/// </summary>
		public unsafe void UpdateNotificationPermission (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			if (id_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "updateNotificationPermission", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		/// <summary>
		/// Binds the Java interface name to this managed type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/push/base/PushBaseHandler", typeof (IPushBaseHandlerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Properties are not .NET style.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static members object, so every instance reports the same peer
			// metadata.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Properties are not .NET style.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the per-instance global class reference held in class_ref.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Properties are not .NET style.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members, which is IPushBaseHandlerInvoker.
			get { return _members.ManagedPeerType; }
		}
	}
}
