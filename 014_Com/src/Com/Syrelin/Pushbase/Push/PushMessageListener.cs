/*
 * Binds the SDK's Java PushMessageListener so that a managed subclass can override its push
 * callbacks and still reach the Java defaults. Calls cross in two directions through the shared
 * _members table. When Java invokes a callback on an object built from a managed subclass, the
 * connector named in Register hands Java a cached static delegate, and that delegate's n_ method
 * finds the managed object and calls the virtual method. When managed code calls the virtual
 * method, including base calls from an override, it invokes the Java method by its
 * name-and-signature id.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Pushbase.Push
{
	/// <summary>
	/// The push callbacks an app overrides to see and steer notifications. Each method's base
	/// implementation runs the SDK's Java default.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']"
	[global::Android.Runtime.Register ("com/syrelin/pushbase/push/PushMessageListener", DoNotGenerateAcw=true)]
	public partial class PushMessageListener : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the JNI class name; every Invoke call below finds its method id through it, and
		/// the constructor uses it to create the Java object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/pushbase/push/PushMessageListener", typeof (PushMessageListener));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this class's table so code in the Java.Lang.Object base resolves members against
		/// PushMessageListener.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the hierarchy; binding
		/// code compares them with an instance's runtime type to choose virtual or non-virtual
		/// calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; nothing is created on the Java side.
		/// </summary>
		protected PushMessageListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']/constructor[@name='PushMessageListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushMessageListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor; both creation calls below must
			// use the same one.
			const string __id = "()V";

			// A handle is already set when this managed object is being built for a Java object
			// that came first, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType () gives a managed subclass its own Java class, so Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes over the local reference from StartCreateInstance, and the handle
			// is set before FinishCreateInstance runs the Java constructor, so a callback made
			// during construction can map back to this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Null until Java first asks for the handler, then reused for every listener instance.
		/// </summary>
		static Delegate? cb_isNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute on IsNotificationRequired; the runtime
		/// calls it when binding the Java method to managed code and gets the same delegate every
		/// time after the first.
		/// </summary>
		static Delegate GetIsNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_Handler ()
		{
			if (cb_isNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_ == null)
				cb_isNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_Z (n_IsNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_));
			return cb_isNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Entry point from Java. The peer lookup yields the managed object for native__this, and
		/// both arguments are wrapped without taking ownership because the references belong to the
		/// Java call; a null argument arrives as a null wrapper. Going through the virtual method
		/// lets a subclass override answer, and its bool goes back to Java.
		/// </summary>
		static bool n_IsNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Push.PushMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var payload = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_payload, JniHandleOwnership.DoNotTransfer);
			return __this.IsNotificationRequired (context, payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']/method[@name='isNotificationRequired' and count(parameter)=2]"
		[Register ("isNotificationRequired", "(Landroid/content/Context;Landroid/os/Bundle;)Z", "GetIsNotificationRequired_Landroid_content_Context_Landroid_os_Bundle_Handler")]
		public virtual unsafe bool IsNotificationRequired (global::Android.Content.Context context, global::Android.OS.Bundle payload)
		{
			// Method name plus JNI signature; _members uses it to find the Java method id and
			// cache it.
			const string __id = "isNotificationRequired.(Landroid/content/Context;Landroid/os/Bundle;)Z";
			try {
				// Two argument slots on the stack, one per Java parameter; they only need to last
				// for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
				// Dispatch is virtual on an instance of this exact type but non-virtual for a
				// subclass instance, so an override that calls base.IsNotificationRequired runs
				// the Java implementation instead of coming back to itself.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// The wrappers must outlive the call, or a collection during it could release the
				// handles just passed to Java.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (payload);
			}
		}

		/// <summary>
		/// Same caching scheme as above, for a callback that returns nothing to Java.
		/// </summary>
		static Delegate? cb_onNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_Handler ()
		{
			if (cb_onNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_ == null)
				cb_onNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_));
			return cb_onNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_;
		}

		static void n_OnNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Push.PushMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var payload = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_payload, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationReceived (context, payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']/method[@name='onNotificationReceived' and count(parameter)=2]"
		[Register ("onNotificationReceived", "(Landroid/content/Context;Landroid/os/Bundle;)V", "GetOnNotificationReceived_Landroid_content_Context_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnNotificationReceived (global::Android.Content.Context context, global::Android.OS.Bundle payload)
		{
			const string __id = "onNotificationReceived.(Landroid/content/Context;Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
				// If a subclass overrides OnNotificationReceived, the Java default runs only when
				// the override calls base.OnNotificationReceived.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (payload);
			}
		}

		static Delegate? cb_onNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_Handler ()
		{
			if (cb_onNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_ == null)
				cb_onNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_));
			return cb_onNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_;
		}

		static void n_OnNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Push.PushMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped as Android.App.Activity, matching the Landroid/app/Activity; parameter in
			// the Java signature, where the other callbacks take a Context.
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var payload = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_payload, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationClick (activity, payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']/method[@name='onNotificationClick' and count(parameter)=2]"
		[Register ("onNotificationClick", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "GetOnNotificationClick_Landroid_app_Activity_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnNotificationClick (global::Android.App.Activity activity, global::Android.OS.Bundle payload)
		{
			const string __id = "onNotificationClick.(Landroid/app/Activity;Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (payload);
			}
		}

		static Delegate? cb_onNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_Handler ()
		{
			// As with the other callbacks, built once and shared by every listener instance.
			if (cb_onNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_ == null)
				cb_onNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_));
			return cb_onNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_;
		}

		static void n_OnNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Push.PushMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var payload = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_payload, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationCleared (context, payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']/method[@name='onNotificationCleared' and count(parameter)=2]"
		[Register ("onNotificationCleared", "(Landroid/content/Context;Landroid/os/Bundle;)V", "GetOnNotificationCleared_Landroid_content_Context_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnNotificationCleared (global::Android.Content.Context context, global::Android.OS.Bundle payload)
		{
			const string __id = "onNotificationCleared.(Landroid/content/Context;Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (payload);
			}
		}

		/// <summary>
		/// Unlike the other four callbacks, the second argument is a Java String, converted between
		/// Java and .NET strings at each crossing.
		/// </summary>
		static Delegate? cb_handleCustomAction_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandleCustomAction_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_handleCustomAction_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_handleCustomAction_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_HandleCustomAction_Landroid_content_Context_Ljava_lang_String_));
			return cb_handleCustomAction_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_HandleCustomAction_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Push.PushMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; the Java reference stays
			// owned by the caller.
			var payload = JNIEnv.GetString (native_payload, JniHandleOwnership.DoNotTransfer);
			// A null Java string reaches the override as null.
			__this.HandleCustomAction (context, payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase.push']/class[@name='PushMessageListener']/method[@name='handleCustomAction' and count(parameter)=2]"
		[Register ("handleCustomAction", "(Landroid/content/Context;Ljava/lang/String;)V", "GetHandleCustomAction_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void HandleCustomAction (global::Android.Content.Context context, string payload)
		{
			const string __id = "handleCustomAction.(Landroid/content/Context;Ljava/lang/String;)V";
			// The Java string made here is a local reference owned by this method; the finally
			// block frees it even when the call throws, so repeated calls don't pile up local
			// references.
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}
	}
}
