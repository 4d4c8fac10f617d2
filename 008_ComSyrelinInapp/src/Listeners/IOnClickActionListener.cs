/*
 * Binds a Java listener interface whose onClick takes a ClickData and returns a boolean to Java.
 * Calls from Java to a managed implementation enter through n_OnClick, using the delegate built by
 * the handler method named in the Register attribute, and the managed result becomes the JNI
 * return value. Calls from managed code to a Java implementation go through the invoker, which
 * validates the object's type at construction, holds a global ref to its class and caches the
 * method ID on first call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Listeners {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.inapp.listeners']/interface[@name='OnClickActionListener']"
	[Register ("com/syrelin/inapp/listeners/OnClickActionListener", "", "Com.Syrelin.Inapp.Listeners.IOnClickActionListenerInvoker")]
	public partial interface IOnClickActionListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.listeners']/interface[@name='OnClickActionListener']/method[@name='onClick' and count(parameter)=1]"
		[Register ("onClick", "(Lcom/syrelin/inapp/model/ClickData;)Z", "GetOnClick_Lcom_syrelin_inapp_model_ClickData_Handler:Com.Syrelin.Inapp.Listeners.IOnClickActionListenerInvoker, Com.Syrelin.Inapp")]
		bool OnClick (global::Com.Syrelin.Inapp.Model.ClickData? clickData);
	}

	[global::Android.Runtime.Register ("com/syrelin/inapp/listeners/OnClickActionListener", DoNotGenerateAcw=true)]
	internal partial class IOnClickActionListenerInvoker : global::Java.Lang.Object, IOnClickActionListener {
		/// <summary>
		/// Resolves the interface class; only Validate uses it, since calls are resolved on the
		/// object's own class.
		/// </summary>
		static readonly JniPeerMembers _members_com_syrelin_inapp_listeners_OnClickActionListener = new XAPeerMembers ("com/syrelin/inapp/listeners/OnClickActionListener", typeof (IOnClickActionListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_syrelin_inapp_listeners_OnClickActionListener.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_syrelin_inapp_listeners_OnClickActionListener; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_syrelin_inapp_listeners_OnClickActionListener.ManagedPeerType; }
		}

		/// <summary>
		/// Global ref to the wrapped object's class, created in the constructor and released once
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IOnClickActionListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnClickActionListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor stores the handle, so an object of the wrong
			// type throws rather than being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.syrelin.inapp.listeners.OnClickActionListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reset to zero keeps a repeated Dispose from deleting the same global ref twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnClickActionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class ref from GetObjectClass lasts only for the current native frame, so
			// it is made global and the local one deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built from _JniMarshal_PPL_Z, whose Z return matches onClick's boolean result, unlike
		/// the void delegate the lifecycle callbacks use.
		/// </summary>
		static Delegate? cb_onClick_Lcom_syrelin_inapp_model_ClickData_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name in OnClick's Register attribute; the delegate is made once and
		/// stays referenced by the static field.
		/// </summary>
		static Delegate GetOnClick_Lcom_syrelin_inapp_model_ClickData_Handler ()
		{
			if (cb_onClick_Lcom_syrelin_inapp_model_ClickData_ == null)
				cb_onClick_Lcom_syrelin_inapp_model_ClickData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnClick_Lcom_syrelin_inapp_model_ClickData_));
			return cb_onClick_Lcom_syrelin_inapp_model_ClickData_;
		}

		static bool n_OnClick_Lcom_syrelin_inapp_model_ClickData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clickData)
		{
			// Both handles belong to the JNI call, so DoNotTransfer keeps the wrappers from
			// deleting them.
			var __this = global::Java.Lang.Object.GetObject<IOnClickActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var clickData = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.ClickData> (native_clickData, JniHandleOwnership.DoNotTransfer);
			// The managed implementation's return value is what Java's onClick call receives.
			return __this.OnClick (clickData);
		}
#pragma warning restore 0169

		IntPtr id_onClick_Lcom_syrelin_inapp_model_ClickData_;
		public unsafe bool OnClick (global::Com.Syrelin.Inapp.Model.ClickData? clickData)
		{
			// Zero means not looked up yet; the ID is then kept for this invoker.
			if (id_onClick_Lcom_syrelin_inapp_model_ClickData_ == IntPtr.Zero)
				id_onClick_Lcom_syrelin_inapp_model_ClickData_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lcom/syrelin/inapp/model/ClickData;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((clickData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clickData).Handle);
			// CallBooleanMethod matches the Z return in the signature, so the Java
			// implementation's result comes back to the caller.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onClick_Lcom_syrelin_inapp_model_ClickData_, __args);
		}
	}
}
