/*
 * Binds a Java listener interface with one callback, invoked with a Context through the Java
 * method onAppBackground. A managed implementation must derive from Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Listeners {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/listeners/AppBackgroundListenerInternal", "", "Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternalInvoker")]
	public interface IAppBackgroundListenerInternal : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onAppBackground", "(Landroid/content/Context;)V", "GetOnAppBackground_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternalInvoker, MiriVio")]
		void OnAppBackground (global::Android.Content.Context? context);

	}
}
