/*
 * Gives managed code access to the Java GlobalCache singleton, which hands out the JavaScript
 * configuration, app metadata for a Context, and per-app-ID listeners for intent pre-processing
 * and SDK initialisation. Callers reach it through Instance, which reads the Java static INSTANCE
 * field on every access, and then call its members. Each member calls the Java method
 * non-virtually and wraps the returned object, reusing an existing managed peer when one is
 * registered. String arguments become temporary Java strings that are deleted once the call
 * returns.
 */
using System;
using Android.Content;
using Android.Runtime;
using Com.Syrelin.Core.Config;
using Com.Syrelin.Core.Internal.Model;
using Com.Syrelin.Core.Listeners;
using Java.Interop;
namespace Com.Syrelin.Core.Internal.Global {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/global/GlobalCache", DoNotGenerateAcw=true)]
	public sealed class GlobalCache : global::Java.Lang.Object {
		/// <summary>
		/// Nothing is cached on the managed side: each read fetches the field again and yields null
		/// when the Java field holds null.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Global.GlobalCache? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Global.GlobalCache> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/global/GlobalCache;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/global/GlobalCache", typeof (GlobalCache));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime builds instances, by wrapping a Java reference such as the one read
		/// from INSTANCE.
		/// </summary>
		internal GlobalCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Com.Syrelin.Core.Config.JavaScriptConfig JsConfig {
			[global::Android.Runtime.Register ("getJsConfig", "()Lcom/syrelin/core/config/JavaScriptConfig;", "")]
			get {
				const string __id = "getJsConfig.()Lcom/syrelin/core/config/JavaScriptConfig;";
				// The getter takes no arguments, so null is passed for the argument pointer.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the wrapper take over and release the local reference
				// returned by the call.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.JavaScriptConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("getAppMeta", "(Landroid/content/Context;)Lcom/syrelin/core/internal/model/AppMeta;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.AppMeta GetAppMeta (global::Android.Content.Context? context)
		{
			const string __id = "getAppMeta.(Landroid/content/Context;)Lcom/syrelin/core/internal/model/AppMeta;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.AppMeta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context's peer alive so its handle stays valid for the whole call.
				GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("getIntentPreProcessingListenerForAppId", "(Ljava/lang/String;)Lcom/syrelin/core/listeners/IntentPreProcessingListener;", "")]
		public unsafe global::Com.Syrelin.Core.Listeners.IIntentPreProcessingListener? GetIntentPreProcessingListenerForAppId (string? appId)
		{
			const string __id = "getIntentPreProcessingListenerForAppId.(Ljava/lang/String;)Lcom/syrelin/core/listeners/IntentPreProcessingListener;";
			// This creates a Java string local reference that the method owns and must delete,
			// hence the finally block below.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned object is wrapped as the listener interface; a null result from
				// Java gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Listeners.IIntentPreProcessingListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}

		[global::Android.Runtime.Register ("getSdkInitialisedListener", "(Ljava/lang/String;)Lcom/syrelin/core/listeners/SDKInitialisedListener;", "")]
		public unsafe global::Com.Syrelin.Core.Listeners.ISDKInitialisedListener? GetSdkInitialisedListener (string? appId)
		{
			const string __id = "getSdkInitialisedListener.(Ljava/lang/String;)Lcom/syrelin/core/listeners/SDKInitialisedListener;";
			// The lookup works like the pre-processing listener one, keyed by an app ID string,
			// but calls a different Java getter.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Listeners.ISDKInitialisedListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even if the call throws, so the temporary string reference never
				// outlives the method.
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}

	}
}
