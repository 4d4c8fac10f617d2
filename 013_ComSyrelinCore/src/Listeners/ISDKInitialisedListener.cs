/*
 * Connects the Java SDKInitialisedListener interface to .NET in both directions.
 * ISDKInitialisedListenerInvoker wraps a Java object that implements the interface, so managed
 * calls to OnInitialised go out to Java. Its static n_ method is the entry point through which
 * Java calls reach a managed implementation. ISDKInitialisedListenerImplementor is a Java-visible
 * object that turns each onInitialised call into an EventHandler invocation carrying
 * SDKInitialisedEventArgs, whose AccountMeta may be null.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Syrelin.Core.Model;

namespace Com.Syrelin.Core.Listeners {

	[global::Android.Runtime.Register ("com/syrelin/core/listeners/SDKInitialisedListener", DoNotGenerateAcw=true)]
	internal class ISDKInitialisedListenerInvoker : global::Java.Lang.Object, ISDKInitialisedListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/listeners/SDKInitialisedListener", typeof (ISDKInitialisedListenerInvoker));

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
			// Unlike java_class_ref, this returns the class of the wrapped object itself, captured
			// in the constructor.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for a Java handle, typed as the interface; transfer decides
		/// who owns the handle.
		/// </summary>
		public static ISDKInitialisedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISDKInitialisedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle that is not a SDKInitialisedListener
			// is rejected with InvalidCastException before the wrapper takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.syrelin.core.listeners.SDKInitialisedListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference taken in the constructor and zeroes it, so a
			// second Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISDKInitialisedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Takes the wrapped object's concrete class and keeps it as a global reference, since
			// the local one would not stay valid after this call; method IDs are later looked up
			// on this class.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onInitialised_Lcom_syrelin_core_model_AccountMeta_;

		static Delegate GetOnInitialised_Lcom_syrelin_core_model_AccountMeta_Handler ()
		{
			// The delegate is built once and cached in a static field, so every request reuses the
			// same marshalling wrapper.
			if (cb_onInitialised_Lcom_syrelin_core_model_AccountMeta_ == null)
				cb_onInitialised_Lcom_syrelin_core_model_AccountMeta_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnInitialised_Lcom_syrelin_core_model_AccountMeta_));
			return cb_onInitialised_Lcom_syrelin_core_model_AccountMeta_;
		}

		static void n_OnInitialised_Lcom_syrelin_core_model_AccountMeta_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accountMeta)
		{
			// DoNotTransfer because the handles belong to the Java call frame, so the wrappers
			// must not release them.
			var __this = global::Java.Lang.Object.GetObject<ISDKInitialisedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var accountMeta = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (native_accountMeta, JniHandleOwnership.DoNotTransfer);
			__this.OnInitialised (accountMeta);
		}

		IntPtr id_onInitialised_Lcom_syrelin_core_model_AccountMeta_;

		public unsafe void OnInitialised (global::Com.Syrelin.Core.Model.AccountMeta? accountMeta)
		{
			// The method ID is looked up on first use and then kept per instance.
			if (id_onInitialised_Lcom_syrelin_core_model_AccountMeta_ == IntPtr.Zero)
				id_onInitialised_Lcom_syrelin_core_model_AccountMeta_ = JNIEnv.GetMethodID (class_ref, "onInitialised", "(Lcom/syrelin/core/model/AccountMeta;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (accountMeta);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInitialised_Lcom_syrelin_core_model_AccountMeta_, __args);
		}
	}

	[global::Android.Runtime.Register ("mono/com/syrelin/core/listeners/SDKInitialisedListenerImplementor")]
	internal sealed class ISDKInitialisedListenerImplementor : global::Java.Lang.Object, ISDKInitialisedListener
	{
		private object? sender;
		public EventHandler<SDKInitialisedEventArgs>? Handler;

		public ISDKInitialisedListenerImplementor (object? sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/syrelin/core/listeners/SDKInitialisedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnInitialised (global::Com.Syrelin.Core.Model.AccountMeta? accountMeta)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new SDKInitialisedEventArgs (accountMeta));

		}

		internal static bool __IsEmpty (ISDKInitialisedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public class SDKInitialisedEventArgs : EventArgs {
		global::Com.Syrelin.Core.Model.AccountMeta? accountMeta;

		public SDKInitialisedEventArgs (global::Com.Syrelin.Core.Model.AccountMeta? accountMeta)
		{
			this.accountMeta = accountMeta;
		}

		public global::Com.Syrelin.Core.Model.AccountMeta? AccountMeta {
			get { return accountMeta; }
		}
	}
}
