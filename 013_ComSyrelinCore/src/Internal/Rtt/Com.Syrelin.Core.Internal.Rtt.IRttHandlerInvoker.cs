/*
 * Lets managed code use a Java object that implements com.syrelin.core.internal.rtt.RttHandler as
 * an IRttHandler, and lets Java calls reach a managed IRttHandler. For calls from managed code,
 * each interface method looks up its Java method ID on the object's own class the first time it
 * runs. It then packs its arguments into a stack-allocated JValue array and calls the Java method
 * on Handle. For calls from Java, the static n_ methods turn raw JNI handles into managed objects
 * and forward to the matching interface method, and the Get...Handler methods build and cache a
 * delegate for each n_ method. The constructor checks the handle and keeps a global reference to
 * the object's class, which Dispose releases.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Syrelin.Core.Internal.Rtt {
	/// <summary>
	/// Binds this managed type to the Java name com/syrelin/core/internal/rtt/RttHandler, and
	/// DoNotGenerateAcw=true tells the build not to produce a Java wrapper class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rtt/RttHandler", DoNotGenerateAcw=true)]
	internal class IRttHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Rtt.IRttHandler {
		/// <summary>
		/// Static, so one member cache serves the whole type and is keyed by the interface name;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rtt/RttHandler", typeof (IRttHandlerInvoker));

		/// <summary>
		/// Handle of the RttHandler interface class itself, not of any implementing class; Validate
		/// tests incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of this particular wrapped object, taken in
		/// the constructor and released in Dispose; every method ID lookup below resolves against
		/// it.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref rather than the interface class held in _members, so
		/// after Dispose it is IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw JNI handle as an IRttHandler through the runtime's object lookup; transfer
		/// says whether ownership of the reference passes to the wrapper, for example DoNotTransfer
		/// leaves the caller's reference as it was.
		/// </summary>
		public static global::Com.Syrelin.Core.Internal.Rtt.IRttHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so an incompatible handle throws
		/// InvalidCastException before any wrapper state exists; the message names the object's
		/// real Java class and the expected interface, and on success the handle is returned
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.rtt.RttHandler"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference before base disposal runs, and zeroes the field so
		/// that a second Dispose skips the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base-call argument, and only after the base constructor
		/// has set Handle can the body ask for the object's class.
		/// </summary>
		public IRttHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that lasts only for the current JNI frame, so
			// it is promoted to a global reference that lives as long as the wrapper, and the
			// local one is freed at once.
			var __class_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (__class_ref);
			JNIEnv.DeleteLocalRef (__class_ref);
		}

		/// <summary>
		/// Static cache for the Java-to-managed clearData delegate, shared by all instances; it
		/// stays null until its Get...Handler method first runs.
		/// </summary>
		static Delegate? cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_ClearData... on the first call only and returns the cached
		/// one on later calls; the cast fixes the delegate type that CreateDelegate wraps.
		/// </summary>
		static Delegate GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Entry point when Java calls clearData on an object backed by a managed IRttHandler;
		/// jnienv and native__this identify the call and the receiver, and the remaining handles
		/// are the Java arguments in signature order.
		/// </summary>
		static void n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// DoNotTransfer: these JNI references belong to the caller's frame, so the wrappers
			// here neither take ownership of them nor delete them.
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			// The ! operators only silence nullable warnings; a Java null argument arrives here as
			// a managed null and is passed on unchanged.
			__this.ClearData (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance clearData method ID, where IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void ClearData (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			// Looks up clearData with signature (Context, SdkInstance) returning void; the name
			// and signature string must match the Java method exactly, or the lookup fails.
			if (id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two slots, one per Java parameter in declaration order, living on the stack only for
			// this call.
			JValue* __args = stackalloc JValue [2];
			// A null managed argument is sent as a Java null (IntPtr.Zero) instead of failing
			// here.
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			// CallVoidMethod dispatches virtually on Handle, so a subclass override of clearData
			// in Java is the one that runs.
			JNIEnv.CallVoidMethod (Handle, id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		static Delegate? cb_initialiseModule_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy create-and-cache steps as the clearData handler, for the
		/// single-argument initialiseModule callback.
		/// </summary>
		static Delegate GetInitialiseModule_Landroid_content_Context_Handler ()
		{
			if (cb_initialiseModule_Landroid_content_Context_ == null)
				cb_initialiseModule_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitialiseModule_Landroid_content_Context_);
			return cb_initialiseModule_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed path for initialiseModule, where only the receiver and one Context
		/// handle are unwrapped, both without taking ownership.
		/// </summary>
		static void n_InitialiseModule_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.InitialiseModule (context!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance initialiseModule method ID, filled on the first InitialiseModule call.
		/// </summary>
		IntPtr id_initialiseModule_Landroid_content_Context_;
		public unsafe void InitialiseModule (global::Android.Content.Context context)
		{
			// Signature (Context) returning void, resolved against the concrete class in
			// class_ref.
			if (id_initialiseModule_Landroid_content_Context_ == IntPtr.Zero)
				id_initialiseModule_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "initialiseModule", "(Landroid/content/Context;)V");
			// A single slot for the Context argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			JNIEnv.CallVoidMethod (Handle, id_initialiseModule_Landroid_content_Context_, __args);
		}

		static Delegate? cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the onAppOpen delegate on first request; later requests return the
		/// same delegate.
		/// </summary>
		static Delegate GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Java-to-managed path for onAppOpen, with the same unwrapping as clearData: receiver,
		/// Context and SdkInstance, none of them owned here.
		/// </summary>
		static void n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnAppOpen (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance onAppOpen method ID, zero until OnAppOpen first runs.
		/// </summary>
		IntPtr id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void OnAppOpen (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Context in slot 0 and SdkInstance in slot 1, the order of the Java signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		/// <summary>
		/// Static cache for the onDatabaseMigration delegate, which takes five object arguments
		/// after the receiver.
		/// </summary>
		static Delegate? cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
#pragma warning disable 0169
		/// <summary>
		/// On first request wraps n_OnDatabaseMigration... and stores the result, and returns the
		/// stored delegate after that.
		/// </summary>
		static Delegate GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler ()
		{
			if (cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == null)
				cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_);
			return cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		}

		/// <summary>
		/// Unwraps the receiver, the context and two SdkInstance/DbAdapter pairs, keeping the
		/// unencrypted-then-encrypted order of the Java signature.
		/// </summary>
		static void n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_unencryptedSdkInstance, IntPtr native_encryptedSdkInstance, IntPtr native_unencryptedDbAdapter, IntPtr native_encryptedDbAdapter)
		{
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_unencryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_encryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_unencryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_encryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			// The order of the forwarded arguments must match the interface parameters, because
			// each pair shares one type and a swap would not be caught by the compiler.
			__this.OnDatabaseMigration (context!, unencryptedSdkInstance!, encryptedSdkInstance!, unencryptedDbAdapter!, encryptedDbAdapter!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance onDatabaseMigration method ID, resolved once with the five-parameter
		/// signature.
		/// </summary>
		IntPtr id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		public unsafe void OnDatabaseMigration (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter encryptedDbAdapter)
		{
			if (id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == IntPtr.Zero)
				id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNIEnv.GetMethodID (class_ref, "onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V");
			// Five slots in Java parameter order: context, unencrypted SdkInstance, encrypted
			// SdkInstance, unencrypted DbAdapter, encrypted DbAdapter; swapping either pair would
			// pass the wrong instance or adapter with no type error.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (unencryptedSdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) unencryptedSdkInstance).Handle);
			__args [2] = new JValue (encryptedSdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedSdkInstance).Handle);
			__args [3] = new JValue (unencryptedDbAdapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) unencryptedDbAdapter).Handle);
			__args [4] = new JValue (encryptedDbAdapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedDbAdapter).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_, __args);
		}

		static Delegate? cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the onLogout delegate, following the same steps as the other
		/// handler getters.
		/// </summary>
		static Delegate GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Java-to-managed path for onLogout, which unwraps Context and SdkInstance without
		/// ownership and forwards them.
		/// </summary>
		static void n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnLogout (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance onLogout method ID, zero until OnLogout first runs.
		/// </summary>
		IntPtr id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void OnLogout (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two slots, Context then SdkInstance, with null sent as a Java null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		static Delegate? cb_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the setupRttForBackgroundMode delegate.
		/// </summary>
		static Delegate GetSetupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Java-to-managed path for setupRttForBackgroundMode, which forwards Context and
		/// SdkInstance to the managed implementation.
		/// </summary>
		static void n_SetupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.SetupRttForBackgroundMode (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance setupRttForBackgroundMode method ID, resolved against class_ref on first
		/// use.
		/// </summary>
		IntPtr id_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void SetupRttForBackgroundMode (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "setupRttForBackgroundMode", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two slots, Context then SdkInstance, in the order of the Java signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		static Delegate? cb_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the showTrigger delegate, which takes three object arguments.
		/// </summary>
		static Delegate GetShowTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ShowTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Java-to-managed path for showTrigger; the Event handle comes before the SdkInstance
		/// handle, as in the Java signature.
		/// </summary>
		static void n_ShowTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_e, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Rtt.IRttHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.IRttHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.Event? e = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Event> (native_e, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.ShowTrigger (context!, e!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance showTrigger method ID, zero until ShowTrigger first runs.
		/// </summary>
		IntPtr id_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void ShowTrigger (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.Event e, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "showTrigger", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/Event;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Three slots in the order context, event, sdkInstance, which differs from
			// RttManager.ShowTriggerIfPossible, where sdkInstance comes before the event.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			__args [2] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			JNIEnv.CallVoidMethod (Handle, id_showTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}
	}
}
