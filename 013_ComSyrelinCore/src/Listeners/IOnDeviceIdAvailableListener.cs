/*
 * Declares a Java-bound listener with one callback that receives a UserInformation object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Listeners
{
	[Register ("com/syrelin/core/listeners/OnDeviceIdAvailableListener", "", "Com.Syrelin.Core.Listeners.IOnDeviceIdAvailableListenerInvoker")]
	public interface IOnDeviceIdAvailableListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The L...; form in the JNI signature names
		/// com.syrelin.core.model.user.registration.UserInformation as the only parameter, and the
		/// callback returns void.
		/// </summary>
		[Register ("onAvailable", "(Lcom/syrelin/core/model/user/registration/UserInformation;)V", "GetOnAvailable_Lcom_syrelin_core_model_user_registration_UserInformation_Handler:Com.Syrelin.Core.Listeners.IOnDeviceIdAvailableListenerInvoker, MiriVio")]
		void OnAvailable (global::Com.Syrelin.Core.Model.User.Registration.UserInformation userInformation);
	}
}
