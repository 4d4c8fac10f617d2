using Android.Runtime;

namespace Com.Syrelin.Pushbase.Listener;

/// <summary>
/// Listener to notify when a push token is available.
/// </summary>
[global::Android.Runtime.Register ("com/syrelin/pushbase/listener/TokenAvailableListener", "", "Com.Syrelin.Pushbase.Listener.ITokenAvailableListenerInvoker")]
public interface ITokenAvailableListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
{
	/// <summary>
	/// Called when a token is available for use.
	/// </summary>
	/// <param name="token">The push token which is available for use.</param>
	[Register ("onTokenAvailable", "(Lcom/syrelin/pushbase/model/Token;)V", "GetOnTokenAvailable_Lcom_syrelin_pushbase_model_Token_Handler:Com.Syrelin.Pushbase.Listener.ITokenAvailableListenerInvoker, MelviRex")]
	void OnTokenAvailable (global::Com.Syrelin.Pushbase.Model.Token? token);
}
