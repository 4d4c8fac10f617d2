/*
 * Wraps a Java object implementing the geofence handler interface so managed code can call its
 * three operations, and routes Java calls to managed implementations of the same interface. The
 * constructor validates the handle and keeps a global reference to the object's concrete class.
 * OnAppOpen, RemoveGeoFences and StopGeofenceMonitoring each resolve their own method ID on that
 * class once, fill a two-slot argument buffer with the context and the SDK instance, and make a
 * void JNI call. Each operation also has a cached delegate and an n_ method that unwrap the JNI
 * references and call the managed method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Location {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/location/GeofenceHandler", DoNotGenerateAcw=true)]
	internal partial class IGeofenceHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler
	{
		// The following are fields from: com.syrelin.core.internal.location.GeofenceHandler

		IntPtr class_ref;

		/// <summary>
		/// Keyed by the interface name, so java_class_ref below is the interface and not the
		/// object's concrete class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/location/GeofenceHandler", typeof (global::Com.Syrelin.Core.Internal.Location.IGeofenceHandlerInvoker));

		internal static new IntPtr java_class_ref {
			// Handle of the interface class from the shared member cache; Validate tests instances
			// against it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Per instance: the concrete class captured in the constructor, unlike the shared
			// java_class_ref.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Maps a handle to its managed peer, following the given ownership mode.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler>  (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Any Java object implementing the interface passes; otherwise InvalidCastException
			// names the actual class and the expected one.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.location.GeofenceHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroed so a second Dispose does not delete the same global reference again.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGeofenceHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the runtime class of the wrapped object; the global copy
			// below survives past this JNI frame, and the local reference is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			// Created on the first request and cached in the static field, so the runtime always
			// gets the same delegate for this method.
			if (cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the receiver and two object references; the
		/// delegate type cast above must match these four pointer parameters and the void return.
		/// </summary>
		static void n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// DoNotTransfer: these references belong to the Java caller, so the wrappers must not
			// release them.
			global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer)!;
			// The ! marks only silence nullability warnings; a Java null argument still arrives
			// here as null.
			__this.OnAppOpen (context, sdkInstance);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for this instance; zero until the first OnAppOpen call.
		/// </summary>
		IntPtr id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.location']/interface[@name='GeofenceHandler']/method[@name='onAppOpen' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		public unsafe void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			if (id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Slot order must follow the signature: slot 0 is the Context, slot 1 the SdkInstance.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			// Virtual JNI call on the wrapped object, so its concrete class's onAppOpen runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		static Delegate? cb_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetRemoveGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			// Same lazy caching as the onAppOpen handler, kept in a separate static field.
			if (cb_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Mirrors the onAppOpen bridge: it unwraps the receiver, the context and the SDK instance,
		/// then calls RemoveGeoFences.
		/// </summary>
		static void n_RemoveGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveGeoFences (context, sdkInstance);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate ID cache; resolving onAppOpen does not fill this one.
		/// </summary>
		IntPtr id_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.location']/interface[@name='GeofenceHandler']/method[@name='removeGeoFences' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("removeGeoFences", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetRemoveGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		public unsafe void RemoveGeoFences (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Resolved by name and signature on class_ref the first time, then reused.
			if (id_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "removeGeoFences", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			// Same argument order as the signature string: Context first, SdkInstance second.
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			// Passes both slots to removeGeoFences on the wrapped object through a virtual call.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_removeGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

		static Delegate? cb_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetStopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			// Created once and cached; the Register attribute on StopGeofenceMonitoring names this
			// getter.
			if (cb_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		static void n_StopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			// Wrappers for the receiver and both arguments use DoNotTransfer, leaving the JNI
			// references with the Java caller.
			global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Location.IGeofenceHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer)!;
			// The receiver's managed StopGeofenceMonitoring runs with the unwrapped context and
			// SDK instance.
			__this.StopGeofenceMonitoring (context, sdkInstance);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for stopGeofenceMonitoring, zero until this instance first uses it.
		/// </summary>
		IntPtr id_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.location']/interface[@name='GeofenceHandler']/method[@name='stopGeofenceMonitoring' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[Register ("stopGeofenceMonitoring", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetStopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler")]
		public unsafe void StopGeofenceMonitoring (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// The first call resolves the stopGeofenceMonitoring ID on the concrete class; later
			// calls reuse it.
			if (id_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "stopGeofenceMonitoring", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// Two slots on the stack, freed when the method returns, so there is no heap
			// allocation per call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			// Void virtual call on the wrapped object with the two filled slots.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_stopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

	}
}
