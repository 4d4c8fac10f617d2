/*
 * Declares a Java-bound listener that receives an AccountMeta object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Listeners
{
	[Register ("com/syrelin/core/listeners/SDKInitialisedListener", "", "Com.Syrelin.Core.Listeners.ISDKInitialisedListenerInvoker")]
	public interface ISDKInitialisedListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The Java onInitialised method takes one com.syrelin.core.model.AccountMeta parameter and
		/// returns void, per its JNI signature.
		/// </summary>
		[Register ("onInitialised", "(Lcom/syrelin/core/model/AccountMeta;)V", "GetOnInitialised_Lcom_syrelin_core_model_AccountMeta_Handler:Com.Syrelin.Core.Listeners.ISDKInitialisedListenerInvoker, MiriVio")]
		void OnInitialised (global::Com.Syrelin.Core.Model.AccountMeta accountMeta);
	}
}
