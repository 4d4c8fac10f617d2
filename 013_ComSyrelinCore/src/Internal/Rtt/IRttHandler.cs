/*
 * Binds a Java interface for several calls: data clearing, Context-only setup, app open, database
 * migration, logout, background-mode setup, and showing a trigger for an Event. Five of these take
 * a Context and an SdkInstance and return void, so only their Java method names route them.
 * ShowTrigger puts the Event before the SdkInstance. A managed implementation must derive from
 * Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Rtt {
	/// <summary>
	/// The third Register argument names the invoker that wraps a Java object for managed callers.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rtt/RttHandler", "", "Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker")]
	public interface IRttHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Signature (Context, SdkInstance) with a void return, and both arguments nullable.
		/// </summary>
		[global::Android.Runtime.Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Only a Context is passed, so this setup is not tied to an SdkInstance by its signature.
		/// </summary>
		[global::Android.Runtime.Register ("initialiseModule", "(Landroid/content/Context;)V", "GetInitialiseModule_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void InitialiseModule (global::Android.Content.Context? context);

		/// <summary>
		/// Instance-scoped app-open call with the same argument list as ClearData and OnLogout.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Arguments in JNI order: context, unencrypted SdkInstance, encrypted SdkInstance,
		/// unencrypted DbAdapter, encrypted DbAdapter.
		/// </summary>
		[global::Android.Runtime.Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter);

		/// <summary>
		/// Same signature as ClearData; only the Java name onLogout selects it.
		/// </summary>
		[global::Android.Runtime.Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Per-instance call with a void return, matching
		/// IPushAmpHandler.SetupPushAmpForBackgroundMode in shape.
		/// </summary>
		[global::Android.Runtime.Register ("setupRttForBackgroundMode", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetSetupRttForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void SetupRttForBackgroundMode (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// The JNI order is Context, Event, SdkInstance, which differs from
		/// IInAppHandler.ShowTriggerInAppIfPossible where the Event comes last. Swapping the order
		/// in a Register string would stop the method from resolving.
		/// </summary>
		[global::Android.Runtime.Register ("showTrigger", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/Event;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetShowTrigger_Landroid_content_Context_Lcom_syrelin_core_internal_model_Event_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Rtt.IRttHandlerInvoker, MiriVio")]
		void ShowTrigger (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.Event? e, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

	}
}
