/*
 * Binds a Java interface with two Context-only calls, initialiseModule and onAppOpen. Both use
 * signature (Landroid/content/Context;)V, and a managed implementation must derive from
 * Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Push.Mipush {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/mipush/MiPushHandler", "", "Com.Syrelin.Core.Internal.Push.Mipush.IMiPushHandlerInvoker")]
	public interface IMiPushHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Takes only a nullable Context, with no SdkInstance.
		/// </summary>
		[global::Android.Runtime.Register ("initialiseModule", "(Landroid/content/Context;)V", "GetInitialiseModule_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Mipush.IMiPushHandlerInvoker, MiriVio")]
		void InitialiseModule (global::Android.Content.Context? context);

		/// <summary>
		/// Like IPushBaseHandler.OnAppOpen, this takes no SdkInstance, unlike the instance-scoped
		/// OnAppOpen calls elsewhere.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;)V", "GetOnAppOpen_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Mipush.IMiPushHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context);

	}
}
