/*
 * Exposes a Java singleton as a sealed managed peer. The Instance property fetches it through
 * Java's static getInstance, and the instance methods add a lifecycle listener, set a click
 * listener, request a display for a Context and a string, and pass a collection of strings as a
 * Java set. Each method packs its arguments into a stack-allocated JNI argument array and calls
 * the Java method nonvirtually by a "name.signature" key. In a finally block it deletes any local
 * ref it created and keeps the managed arguments alive until Java returns. When a managed listener
 * is passed, Java's later calls to it come back through the handler methods named in the listener
 * interfaces' Register attributes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp']/class[@name='MoEInAppHelper']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/MoEInAppHelper", DoNotGenerateAcw=true)]
	public sealed class MoEInAppHelper : global::Java.Lang.Object {
		/// <summary>
		/// One per type; it resolves the Java class once and serves both the static getInstance
		/// call and the instance method lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/MoEInAppHelper", typeof (MoEInAppHelper));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly gets an instance only through Instance.
		/// </summary>
		internal MoEInAppHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The text before the dot is the Java method name and the rest its JNI signature; the
		/// peer-members lookup reads both from this one string.
		/// </summary>
		const string id_getInstance = "getInstance.()Lcom/syrelin/inapp/MoEInAppHelper;";
		public static unsafe global::Com.Syrelin.Inapp.MoEInAppHelper Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp']/class[@name='MoEInAppHelper']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/syrelin/inapp/MoEInAppHelper;", "")]
			get {
				// Each read calls getInstance again; TransferLocalRef gives the returned local ref
				// to GetObject, which then owns it, so it is not leaked.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.MoEInAppHelper> (_members.StaticMethods.InvokeObjectMethod (id_getInstance, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		const string id_addInAppLifeCycleListener_Lcom_syrelin_inapp_listeners_InAppLifeCycleListener_ = "addInAppLifeCycleListener.(Lcom/syrelin/inapp/listeners/InAppLifeCycleListener;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp']/class[@name='MoEInAppHelper']/method[@name='addInAppLifeCycleListener' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.listeners.InAppLifeCycleListener']]"
		[Register ("addInAppLifeCycleListener", "(Lcom/syrelin/inapp/listeners/InAppLifeCycleListener;)V", "")]
		public unsafe void AddInAppLifeCycleListener (global::Com.Syrelin.Inapp.Listeners.IInAppLifeCycleListener listener)
		{
			try {
				// The argument array lives on the stack and is valid only during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener reaches Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// A nonvirtual call fits because the class is sealed and no managed subclass can
				// override the Java method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_addInAppLifeCycleListener_Lcom_syrelin_inapp_listeners_InAppLifeCycleListener_, this, __args);
			} finally {
				// Java gets only the raw handle, so KeepAlive keeps the listener's peer, and with
				// it that handle, alive until the call returns.
				GC.KeepAlive (listener);
			}
		}

		const string id_setClickActionListener_Lcom_syrelin_inapp_listeners_OnClickActionListener_ = "setClickActionListener.(Lcom/syrelin/inapp/listeners/OnClickActionListener;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp']/class[@name='MoEInAppHelper']/method[@name='setClickActionListener' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.listeners.OnClickActionListener']]"
		[Register ("setClickActionListener", "(Lcom/syrelin/inapp/listeners/OnClickActionListener;)V", "")]
		public unsafe void SetClickActionListener (global::Com.Syrelin.Inapp.Listeners.IOnClickActionListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Same argument handling as AddInAppLifeCycleListener, with the click listener's
				// handle in the single slot.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_setClickActionListener_Lcom_syrelin_inapp_listeners_OnClickActionListener_, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		const string id_showInApp_Landroid_content_Context_Ljava_lang_String_ = "showInApp.(Landroid/content/Context;Ljava/lang/String;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp']/class[@name='MoEInAppHelper']/method[@name='showInApp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showInApp", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void ShowInApp (global::Android.Content.Context context, string appId)
		{
			// NewString makes a Java string local ref; the finally block deletes it so repeated
			// calls do not fill the local reference table.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				// The Context goes in slot 0 and the string in slot 1, in the order the signature
				// in the key lists them.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_showInApp_Landroid_content_Context_Ljava_lang_String_, this, __args);
			} finally {
				// Runs whether or not the Java call throws, so the string ref is always released.
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The signature holds the raw java/util/Set type, so the element type is carried only by
		/// the managed parameter.
		/// </summary>
		const string id_setInAppContext_Ljava_util_Set_ = "setInAppContext.(Ljava/util/Set;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp']/class[@name='MoEInAppHelper']/method[@name='setInAppContext' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
		[Register ("setInAppContext", "(Ljava/util/Set;)V", "")]
		public unsafe void SetInAppContext (global::System.Collections.Generic.ICollection<string> contexts)
		{
			// The contexts are copied into a new Java set for the call.
			IntPtr native_contexts = JavaSet<string>.ToLocalJniHandle (contexts);
			// The set's local ref is deleted in finally whether the call succeeds or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contexts);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_setInAppContext_Ljava_util_Set_, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contexts);
				GC.KeepAlive (contexts);
			}
		}
	}
}
