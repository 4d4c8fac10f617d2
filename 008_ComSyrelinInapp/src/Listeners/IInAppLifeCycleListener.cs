/*
 * Binds a Java listener interface with two callbacks, onShown and onDismiss, each carrying an
 * InAppData. When Java calls a managed implementation, the runtime takes the native delegate from
 * the Get…Handler method named in each method's Register attribute, and the matching n_ method
 * turns the JNI handles back into managed objects before calling the interface method. When
 * managed code holds a listener that Java implements, the invoker wraps it: it checks the object's
 * type once when constructed, keeps a global ref to the object's class for its lifetime, and calls
 * through method IDs it caches on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Listeners {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.inapp.listeners']/interface[@name='InAppLifeCycleListener']"
	[Register ("com/syrelin/inapp/listeners/InAppLifeCycleListener", "", "Com.Syrelin.Inapp.Listeners.IInAppLifeCycleListenerInvoker")]
	public partial interface IInAppLifeCycleListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.listeners']/interface[@name='InAppLifeCycleListener']/method[@name='onDismiss' and count(parameter)=1]"
		[Register ("onDismiss", "(Lcom/syrelin/inapp/model/InAppData;)V", "GetOnDismiss_Lcom_syrelin_inapp_model_InAppData_Handler:Com.Syrelin.Inapp.Listeners.IInAppLifeCycleListenerInvoker, Com.Syrelin.Inapp")]
		void OnDismiss (global::Com.Syrelin.Inapp.Model.InAppData? inAppData);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.listeners']/interface[@name='InAppLifeCycleListener']/method[@name='onShown' and count(parameter)=1]"
		[Register ("onShown", "(Lcom/syrelin/inapp/model/InAppData;)V", "GetOnShown_Lcom_syrelin_inapp_model_InAppData_Handler:Com.Syrelin.Inapp.Listeners.IInAppLifeCycleListenerInvoker, Com.Syrelin.Inapp")]
		void OnShown (global::Com.Syrelin.Inapp.Model.InAppData? inAppData);
	}

	[global::Android.Runtime.Register ("com/syrelin/inapp/listeners/InAppLifeCycleListener", DoNotGenerateAcw=true)]
	internal partial class IInAppLifeCycleListenerInvoker : global::Java.Lang.Object, IInAppLifeCycleListener {
		/// <summary>
		/// Resolves the interface's own Java class; Validate checks objects against it, while calls
		/// are resolved on the object's class kept in class_ref.
		/// </summary>
		static readonly JniPeerMembers _members_com_syrelin_inapp_listeners_InAppLifeCycleListener = new XAPeerMembers ("com/syrelin/inapp/listeners/InAppLifeCycleListener", typeof (IInAppLifeCycleListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_syrelin_inapp_listeners_InAppLifeCycleListener.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_syrelin_inapp_listeners_InAppLifeCycleListener; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's own class from class_ref, not the interface class that
			// java_class_ref holds.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_syrelin_inapp_listeners_InAppLifeCycleListener.ManagedPeerType; }
		}

		/// <summary>
		/// Global ref taken in the constructor and released in Dispose; both method IDs below are
		/// looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Yields the managed peer for a Java handle that implements the interface; transfer tells
		/// GetObject whether it now owns the handle.
		/// </summary>
		public static IInAppLifeCycleListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInAppLifeCycleListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor accepts the handle, so an object that does not
			// implement the Java interface throws InvalidCastException and is never wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.syrelin.inapp.listeners.InAppLifeCycleListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset make a second Dispose skip the delete, so the global
			// ref is released once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInAppLifeCycleListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local ref valid only in the current native frame, so it is
			// promoted to a global ref for the invoker's lifetime and the local one is released at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Kept in a static field so the delegate stays reachable while Java holds its native entry
		/// point.
		/// </summary>
		static Delegate? cb_onDismiss_Lcom_syrelin_inapp_model_InAppData_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on OnDismiss, so renaming it breaks the
		/// callback; the delegate is made on the first request and reused after that.
		/// </summary>
		static Delegate GetOnDismiss_Lcom_syrelin_inapp_model_InAppData_Handler ()
		{
			if (cb_onDismiss_Lcom_syrelin_inapp_model_InAppData_ == null)
				cb_onDismiss_Lcom_syrelin_inapp_model_InAppData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnDismiss_Lcom_syrelin_inapp_model_InAppData_));
			return cb_onDismiss_Lcom_syrelin_inapp_model_InAppData_;
		}

		static void n_OnDismiss_Lcom_syrelin_inapp_model_InAppData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppData)
		{
			// Both handles are borrowed from the incoming JNI call, hence DoNotTransfer: the
			// wrappers must not delete refs they do not own.
			var __this = global::Java.Lang.Object.GetObject<IInAppLifeCycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inAppData = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.InAppData> (native_inAppData, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss (inAppData);
		}
#pragma warning restore 0169

		IntPtr id_onDismiss_Lcom_syrelin_inapp_model_InAppData_;
		public unsafe void OnDismiss (global::Com.Syrelin.Inapp.Model.InAppData? inAppData)
		{
			// A zero ID means it has not been looked up yet; after the first call it is cached for
			// this invoker, so GetMethodID runs once per instance.
			if (id_onDismiss_Lcom_syrelin_inapp_model_InAppData_ == IntPtr.Zero)
				id_onDismiss_Lcom_syrelin_inapp_model_InAppData_ = JNIEnv.GetMethodID (class_ref, "onDismiss", "(Lcom/syrelin/inapp/model/InAppData;)V");
			JValue* __args = stackalloc JValue [1];
			// A null InAppData goes to Java as a zero handle, which Java receives as null.
			__args [0] = new JValue ((inAppData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppData).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDismiss_Lcom_syrelin_inapp_model_InAppData_, __args);
		}

		static Delegate? cb_onShown_Lcom_syrelin_inapp_model_InAppData_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the onDismiss handler, found by the name in OnShown's Register
		/// attribute.
		/// </summary>
		static Delegate GetOnShown_Lcom_syrelin_inapp_model_InAppData_Handler ()
		{
			if (cb_onShown_Lcom_syrelin_inapp_model_InAppData_ == null)
				cb_onShown_Lcom_syrelin_inapp_model_InAppData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnShown_Lcom_syrelin_inapp_model_InAppData_));
			return cb_onShown_Lcom_syrelin_inapp_model_InAppData_;
		}

		static void n_OnShown_Lcom_syrelin_inapp_model_InAppData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppData)
		{
			// Same borrowed-handle rule as n_OnDismiss: neither ref is owned here.
			var __this = global::Java.Lang.Object.GetObject<IInAppLifeCycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inAppData = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.InAppData> (native_inAppData, JniHandleOwnership.DoNotTransfer);
			__this.OnShown (inAppData);
		}
#pragma warning restore 0169

		IntPtr id_onShown_Lcom_syrelin_inapp_model_InAppData_;
		public unsafe void OnShown (global::Com.Syrelin.Inapp.Model.InAppData? inAppData)
		{
			// Cached per invoker like the onDismiss ID, looked up against the object's class on
			// first use.
			if (id_onShown_Lcom_syrelin_inapp_model_InAppData_ == IntPtr.Zero)
				id_onShown_Lcom_syrelin_inapp_model_InAppData_ = JNIEnv.GetMethodID (class_ref, "onShown", "(Lcom/syrelin/inapp/model/InAppData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((inAppData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppData).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onShown_Lcom_syrelin_inapp_model_InAppData_, __args);
		}
	}
}
