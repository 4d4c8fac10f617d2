/*
 * Binds a Java interface covering several calls: clearing data, opening settings, app open,
 * database migration, logout, requesting push permission, and updating notification permission.
 * Some members take only a Context and others take a Context plus an SdkInstance, so per-instance
 * work is limited to ClearData, OnLogout, UpdateNotificationPermission and the migration call. A
 * managed implementation must derive from Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Push.Base {

	/// <summary>
	/// The invoker named in the third argument wraps a Java object when managed code calls through
	/// this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/base/PushBaseHandler", "", "Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker")]
	public interface IPushBaseHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Signature (Context, SdkInstance) with a void return. Both arguments are nullable.
		/// </summary>
		[global::Android.Runtime.Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Takes only a Context, signature (Landroid/content/Context;)V.
		/// </summary>
		[global::Android.Runtime.Register ("navigateToSettings", "(Landroid/content/Context;)V", "GetNavigateToSettings_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void NavigateToSettings (global::Android.Content.Context? context);

		/// <summary>
		/// Unlike the IInAppHandler, IGeofenceHandler, IPushAmpHandler and IRttHandler OnAppOpen
		/// calls, this one takes only a Context with no SdkInstance, so it is not scoped to an
		/// instance.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;)V", "GetOnAppOpen_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context);

		/// <summary>
		/// Five arguments in JNI order: context, unencrypted SdkInstance, encrypted SdkInstance,
		/// unencrypted DbAdapter, encrypted DbAdapter.
		/// </summary>
		[global::Android.Runtime.Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter);

		/// <summary>
		/// Same signature as ClearData; the Java name onLogout is what selects this method.
		/// </summary>
		[global::Android.Runtime.Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// The JNI signature names only java.util.Map, since Java generics are erased. The
		/// string-to-string typing exists only on the managed side, and the payload may be null.
		/// </summary>
		[global::Android.Runtime.Register ("requestPushPermission", "(Landroid/content/Context;Ljava/util/Map;)V", "GetRequestPushPermission_Landroid_content_Context_Ljava_util_Map_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void RequestPushPermission (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string>? payload);

		/// <summary>
		/// Per-instance call with signature (Context, SdkInstance) and a void return.
		/// </summary>
		[global::Android.Runtime.Register ("updateNotificationPermission", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetUpdateNotificationPermission_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Base.IPushBaseHandlerInvoker, MiriVio")]
		void UpdateNotificationPermission (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

	}
}
