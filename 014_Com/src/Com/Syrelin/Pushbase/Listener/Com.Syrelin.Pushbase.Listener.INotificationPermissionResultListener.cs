using Android.Runtime;
namespace Com.Syrelin.Pushbase.Listener;

/// <summary>
/// Listener to get the callback once the system push permission state last step is
/// completed.
/// </summary>
[global::Android.Runtime.Register ("com/syrelin/pushbase/listener/NotificationPermissionResultListener", "", "Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerInvoker")]
public interface INotificationPermissionResultListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
{
	/// <summary>
	/// Called with isGranted as a Java boolean (Z); the signature must stay "(Z)V".
	/// </summary>
	[Register ("onPermissionResult", "(Z)V", "GetOnPermissionResult_ZHandler:Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerInvoker, MelviRex")]
	void OnPermissionResult (bool isGranted);
}
