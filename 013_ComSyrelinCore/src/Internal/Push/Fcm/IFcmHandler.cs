/*
 * Binds a Java interface with two Context-only calls, initialiseModule and registerForPushToken.
 * Both have signature (Landroid/content/Context;)V, and their Java names keep them apart.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Push.Fcm {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/fcm/FcmHandler", "", "Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandlerInvoker")]
	public interface IFcmHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// No SdkInstance argument, so this signature scopes the setup to no instance.
		/// </summary>
		[global::Android.Runtime.Register ("initialiseModule", "(Landroid/content/Context;)V", "GetInitialiseModule_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandlerInvoker, MiriVio")]
		void InitialiseModule (global::Android.Content.Context? context);

		/// <summary>
		/// Returns void, so any token obtained is not handed back through this call.
		/// </summary>
		[global::Android.Runtime.Register ("registerForPushToken", "(Landroid/content/Context;)V", "GetRegisterForPushToken_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandlerInvoker, MiriVio")]
		void RegisterForPushToken (global::Android.Content.Context? context);

	}
}
