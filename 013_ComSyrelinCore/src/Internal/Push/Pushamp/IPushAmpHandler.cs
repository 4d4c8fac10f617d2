/*
 * Binds a Java interface with one Context-only initialise call and four per-instance calls:
 * clearing data, app open, logout, and background-mode setup. The four per-instance calls share
 * signature (Context, SdkInstance) with a void return, so only their Java method names route them.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Push.Pushamp {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/pushamp/PushAmpHandler", "", "Com.Syrelin.Core.Internal.Push.Pushamp.IPushAmpHandlerInvoker")]
	public interface IPushAmpHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Both arguments are nullable in the binding.
		/// </summary>
		[global::Android.Runtime.Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Pushamp.IPushAmpHandlerInvoker, MiriVio")]
		void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Java name is initialise, not initialiseModule as in the other handler interfaces. The
		/// Register string must keep that exact name.
		/// </summary>
		[global::Android.Runtime.Register ("initialise", "(Landroid/content/Context;)V", "GetInitialise_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Pushamp.IPushAmpHandlerInvoker, MiriVio")]
		void Initialise (global::Android.Content.Context? context);

		/// <summary>
		/// Instance-scoped app-open call, unlike the Context-only OnAppOpen in IPushBaseHandler.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Pushamp.IPushAmpHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Same argument list as ClearData; the Java name onLogout selects this method.
		/// </summary>
		[global::Android.Runtime.Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Pushamp.IPushAmpHandlerInvoker, MiriVio")]
		void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

		/// <summary>
		/// Per-instance call with a void return, so no result comes back to the caller.
		/// </summary>
		[global::Android.Runtime.Register ("setupPushAmpForBackgroundMode", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetSetupPushAmpForBackgroundMode_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Push.Pushamp.IPushAmpHandlerInvoker, MiriVio")]
		void SetupPushAmpForBackgroundMode (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

	}
}
