/*
 * Binds a Java interface with a single Context-only onAppOpen call, signature
 * (Landroid/content/Context;)V.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Push.Pushkit {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/pushkit/PushKitHandler", "", "Com.Syrelin.Core.Internal.Push.Pushkit.IPushKitHandlerInvoker")]
	public interface IPushKitHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// No SdkInstance argument, so this call is not scoped to an instance.
		/// </summary>
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;)V", "GetOnAppOpen_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Push.Pushkit.IPushKitHandlerInvoker, MiriVio")]
		void OnAppOpen (global::Android.Content.Context? context);

	}
}
