/*
 * Declares the .NET binding of a Java interface. Each member's Register attribute gives the Java
 * method name and its JNI signature. The type-level attribute names the invoker class that wraps a
 * Java object for managed callers. Each member's connector string names the method that supplies
 * the callback when Java calls a managed implementation. The members cover setup with only a
 * Context, per-SdkInstance work (app open, logout, clearing, syncing and migrating data), four
 * Activity lifecycle callbacks, showing content from a push Bundle or an Event, and turning an
 * InAppV2Meta into an InAppV3Meta. Nothing here enforces a call order.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Inapp {

	/// <summary>
	/// A C# implementation must derive from Java.Lang.Object so the IJavaObject and IJavaPeerable
	/// members have a Java peer behind them. The first Register argument is the Java type's JNI
	/// name and must match it exactly, or the type cannot be resolved at runtime.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/inapp/InAppHandler", "", "Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker")]
	public interface IInAppHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Signature (Landroid/content/Context;Lcom/.../SdkInstance;)V reads as two object
		/// arguments and a void return. Both arguments are nullable in the binding, so an
		/// implementation cannot count on the Java caller passing non-null values.
		/// </summary>
		[global::Android.Runtime.Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// The type after the closing parenthesis in the JNI signature, InAppV3Meta, is the return
		/// type. The binding marks the result nullable, so callers must handle a null meta.
		/// </summary>
		[global::Android.Runtime.Register ("generateMetaForV2Campaign", "(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;", "GetGenerateMetaForV2Campaign_Lcom_syrelin_core_internal_model_InAppV2Meta_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		global::Com.Syrelin.Core.Internal.Model.InAppV3Meta? GenerateMetaForV2Campaign (global::Com.Syrelin.Core.Internal.Model.InAppV2Meta? inAppV2Meta);

		/// <summary>
		/// Takes only a Context and no SdkInstance, so this signature ties the setup to no single
		/// instance.
		/// </summary>
		[global::Android.Runtime.Register ("initialiseModule", "(Landroid/content/Context;)V", "GetInitialiseModule_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void InitialiseModule (global::Android.Content.Context? context);

		/// <summary>
		/// Same (Context, SdkInstance) shape as ClearData and SyncData. The work is scoped to the
		/// instance passed in.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Arguments arrive in JNI-signature order: context, unencrypted SdkInstance, encrypted
		/// SdkInstance, unencrypted DbAdapter, encrypted DbAdapter. Swapping either pair in an
		/// implementation would mix up the two instances or the two adapters.
		/// </summary>
		[global::Android.Runtime.Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter);

		/// <summary>
		/// Java name onLogout with the same two-argument, void signature as ClearData. Only the
		/// Java method name tells the two calls apart.
		/// </summary>
		[global::Android.Runtime.Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// OnPause, OnResume, OnStart and OnStop each take just the current Activity, signature
		/// (Landroid/app/Activity;)V. They carry no SdkInstance or Context argument beyond that
		/// Activity.
		/// </summary>
		[global::Android.Runtime.Register ("onPause", "(Landroid/app/Activity;)V", "GetOnPause_Landroid_app_Activity_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnPause (global::Android.App.Activity? currentActivity);

		[global::Android.Runtime.Register ("onResume", "(Landroid/app/Activity;)V", "GetOnResume_Landroid_app_Activity_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnResume (global::Android.App.Activity? currentActivity);

		[global::Android.Runtime.Register ("onStart", "(Landroid/app/Activity;)V", "GetOnStart_Landroid_app_Activity_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnStart (global::Android.App.Activity? currentActivity);

		[global::Android.Runtime.Register ("onStop", "(Landroid/app/Activity;)V", "GetOnStop_Landroid_app_Activity_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void OnStop (global::Android.App.Activity? currentActivity);

		/// <summary>
		/// The push payload crosses as an android.os.Bundle, the third argument after context and
		/// SdkInstance.
		/// </summary>
		[global::Android.Runtime.Register ("showInAppFromPush", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V", "GetShowInAppFromPush_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Landroid_os_Bundle_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void ShowInAppFromPush (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Android.OS.Bundle? pushPayload);

		/// <summary>
		/// The Event is the last argument here. IRttHandler.ShowTrigger takes the Event before the
		/// SdkInstance, so the two orders must not be mixed up when forwarding between them.
		/// </summary>
		[global::Android.Runtime.Register ("showTriggerInAppIfPossible", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V", "GetShowTriggerInAppIfPossible_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_Event_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void ShowTriggerInAppIfPossible (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Model.Event? e);

		/// <summary>
		/// Shares the (Context, SdkInstance) void shape with ClearData, OnAppOpen and OnLogout.
		/// Only the Java name syncData routes the call here.
		/// </summary>
		[global::Android.Runtime.Register ("syncData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetSyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Inapp.IInAppHandlerInvoker, MiriVio")]
		void SyncData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

	}
}
