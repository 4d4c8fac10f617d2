/*
 * Declares a Java-bound listener with one completion callback that receives a RegistrationData
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Listeners
{
	[Register ("com/syrelin/core/listeners/UserRegistrationListener", "", "Com.Syrelin.Core.Listeners.IUserRegistrationListenerInvoker")]
	public interface IUserRegistrationListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The connector string routes Java's onComplete to OnComplete, and the signature names
		/// com.syrelin.core.model.user.registration.RegistrationData as its only parameter.
		/// </summary>
		[Register ("onComplete", "(Lcom/syrelin/core/model/user/registration/RegistrationData;)V", "GetOnComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_Handler:Com.Syrelin.Core.Listeners.IUserRegistrationListenerInvoker, MiriVio")]
		void OnComplete (global::Com.Syrelin.Core.Model.User.Registration.RegistrationData registrationData);
	}
}
