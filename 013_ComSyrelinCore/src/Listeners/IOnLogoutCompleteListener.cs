/*
 * Declares a Java-bound listener notified with a LogoutData object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Listeners
{
	[Register ("com/syrelin/core/listeners/OnLogoutCompleteListener", "", "Com.Syrelin.Core.Listeners.IOnLogoutCompleteListenerInvoker")]
	public interface IOnLogoutCompleteListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The Java method is named logoutComplete, and Register maps it to the C# LogoutComplete
		/// method through the named handler.
		/// </summary>
		[Register ("logoutComplete", "(Lcom/syrelin/core/model/LogoutData;)V", "GetLogoutComplete_Lcom_syrelin_core_model_LogoutData_Handler:Com.Syrelin.Core.Listeners.IOnLogoutCompleteListenerInvoker, MiriVio")]
		void LogoutComplete (global::Com.Syrelin.Core.Model.LogoutData data);
	}
}
