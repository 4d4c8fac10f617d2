/*
 * Gives managed code a wrapper over the Java push helper singleton. It checks payloads, logs
 * received and clicked notifications, registers message listeners, requests and reports
 * notification permission, and sets up channels. Callers get the Java instance through Instance
 * and then call its methods, each of which packs its arguments into a stack array of JNI values
 * and invokes the Java method non-virtually by its name-and-signature string. Dictionaries and
 * strings become fresh local JNI references that each finally block deletes, while wrapper objects
 * pass their existing handles and are kept alive until the call returns. The PermissionResponse
 * event layers C# handlers over the add/remove listener pair through one shared implementor
 * object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;
using Java.Lang;
using Java.Util;
using Android.Content;
using Android.Util;
using Java.Interop;

namespace Com.Syrelin.Pushbase
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']"
	[global::Android.Runtime.Register ("com/syrelin/pushbase/MoEPushHelper", DoNotGenerateAcw=true)]
	public sealed class MoEPushHelper : global::Java.Lang.Object {
		/// <summary>
		/// Cached class lookup shared by Instance, every invocation and the peer overrides. The
		/// Java name must match the Register attribute for method IDs to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/pushbase/MoEPushHelper", typeof (MoEPushHelper));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides hand the cached lookup to the base class, which uses ThresholdClass and
		/// ThresholdType to tell a call on this exact type from one on a managed subclass.
		/// </summary>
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
		/// Used when the runtime wraps a Java reference, which is how Instance hands back the
		/// singleton; transfer decides who owns that reference.
		/// </summary>
		internal MoEPushHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each id_ string joins the Java method name and its JNI signature with a dot. It is the
		/// key used to find and cache the method ID, so it must match the Java method exactly or
		/// the call fails at run time.
		/// </summary>
		const string id_getInstance = "getInstance.()Lcom/syrelin/pushbase/MoEPushHelper;";
		public static unsafe global::Com.Syrelin.Pushbase.MoEPushHelper Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/syrelin/pushbase/MoEPushHelper;", "")]
			get {
				// Calls the static Java getInstance and wraps the returned local reference, taking
				// ownership of it. GetObject may return an existing wrapper for the same Java
				// object instead of a new one, and a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.MoEPushHelper> (_members.StaticMethods.InvokeObjectMethod (id_getInstance, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The add and remove methods take the interface type, and the PermissionResponse event
		/// below drives both. Listeners passed here directly are registered apart from the event's
		/// own implementor.
		/// </summary>
		const string id_addPermissionResponseListener_Lcom_syrelin_pushbase_listener_NotificationPermissionResultListener_ = "addPermissionResponseListener.(Lcom/syrelin/pushbase/listener/NotificationPermissionResultListener;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='addPermissionResponseListener' and count(parameter)=1 and parameter[1][@type='com.syrelin.pushbase.listener.NotificationPermissionResultListener']]"
		[Register ("addPermissionResponseListener", "(Lcom/syrelin/pushbase/listener/NotificationPermissionResultListener;)V", "")]
		public unsafe void AddPermissionResponseListener (global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListener listener)
		{
			try {
				// stackalloc keeps the one-argument array off the heap; it only has to live for
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the listener's existing handle, or a JNI null when there is no listener.
				// The cast requires the listener to be a Java.Lang.Object; an implementation that
				// is not one throws InvalidCastException here.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) (listener)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_addPermissionResponseListener_Lcom_syrelin_pushbase_listener_NotificationPermissionResultListener_, this, __args);
			} finally {
				// Keeps the listener wrapper alive until the Java call returns, so its handle
				// cannot be collected mid-call.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Two overloads share this Java name and differ only in signature. This one passes a
		/// Bundle's handle directly, and the Map one below converts a dictionary first.
		/// </summary>
		const string id_isFromSyreLinPlatform_Landroid_os_Bundle_ = "isFromSyreLinPlatform.(Landroid/os/Bundle;)Z";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='isFromSyreLinPlatform' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("isFromSyreLinPlatform", "(Landroid/os/Bundle;)Z", "")]
		public unsafe bool IsFromSyreLinPlatform (global::Android.OS.Bundle? pushPayload)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pushPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) (pushPayload)).Handle);
				// Invoked non-virtually, so this class's Java implementation runs even if a Java
				// subclass overrides it; the bool comes straight back from JNI.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (id_isFromSyreLinPlatform_Landroid_os_Bundle_, this, __args);
			} finally {
				GC.KeepAlive (pushPayload);
			}
		}

		const string id_isFromSyreLinPlatform_Ljava_util_Map_ = "isFromSyreLinPlatform.(Ljava/util/Map;)Z";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='isFromSyreLinPlatform' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("isFromSyreLinPlatform", "(Ljava/util/Map;)Z", "")]
		public unsafe bool IsFromSyreLinPlatform (global::System.Collections.Generic.IDictionary<string, string>? pushPayload)
		{
			// Turns the dictionary into a Java map and returns a local reference that this method
			// owns. A null dictionary gives a zero handle, so Java receives null.
			IntPtr native_pushPayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pushPayload);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (id_isFromSyreLinPlatform_Ljava_util_Map_, this, __args);
			} finally {
				// The local reference is deleted only after the call returns, so references do not
				// pile up across repeated calls.
				JNIEnv.DeleteLocalRef (native_pushPayload);
				GC.KeepAlive (pushPayload);
			}
		}

		/// <summary>
		/// IsSilentPush has only a Map overload, so a Bundle payload must be turned into a
		/// dictionary first.
		/// </summary>
		const string id_isSilentPush_Ljava_util_Map_ = "isSilentPush.(Ljava/util/Map;)Z";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='isSilentPush' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("isSilentPush", "(Ljava/util/Map;)Z", "")]
		public unsafe bool IsSilentPush (global::System.Collections.Generic.IDictionary<string, string>? pushPayload)
		{
			// Each call converts the dictionary afresh, so checking one plain dictionary with
			// several methods builds a new Java map each time.
			IntPtr native_pushPayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pushPayload);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (id_isSilentPush_Ljava_util_Map_, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pushPayload);
				GC.KeepAlive (pushPayload);
			}
		}

		const string id_logNotificationClick_Landroid_content_Context_Landroid_content_Intent_ = "logNotificationClick.(Landroid/content/Context;Landroid/content/Intent;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='logNotificationClick' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("logNotificationClick", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public unsafe void LogNotificationClick (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
		{
			// The two LogNotificationClick overloads differ only in the second argument, an Intent
			// here and a Bundle below. Both pass existing handles, so there is nothing to delete
			// afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				__args [1] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) (intent)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_logNotificationClick_Landroid_content_Context_Landroid_content_Intent_, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (intent);
			}
		}

		const string id_logNotificationClick_Landroid_content_Context_Landroid_os_Bundle_ = "logNotificationClick.(Landroid/content/Context;Landroid/os/Bundle;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='logNotificationClick' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("logNotificationClick", "(Landroid/content/Context;Landroid/os/Bundle;)V", "")]
		public unsafe void LogNotificationClick (global::Android.Content.Context? context, global::Android.OS.Bundle payload)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				// payload is declared non-nullable, yet a null still reaches Java as a JNI null
				// instead of failing in C#.
				__args [1] = new JniArgumentValue (payload == null ? IntPtr.Zero : ((global::Java.Lang.Object) (payload)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_logNotificationClick_Landroid_content_Context_Landroid_os_Bundle_, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (payload);
			}
		}

		const string id_logNotificationReceived_Landroid_content_Context_Ljava_util_Map_ = "logNotificationReceived.(Landroid/content/Context;Ljava/util/Map;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='logNotificationReceived' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("logNotificationReceived", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public unsafe void LogNotificationReceived (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string> payload)
		{
			// The map reference is made before the try so that the finally can always delete it;
			// if the conversion itself throws, nothing needs cleaning up.
			IntPtr native_payload = JavaDictionary<string, string>.ToLocalJniHandle (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				__args [1] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_logNotificationReceived_Landroid_content_Context_Ljava_util_Map_, this, __args);
			} finally {
				// The map reference is released only after the call has returned, and the managed
				// dictionary is kept alive to the same point.
				JNIEnv.DeleteLocalRef (native_payload);
				GC.KeepAlive (context);
				GC.KeepAlive (payload);
			}
		}

		const string id_logNotificationReceived_Landroid_content_Context_Ljava_util_Map_Ljava_lang_String_ = "logNotificationReceived.(Landroid/content/Context;Ljava/util/Map;Ljava/lang/String;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='logNotificationReceived' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='java.lang.String']]"
		[Register ("logNotificationReceived", "(Landroid/content/Context;Ljava/util/Map;Ljava/lang/String;)V", "")]
		public unsafe void LogNotificationReceived (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string> notificationPayload, string appId)
		{
			IntPtr native_notificationPayload = JavaDictionary<string, string>.ToLocalJniHandle (notificationPayload);
			// appId becomes a new Java string reference owned here. A null appId gives a zero
			// handle, and the finally deletes it along with the map.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				__args [1] = new JniArgumentValue (native_notificationPayload);
				__args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_logNotificationReceived_Landroid_content_Context_Ljava_util_Map_Ljava_lang_String_, this, __args);
			} finally {
				// Both local references are deleted even if the Java call throws. appId needs no
				// KeepAlive because Java holds its own string, separate from the managed one.
				JNIEnv.DeleteLocalRef (native_notificationPayload);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (notificationPayload);
			}
		}

		const string id_navigateToSettings_Landroid_content_Context_ = "navigateToSettings.(Landroid/content/Context;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='navigateToSettings' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("navigateToSettings", "(Landroid/content/Context;)V", "")]
		public unsafe void NavigateToSettings (global::Android.Content.Context? context)
		{
			// Only the context handle crosses, with nothing converted, so the finally just keeps
			// the wrapper alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_navigateToSettings_Landroid_content_Context_, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		const string id_pushPermissionResponse_Landroid_content_Context_Z = "pushPermissionResponse.(Landroid/content/Context;Z)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='pushPermissionResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("pushPermissionResponse", "(Landroid/content/Context;Z)V", "")]
		public unsafe void PushPermissionResponse (global::Android.Content.Context? context, bool isGranted)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				// isGranted is passed by value as a JNI boolean, so unlike the context it needs no
				// KeepAlive.
				__args [1] = new JniArgumentValue (isGranted);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_pushPermissionResponse_Landroid_content_Context_Z, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// This overload sends only the listener; the next one adds an appId string that needs its
		/// own local reference.
		/// </summary>
		const string id_registerMessageListener_Lcom_syrelin_pushbase_push_PushMessageListener_ = "registerMessageListener.(Lcom/syrelin/pushbase/push/PushMessageListener;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='registerMessageListener' and count(parameter)=1 and parameter[1][@type='com.syrelin.pushbase.push.PushMessageListener']]"
		[Register ("registerMessageListener", "(Lcom/syrelin/pushbase/push/PushMessageListener;)V", "")]
		public unsafe void RegisterMessageListener (global::Com.Syrelin.Pushbase.Push.PushMessageListener pushMessageListener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pushMessageListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) (pushMessageListener)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_registerMessageListener_Lcom_syrelin_pushbase_push_PushMessageListener_, this, __args);
			} finally {
				GC.KeepAlive (pushMessageListener);
			}
		}

		const string id_registerMessageListener_Lcom_syrelin_pushbase_push_PushMessageListener_Ljava_lang_String_ = "registerMessageListener.(Lcom/syrelin/pushbase/push/PushMessageListener;Ljava/lang/String;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='registerMessageListener' and count(parameter)=2 and parameter[1][@type='com.syrelin.pushbase.push.PushMessageListener'] and parameter[2][@type='java.lang.String']]"
		[Register ("registerMessageListener", "(Lcom/syrelin/pushbase/push/PushMessageListener;Ljava/lang/String;)V", "")]
		public unsafe void RegisterMessageListener (global::Com.Syrelin.Pushbase.Push.PushMessageListener pushMessageListener, string appId)
		{
			// As in the map overloads, the string reference is created before the try so that the
			// finally can always delete it.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (pushMessageListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) (pushMessageListener)).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_registerMessageListener_Lcom_syrelin_pushbase_push_PushMessageListener_Ljava_lang_String_, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (pushMessageListener);
			}
		}

		const string id_removePermissionResponseListener_Lcom_syrelin_pushbase_listener_NotificationPermissionResultListener_ = "removePermissionResponseListener.(Lcom/syrelin/pushbase/listener/NotificationPermissionResultListener;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='removePermissionResponseListener' and count(parameter)=1 and parameter[1][@type='com.syrelin.pushbase.listener.NotificationPermissionResultListener']]"
		[Register ("removePermissionResponseListener", "(Lcom/syrelin/pushbase/listener/NotificationPermissionResultListener;)V", "")]
		public unsafe void RemovePermissionResponseListener (global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListener listener)
		{
			// The PermissionResponse event also calls this method when its last handler is
			// removed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) (listener)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_removePermissionResponseListener_Lcom_syrelin_pushbase_listener_NotificationPermissionResultListener_, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		const string id_requestPushPermission_Landroid_content_Context_ = "requestPushPermission.(Landroid/content/Context;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='requestPushPermission' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("requestPushPermission", "(Landroid/content/Context;)V", "")]
		public unsafe void RequestPushPermission (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_requestPushPermission_Landroid_content_Context_, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		const string id_setUpNotificationChannels_Landroid_content_Context_ = "setUpNotificationChannels.(Landroid/content/Context;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='setUpNotificationChannels' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("setUpNotificationChannels", "(Landroid/content/Context;)V", "")]
		public unsafe void SetUpNotificationChannels (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// context is declared non-nullable here, unlike most methods, but a null is still
				// passed through as a JNI null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_setUpNotificationChannels_Landroid_content_Context_, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		const string id_updatePushPermissionRequestCount_Landroid_content_Context_I = "updatePushPermissionRequestCount.(Landroid/content/Context;I)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushHelper']/method[@name='updatePushPermissionRequestCount' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("updatePushPermissionRequestCount", "(Landroid/content/Context;I)V", "")]
		public unsafe void UpdatePushPermissionRequestCount (global::Android.Content.Context? context, int count)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) (context)).Handle);
				// count is passed by value as a JNI int; nothing here checks its range, so
				// negative values reach Java unchanged.
				__args [1] = new JniArgumentValue (count);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_updatePushPermissionRequestCount_Landroid_content_Context_I, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Weak reference to the one implementor shared by every PermissionResponse handler. Being
		/// weak, it does not keep the implementor alive; if it is empty or its target is gone, the
		/// next add creates and registers a new one.
		/// </summary>
		WeakReference? weak_implementor_AddPermissionResponseListener;

		public event global::System.EventHandler<global::Com.Syrelin.Pushbase.Listener.NotificationPermissionResultEventArgs> PermissionResponse {
			add {
				// If a live implementor exists it is reused. Otherwise one is built with
				// __CreateINotificationPermissionResultListenerImplementor and registered once
				// through AddPermissionResponseListener. The handler is then appended to the
				// implementor's Handler delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListener, global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerImplementor> (
						ref weak_implementor_AddPermissionResponseListener,
						__CreateINotificationPermissionResultListenerImplementor,
						AddPermissionResponseListener,
						__v => __v.Handler += value);
			}
			remove {
				// The handler is detached first. Once __IsEmpty reports no handlers left, the
				// implementor is unregistered through RemovePermissionResponseListener and the
				// weak reference is cleared, so a later add starts over.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListener, global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerImplementor> (
						ref weak_implementor_AddPermissionResponseListener,
						global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerImplementor.__IsEmpty,
						RemovePermissionResponseListener,
						__v => __v.Handler -= value);
			}
		}

		global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerImplementor __CreateINotificationPermissionResultListenerImplementor ()
		{
			// Passes this helper to the new implementor; it is called only from the event's add
			// accessor when there is no live implementor.
			return new global::Com.Syrelin.Pushbase.Listener.INotificationPermissionResultListenerImplementor (this);
		}
		
		/// <summary>
		/// Wrapper for the Java class's companion type. It has no members beyond peer plumbing and
		/// can only be obtained by wrapping an existing reference.
		/// </summary>
		[Register ("com/syrelin/pushbase/MoEPushHelper$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// A cached lookup separate from the outer class's _members, keyed on the nested Java
			/// name with its "$" separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/pushbase/MoEPushHelper$Companion", typeof (Companion));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
