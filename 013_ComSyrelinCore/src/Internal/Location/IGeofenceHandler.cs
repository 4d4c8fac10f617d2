/*
 * Binds a Java interface with three per-instance calls: app open, removing geofences, and stopping
 * monitoring. Each takes a Context and an SdkInstance and returns void. The three share one JNI
 * signature, so only their Java method names tell them apart. A managed implementation must derive
 * from Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Location {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/location/GeofenceHandler", "", "Com.Syrelin.Core.Internal.Location.IGeofenceHandlerInvoker")]
	public interface IGeofenceHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Signature (Landroid/content/Context;Lcom/.../SdkInstance;)V. Both arguments are
		/// nullable.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Location.IGeofenceHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Java name removeGeoFences, with a capital F, must be kept exactly as written; a
		/// different spelling would not resolve to the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("removeGeoFences", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetRemoveGeoFences_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Location.IGeofenceHandlerInvoker, MiriVio")]
		void RemoveGeoFences (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Kept as a separate Java method from RemoveGeoFences even though both take the same
		/// arguments.
		/// </summary>
		[global::Android.Runtime.Register ("stopGeofenceMonitoring", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetStopGeofenceMonitoring_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Location.IGeofenceHandlerInvoker, MiriVio")]
		void StopGeofenceMonitoring (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

	}
}
