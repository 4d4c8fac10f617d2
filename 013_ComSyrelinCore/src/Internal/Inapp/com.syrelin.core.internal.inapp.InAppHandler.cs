/*
 * Wraps a Java object that implements the Java InAppHandler interface so managed code can drive it
 * through IInAppHandler, and lets Java call into managed implementations of the same interface.
 * Each interface method has two paths. Outbound, a public instance method finds and caches a JNI
 * method ID on the object's runtime class, packs its arguments into a JValue array and calls into
 * Java. Inbound, a static n_ callback, reached through a lazily built delegate, turns raw handles
 * into managed wrappers and calls the interface method on the managed object. The constructor
 * checks the handle and keeps a global class reference that every outbound call uses and that
 * Dispose releases.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Inapp {
	/// <java-name>
	/// com/syrelin/core/internal/inapp/InAppHandler
	/// </java-name>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/inapp/InAppHandler", DoNotGenerateAcw=true)]
	internal class IInAppHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, which is usually a
		/// concrete class implementing the interface rather than the interface itself. It is set
		/// once in the constructor, used by every GetMethodID lookup below, and reset to zero in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Per-type JNI metadata keyed by the interface's JNI name. It is shared by all instances
		/// and supplies both the interface class handle and the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/inapp/InAppHandler", typeof (IInAppHandlerInvoker));

		/// <summary>
		/// Handle of the interface class itself, as opposed to class_ref, which is the object's
		/// actual class. It is only read by Validate, to test that an incoming handle really
		/// implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the shared per-type metadata to the Java.Lang.Object base class, so base-class
		/// JNI helpers resolve members against the InAppHandler interface.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the object's concrete runtime class rather than the interface
		/// class, so lookups made through the base resolve against the implementing class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type the base class treats as the peer type for this wrapper, taken from the
		/// shared metadata.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into an IInAppHandler, reusing a wrapper already registered for
		/// that Java object when there is one. The transfer value decides whether the wrapper takes
		/// over the caller's reference, as TransferLocalRef does, or leaves it with the caller, as
		/// DoNotTransfer does.
		/// </summary>
		public static IInAppHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, because it is called inside the base(...) argument
		/// list, so a handle whose object does not implement the interface is rejected before any
		/// wrapper state exists. On success it returns the same handle unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf checks against the interface class, so any Java class that implements
			// InAppHandler passes and anything else throws, naming both the actual class and the
			// expected interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.inapp.InAppHandler"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before letting the base class release the object
		/// handle. The order keeps class_ref valid for as long as the base object is alive.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose harmless, because the first one has already
			// cleared the field.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field stops a later Dispose from deleting the same global reference
			// twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) runs first inside the base call, so the base constructor only ever
		/// receives a handle that implements the interface. The transfer value tells the base
		/// whether to take over the caller's reference.
		/// </summary>
		public IInAppHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid until the current
			// native frame returns. The next two lines upgrade it to a global reference that
			// outlives the call, then free the local one so local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the inbound clearData callback. It is filled on first request by the
		/// handler getter below and reused for every instance afterwards.
		/// </summary>
		static Delegate cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// The Register attribute on n_ClearData names this getter, so the runtime calls it when
		/// binding Java's clearData to managed code. It returns the same cached delegate on every
		/// call after the first.
		/// </summary>
		static Delegate GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			// CreateDelegate wraps n_ClearData in a delegate whose type matches the native
			// signature, with two leading pointer arguments followed by the two object handles.
			// Building it only once avoids creating a fresh wrapper each time the method is
			// registered.
			if (cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_));
			return cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='clearData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		unsafe static void n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// Entry point when Java calls clearData on an object with a managed implementation.
			// DoNotTransfer leaves the handles owned by the JNI caller, so the wrappers obtained
			// here never delete them.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument arrives as IntPtr.Zero and comes back as a null wrapper. The !
			// operators on the next call only silence nullable warnings, so the managed method can
			// still receive null.
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.ClearData (p0!, p1!);
		}

		/// <summary>
		/// Per-instance cache of the Java clearData method ID. Zero means it has not been looked up
		/// yet, so the lookup runs once for each wrapper instance, not once per call.
		/// </summary>
		IntPtr id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Outbound call: invokes the wrapped Java object's clearData(Context, SdkInstance) and
		/// returns nothing.
		/// </summary>
		public unsafe void ClearData (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			// The descriptor
			// "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V" reads as
			// two object parameters and a void return. It must match the Java method exactly, or
			// GetMethodID finds nothing.
			if (id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two JValue slots are made on the stack, one for each parameter, in the order the
			// descriptor lists them. Slot 0 is the context and slot 1 is the SdkInstance.
			JValue* __args = stackalloc JValue [2];
			// A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's existing handle is passed, and no new reference is created.
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			// CallVoidMethod dispatches on the object's Handle, so an override in the concrete
			// Java class is the one that runs.
			JNIEnv.CallVoidMethod (Handle, id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		/// <summary>
		/// Static cache for the inbound generateMetaForV2Campaign callback. Its delegate type
		/// differs from clearData's because this method takes one object and returns an object
		/// rather than void.
		/// </summary>
		static Delegate cb_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_;
		static Delegate GetGenerateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_Handler ()
		{
			// Built on first use only. Later registrations reuse this delegate.
			if (cb_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_ == null)
				cb_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GenerateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_));
			return cb_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='generateMetaForV2Campaign' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.InAppV2Meta']]"
		[Register ("generateMetaForV2Campaign", "(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;", "GetGenerateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_Handler")]
		unsafe static IntPtr n_GenerateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppV2Meta)
		{
			// Entry point when Java calls generateMetaForV2Campaign on a managed implementation.
			// It wraps the incoming InAppV2Meta handle without taking ownership of it.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Syrelin.Core.Internal.Model.InAppV2Meta? p0 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.InAppV2Meta> (native_inAppV2Meta, JniHandleOwnership.DoNotTransfer);
			// The managed result has to go back to Java as a raw handle. ToLocalJniHandle produces
			// a local reference for the caller to own, and a null result yields IntPtr.Zero, which
			// Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.GenerateMetaForV2Campaign (p0!));
		}

		/// <summary>
		/// Per-instance cache of the generateMetaForV2Campaign method ID, filled on the first
		/// outbound call.
		/// </summary>
		IntPtr id_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_;
		/// <summary>
		/// Outbound call that passes an InAppV2Meta to Java and wraps the InAppV3Meta that Java
		/// returns.
		/// </summary>
		public unsafe global::Com.Syrelin.Core.Internal.Model.InAppV3Meta GenerateMetaForV2Campaign (global::Com.Syrelin.Core.Internal.Model.InAppV2Meta inAppV2Meta)
		{
			// The descriptor ends in Lcom/syrelin/core/internal/model/InAppV3Meta; instead of V,
			// so the method returns an object. That is why the call below uses CallObjectMethod
			// rather than CallVoidMethod.
			if (id_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_ == IntPtr.Zero)
				id_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_ = JNIEnv.GetMethodID (class_ref, "generateMetaForV2Campaign", "(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (inAppV2Meta == null ? IntPtr.Zero : ((global::Java.Lang.Object) inAppV2Meta).Handle);
			// CallObjectMethod returns a new local reference. TransferLocalRef hands that
			// reference to the wrapper, which then frees it, so no local reference leaks. A null
			// Java result comes back as a null wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.InAppV3Meta> (JNIEnv.CallObjectMethod  (Handle, id_generateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static cache for the inbound initialiseModule callback, which takes only a Context.
		/// </summary>
		static Delegate cb_initialiseModule_Landroid_content_Context_;
		static Delegate GetInitialiseModule_Landroid_content_Context_Handler ()
		{
			// Uses a one-object, void-returning delegate type, the same shape used later by the
			// four Activity callbacks.
			if (cb_initialiseModule_Landroid_content_Context_ == null)
				cb_initialiseModule_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_InitialiseModule_Landroid_content_Context_));
			return cb_initialiseModule_Landroid_content_Context_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='initialiseModule' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initialiseModule", "(Landroid/content/Context;)V", "GetInitialiseModule_Landroid_content_Context_Handler")]
		unsafe static void n_InitialiseModule_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			// Java-to-managed entry for initialiseModule. The single Context handle is wrapped
			// without taking ownership, and the call is forwarded.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.InitialiseModule (p0!);
		}

		/// <summary>
		/// Per-instance cache of the initialiseModule method ID.
		/// </summary>
		IntPtr id_initialiseModule_Landroid_content_Context_;
		/// <summary>
		/// Outbound call that passes one Context to Java's initialiseModule. Like every void method
		/// here, it sends one JValue per parameter.
		/// </summary>
		public unsafe void InitialiseModule (global::Android.Content.Context context)
		{
			if (id_initialiseModule_Landroid_content_Context_ == IntPtr.Zero)
				id_initialiseModule_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "initialiseModule", "(Landroid/content/Context;)V");
			// One slot, because the descriptor "(Landroid/content/Context;)V" lists a single
			// parameter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			JNIEnv.CallVoidMethod (Handle, id_initialiseModule_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onAppOpen callback. It shares the Context-plus-SdkInstance
		/// shape used by clearData, onLogout and syncData.
		/// </summary>
		static Delegate cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		static Delegate GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_));
			return cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onAppOpen' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		unsafe static void n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// Java-to-managed entry for onAppOpen. The Context and SdkInstance handles are wrapped
			// as borrowed references and forwarded in the same order.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnAppOpen (p0!, p1!);
		}

		/// <summary>
		/// Per-instance cache of the onAppOpen method ID.
		/// </summary>
		IntPtr id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void OnAppOpen (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two slots: slot 0 holds the context and slot 1 the SdkInstance. Reordering them
			// would hand Java arguments of the wrong types.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onDatabaseMigration callback, the widest method here, with
		/// five object parameters and a void return.
		/// </summary>
		static Delegate cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		static Delegate GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler ()
		{
			if (cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == null)
				cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLLL_V (n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_));
			return cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onDatabaseMigration' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[4][@type='com.syrelin.core.internal.storage.database.DbAdapter'] and parameter[5][@type='com.syrelin.core.internal.storage.database.DbAdapter']]"
		[Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler")]
		unsafe static void n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_unencryptedSdkInstance, IntPtr native_encryptedSdkInstance, IntPtr native_unencryptedDbAdapter, IntPtr native_encryptedDbAdapter)
		{
			// Java-to-managed entry for onDatabaseMigration. The five handles arrive in descriptor
			// order and are wrapped one by one, all borrowed from the caller.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The two SdkInstance parameters share the same Java type, so they can only be told
			// apart by position. p1 is the unencrypted instance and p2 the encrypted one.
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_unencryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p2 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_encryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			// The same rule applies to the two DbAdapter parameters: p3 is the unencrypted adapter
			// and p4 the encrypted one. Swapping them would type-check but invert their roles.
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? p3 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_unencryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? p4 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_encryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			__this.OnDatabaseMigration (p0!, p1!, p2!, p3!, p4!);
		}

		/// <summary>
		/// Per-instance cache of the onDatabaseMigration method ID.
		/// </summary>
		IntPtr id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		/// <summary>
		/// Outbound call that passes the context, then the unencrypted and encrypted SdkInstances,
		/// then the unencrypted and encrypted DbAdapters to Java.
		/// </summary>
		public unsafe void OnDatabaseMigration (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter encryptedDbAdapter)
		{
			if (id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == IntPtr.Zero)
				id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNIEnv.GetMethodID (class_ref, "onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V");
			// Five slots, indexed 0 to 4 in descriptor order. Because 1 and 2, and 3 and 4, have
			// matching types, JNI cannot catch a mix-up within either pair.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Slot 1 is the unencrypted SdkInstance, matching the position of the first
			// SdkInstance in the descriptor.
			__args [1] = new JValue (unencryptedSdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) unencryptedSdkInstance).Handle);
			__args [2] = new JValue (encryptedSdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedSdkInstance).Handle);
			// Slot 3 is the unencrypted DbAdapter and slot 4 the encrypted one, mirroring the
			// inbound mapping of p3 and p4.
			__args [3] = new JValue (unencryptedDbAdapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) unencryptedDbAdapter).Handle);
			__args [4] = new JValue (encryptedDbAdapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedDbAdapter).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onLogout callback, which has the same shape as clearData.
		/// </summary>
		static Delegate cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		static Delegate GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_));
			return cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onLogout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		unsafe static void n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// Java-to-managed entry for onLogout. It forwards the borrowed Context and SdkInstance
			// wrappers.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnLogout (p0!, p1!);
		}

		/// <summary>
		/// Per-instance cache of the onLogout method ID.
		/// </summary>
		IntPtr id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void OnLogout (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Slot 0 holds the context and slot 1 the SdkInstance, matching the descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onPause callback. onPause, onResume, onStart and onStop
		/// each take a single Activity and return nothing.
		/// </summary>
		static Delegate cb_onPause_Landroid_app_Activity_;
		static Delegate GetOnPause_Landroid_app_Activity_Handler ()
		{
			if (cb_onPause_Landroid_app_Activity_ == null)
				cb_onPause_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnPause_Landroid_app_Activity_));
			return cb_onPause_Landroid_app_Activity_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onPause' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onPause", "(Landroid/app/Activity;)V", "GetOnPause_Landroid_app_Activity_Handler")]
		unsafe static void n_OnPause_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentActivity)
		{
			// Java-to-managed entry for onPause. The Activity handle is wrapped as a borrowed
			// reference and forwarded.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_currentActivity, JniHandleOwnership.DoNotTransfer);
			__this.OnPause (p0!);
		}

		/// <summary>
		/// Per-instance cache of the onPause method ID.
		/// </summary>
		IntPtr id_onPause_Landroid_app_Activity_;
		public unsafe void OnPause (global::Android.App.Activity currentActivity)
		{
			// The descriptor "(Landroid/app/Activity;)V" requires an Activity, not just any
			// Context, which is why these four methods take a narrower type than the rest.
			if (id_onPause_Landroid_app_Activity_ == IntPtr.Zero)
				id_onPause_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onPause", "(Landroid/app/Activity;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentActivity == null ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onPause_Landroid_app_Activity_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onResume callback.
		/// </summary>
		static Delegate cb_onResume_Landroid_app_Activity_;
		static Delegate GetOnResume_Landroid_app_Activity_Handler ()
		{
			if (cb_onResume_Landroid_app_Activity_ == null)
				cb_onResume_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnResume_Landroid_app_Activity_));
			return cb_onResume_Landroid_app_Activity_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onResume", "(Landroid/app/Activity;)V", "GetOnResume_Landroid_app_Activity_Handler")]
		unsafe static void n_OnResume_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentActivity)
		{
			// Java-to-managed entry for onResume. It forwards the borrowed Activity wrapper.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_currentActivity, JniHandleOwnership.DoNotTransfer);
			__this.OnResume (p0!);
		}

		/// <summary>
		/// Per-instance cache of the onResume method ID.
		/// </summary>
		IntPtr id_onResume_Landroid_app_Activity_;
		public unsafe void OnResume (global::Android.App.Activity currentActivity)
		{
			if (id_onResume_Landroid_app_Activity_ == IntPtr.Zero)
				id_onResume_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onResume", "(Landroid/app/Activity;)V");
			// One slot for the Activity. A null activity is sent to Java as a null reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentActivity == null ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onResume_Landroid_app_Activity_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onStart callback.
		/// </summary>
		static Delegate cb_onStart_Landroid_app_Activity_;
		static Delegate GetOnStart_Landroid_app_Activity_Handler ()
		{
			if (cb_onStart_Landroid_app_Activity_ == null)
				cb_onStart_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnStart_Landroid_app_Activity_));
			return cb_onStart_Landroid_app_Activity_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onStart' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onStart", "(Landroid/app/Activity;)V", "GetOnStart_Landroid_app_Activity_Handler")]
		unsafe static void n_OnStart_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentActivity)
		{
			// Java-to-managed entry for onStart. It forwards the borrowed Activity wrapper.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_currentActivity, JniHandleOwnership.DoNotTransfer);
			__this.OnStart (p0!);
		}

		/// <summary>
		/// Per-instance cache of the onStart method ID.
		/// </summary>
		IntPtr id_onStart_Landroid_app_Activity_;
		public unsafe void OnStart (global::Android.App.Activity currentActivity)
		{
			if (id_onStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onStart", "(Landroid/app/Activity;)V");
			// One slot for the Activity, as with onPause and onResume.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentActivity == null ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onStart_Landroid_app_Activity_, __args);
		}

		/// <summary>
		/// Static cache for the inbound onStop callback.
		/// </summary>
		static Delegate cb_onStop_Landroid_app_Activity_;
		static Delegate GetOnStop_Landroid_app_Activity_Handler ()
		{
			if (cb_onStop_Landroid_app_Activity_ == null)
				cb_onStop_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnStop_Landroid_app_Activity_));
			return cb_onStop_Landroid_app_Activity_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='onStop' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onStop", "(Landroid/app/Activity;)V", "GetOnStop_Landroid_app_Activity_Handler")]
		unsafe static void n_OnStop_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentActivity)
		{
			// Java-to-managed entry for onStop. It forwards the borrowed Activity wrapper.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_currentActivity, JniHandleOwnership.DoNotTransfer);
			__this.OnStop (p0!);
		}

		/// <summary>
		/// Per-instance cache of the onStop method ID.
		/// </summary>
		IntPtr id_onStop_Landroid_app_Activity_;
		public unsafe void OnStop (global::Android.App.Activity currentActivity)
		{
			if (id_onStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_onStop_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "onStop", "(Landroid/app/Activity;)V");
			// One slot for the Activity, passed by its existing handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentActivity == null ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onStop_Landroid_app_Activity_, __args);
		}

		/// <summary>
		/// Static cache for the inbound showInAppFromPush callback, which has three object
		/// parameters and a void return.
		/// </summary>
		static Delegate cb_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_;
		static Delegate GetShowInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_Handler ()
		{
			if (cb_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_ == null)
				cb_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_ShowInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_));
			return cb_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='showInAppFromPush' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("showInAppFromPush", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V", "GetShowInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_Handler")]
		unsafe static void n_ShowInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance, IntPtr native_pushPayload)
		{
			// Java-to-managed entry for showInAppFromPush. It wraps the Context, the SdkInstance
			// and the Bundle payload, all borrowed.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			// The payload is an Android Bundle. The wrapper refers to the same Java object, so
			// changes made on either side are visible on the other.
			global::Android.OS.Bundle? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_pushPayload, JniHandleOwnership.DoNotTransfer);
			__this.ShowInAppFromPush (p0!, p1!, p2!);
		}

		/// <summary>
		/// Per-instance cache of the showInAppFromPush method ID.
		/// </summary>
		IntPtr id_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_;
		public unsafe void ShowInAppFromPush (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance, global::Android.OS.Bundle pushPayload)
		{
			if (id_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_ == IntPtr.Zero)
				id_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "showInAppFromPush", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V");
			// Three slots: slot 0 holds the context, slot 1 the SdkInstance and slot 2 the Bundle
			// payload, in descriptor order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			__args [2] = new JValue (pushPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) pushPayload).Handle);
			JNIEnv.CallVoidMethod (Handle, id_showInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_, __args);
		}

		/// <summary>
		/// Static cache for the inbound showTriggerInAppIfPossible callback. It has the same
		/// three-object shape as showInAppFromPush, with an Event in place of the Bundle.
		/// </summary>
		static Delegate cb_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_;
		static Delegate GetShowTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_Handler ()
		{
			if (cb_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_ == null)
				cb_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_ShowTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_));
			return cb_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='showTriggerInAppIfPossible' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.Event']]"
		[Register ("showTriggerInAppIfPossible", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V", "GetShowTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_Handler")]
		unsafe static void n_ShowTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance, IntPtr native_e)
		{
			// Java-to-managed entry for showTriggerInAppIfPossible. It wraps the Context,
			// SdkInstance and Event handles without taking ownership.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			// The Java parameter is named e, so the Event arrives as native_e and is forwarded as
			// the third argument.
			global::Com.Syrelin.Core.Internal.Model.Event? p2 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Event> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.ShowTriggerInAppIfPossible (p0!, p1!, p2!);
		}

		/// <summary>
		/// Per-instance cache of the showTriggerInAppIfPossible method ID.
		/// </summary>
		IntPtr id_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_;
		public unsafe void ShowTriggerInAppIfPossible (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance, global::Com.Syrelin.Core.Internal.Model.Event e)
		{
			if (id_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_ == IntPtr.Zero)
				id_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_ = JNIEnv.GetMethodID (class_ref, "showTriggerInAppIfPossible", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V");
			// Three slots: slot 0 holds the context, slot 1 the SdkInstance and slot 2 the Event.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			__args [2] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			JNIEnv.CallVoidMethod (Handle, id_showTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_, __args);
		}

		/// <summary>
		/// Static cache for the inbound syncData callback, which has the same
		/// Context-plus-SdkInstance shape as clearData.
		/// </summary>
		static Delegate cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		static Delegate GetSyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_));
			return cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.inapp']/interface[@name='InAppHandler']/method[@name='syncData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("syncData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetSyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		unsafe static void n_SyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// Java-to-managed entry for syncData. It forwards the borrowed Context and SdkInstance
			// wrappers.
			global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? p1 = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.SyncData (p0!, p1!);
		}

		/// <summary>
		/// Per-instance cache of the syncData method ID, looked up against class_ref like the
		/// others.
		/// </summary>
		IntPtr id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		public unsafe void SyncData (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			// The lookup uses class_ref, so it needs the global reference made in the constructor
			// and released in Dispose.
			if (id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "syncData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two slots: slot 0 holds the context and slot 1 the SdkInstance, matching the
			// descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			// A void call. Any result syncData produces on the Java side is not returned here.
			JNIEnv.CallVoidMethod (Handle, id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

	}
}
