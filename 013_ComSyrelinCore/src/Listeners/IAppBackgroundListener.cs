/*
 * Declares a Java-bound listener whose one callback receives an Android Context and an
 * AppBackgroundData object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Listeners
{
	[Register ("com/syrelin/core/listeners/AppBackgroundListener", "", "Com.Syrelin.Core.Listeners.IAppBackgroundListenerInvoker")]
	public interface IAppBackgroundListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The connector string names the handler that routes Java's onAppBackground to
		/// OnAppBackground; the trailing V marks a void method.
		/// </summary>
		[Register ("onAppBackground", "(Landroid/content/Context;Lcom/syrelin/core/model/AppBackgroundData;)V", "GetOnAppBackground_Landroid_content_Context_Lcom_syrelin_core_model_AppBackgroundData_Handler:Com.Syrelin.Core.Listeners.IAppBackgroundListenerInvoker, MiriVio")]
		void OnAppBackground (global::Android.Content.Context context, global::Com.Syrelin.Core.Model.AppBackgroundData data);
	}
}
