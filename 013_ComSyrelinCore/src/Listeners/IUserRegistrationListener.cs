/*
 * Links the Java UserRegistrationListener interface to .NET. IUserRegistrationListenerInvoker
 * wraps a Java implementation so managed OnComplete calls reach Java through a lazily found method
 * ID. Its static n_ callback lets Java reach a managed implementation.
 * IUserRegistrationListenerImplementor is a Java-visible object that relays each onComplete to its
 * Handler as UserRegistrationEventArgs. The invoker's class reference is created in its
 * constructor and released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Syrelin.Core.Model.User.Registration;

namespace Com.Syrelin.Core.Listeners {

	[global::Android.Runtime.Register ("com/syrelin/core/listeners/UserRegistrationListener", DoNotGenerateAcw=true)]
	internal class IUserRegistrationListenerInvoker : global::Java.Lang.Object, IUserRegistrationListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/listeners/UserRegistrationListener", typeof (IUserRegistrationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the class of the wrapped object, not the interface class from
			// java_class_ref.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IUserRegistrationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IUserRegistrationListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor stores the handle, so wrapping an object of
			// another type fails with InvalidCastException naming its actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.syrelin.core.listeners.UserRegistrationListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference only if it is still held, then clears it, so
			// repeated Dispose calls do nothing more.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUserRegistrationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is promoted to a global reference because local references end with the
			// current native frame; the temporary local one is deleted right after.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_;

		static Delegate GetOnComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_Handler ()
		{
			// Created on first request and kept in a static field, so all instances share one
			// marshalling delegate.
			if (cb_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_ == null)
				cb_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_));
			return cb_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_;
		}

		static void n_OnComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_registrationData)
		{
			// Both handles are borrowed from Java for the duration of the call, hence
			// DoNotTransfer.
			var __this = global::Java.Lang.Object.GetObject<IUserRegistrationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var registrationData = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationData> (native_registrationData, JniHandleOwnership.DoNotTransfer);
			// The ! performs no runtime check: whatever GetObject returns for the Java argument is
			// handed to OnComplete unchanged.
			__this.OnComplete (registrationData!);
		}

		IntPtr id_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_;

		public unsafe void OnComplete (global::Com.Syrelin.Core.Model.User.Registration.RegistrationData registrationData)
		{
			// The ID is resolved on class_ref, the wrapped object's own class, on the first call
			// and reused afterwards.
			if (id_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_ == IntPtr.Zero)
				id_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/syrelin/core/model/user/registration/RegistrationData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (registrationData);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_syrelin_core_model_user_registration_RegistrationData_, __args);
		}
	}

	[global::Android.Runtime.Register ("mono/com/syrelin/core/listeners/UserRegistrationListenerImplementor")]
	internal sealed class IUserRegistrationListenerImplementor : global::Java.Lang.Object, IUserRegistrationListener
	{
		private object? sender;
		public EventHandler<UserRegistrationEventArgs>? Handler;

		public IUserRegistrationListenerImplementor (object? sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/syrelin/core/listeners/UserRegistrationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnComplete (global::Com.Syrelin.Core.Model.User.Registration.RegistrationData registrationData)
		{
			// The handler is read into a local once, so the check and the call use the same
			// delegate.
			var __h = Handler;
			if (__h != null)
				__h (sender, new UserRegistrationEventArgs (registrationData));

		}

		/// <summary>
		/// True while no Handler is attached.
		/// </summary>
		internal static bool __IsEmpty (IUserRegistrationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public class UserRegistrationEventArgs : EventArgs {
		/// <summary>
		/// Nullable here even though OnComplete declares a non-nullable parameter.
		/// </summary>
		global::Com.Syrelin.Core.Model.User.Registration.RegistrationData? registrationData;

		public UserRegistrationEventArgs (global::Com.Syrelin.Core.Model.User.Registration.RegistrationData? registrationData)
		{
			this.registrationData = registrationData;
		}

		public global::Com.Syrelin.Core.Model.User.Registration.RegistrationData? RegistrationData {
			get { return registrationData; }
		}
	}
}
