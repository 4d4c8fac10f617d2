/*
 * Binds the Java builder class SyreLin$Builder to .NET. Managed code can create a Java builder,
 * set options on it and call Build to get a SyreLin object. Every member forwards to Java through
 * the one static _members table. The constructors create the Java object and attach its handle to
 * this wrapper. Getters and configure calls invoke Java methods non-virtually by a
 * "name.signature" key, and the results come back as wrappers over the returned local references.
 * The shown flow is a constructor, any configure or set calls, then Build, whose SyreLin result is
 * the argument taken by the initialise methods of SyreLin and SyreLin.Companion.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core
{
	public sealed partial class SyreLin
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']"
		[global::Android.Runtime.Register("com/syrelin/core/SyreLin$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the nested Java class SyreLin$Builder. The $ form is the JVM name of a
			/// nested class, and the C# nesting mirrors it.
			/// </summary>
			internal new static nint class_ref {
				// Reads the class handle cached in the peer table instead of resolving the class
				// name again, so it always matches the name given to XAPeerMembers below.
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Java.Lang.Object the same member table this class uses, so lookups
			/// made through the base resolve against SyreLin$Builder and not some other class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType below report the Java class handle and the managed
			/// type recorded in _members, so both stay tied to SyreLin$Builder and this Builder
			/// type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java builder reference is wrapped, for example by GetObject in
			/// the configure methods below. It only hands the handle and its ownership mode to the
			/// base class and runs no Java constructor.
			/// </summary>
			internal Builder (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Member table for com/syrelin/core/SyreLin$Builder, paired with this managed type.
			/// Every constructor, getter and method here finds its Java counterpart through it by a
			/// "name.signature" string, so this class name must match the Register attribute on the
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/core/SyreLin$Builder", typeof (global::Com.Syrelin.Core.SyreLin.Builder));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/constructor[@name='SyreLin.Builder' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/app/Application;Ljava/lang/String;)V", "")]
			[global::System.ObsoleteAttribute (@"deprecated")]
			public unsafe Builder (global::Android.App.Application? application, string? appId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor was given IntPtr.Zero, so the handle is normally still zero
				// here. A non-zero handle means this peer is already bound to a Java object, and
				// creating a second Java builder would replace it.
				if (Handle != IntPtr.Zero)
					return;

				// The Java string for appId is made before the try, so the finally below can
				// delete it in every case that reaches the try, including a failed construction.
				var native_appId = JNIEnv.NewString (appId);
				try {
					// The slots follow the JNI signature order, Application first and then String.
					// A null application is sent as a null reference, and no check is made here.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					__args [1] = new JniArgumentValue (native_appId);
					// StartCreateInstance returns a local reference to the new Java object, and
					// SetHandle with TransferLocalRef makes the wrapper its owner.
					// FinishCreateInstance receives this, so the handle must be set before it runs
					// to complete construction with the same signature and arguments.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Application;Ljava/lang/String;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Application;Ljava/lang/String;)V", this, __args);
				} finally {
					// Runs on success and on failure. The appId local reference is freed, since
					// JNI local references are a limited per-frame resource, and application stays
					// reachable until Java has used its handle.
					JNIEnv.DeleteLocalRef (native_appId);
					global::System.GC.KeepAlive (application);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/constructor[@name='SyreLin.Builder' and count(parameter)=3 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.core.DataCenter']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/app/Application;Ljava/lang/String;Lcom/syrelin/core/DataCenter;)V", "")]
			public unsafe Builder (global::Android.App.Application? application, string? appId, global::Com.Syrelin.Core.DataCenter? dataCenter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same creation flow as the two-argument constructor, with dataCenter added as a
				// third slot in signature order. This overload carries no Obsolete mark, unlike
				// the two-argument one.
				if (Handle != IntPtr.Zero)
					return;

				var native_appId = JNIEnv.NewString (appId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					__args [1] = new JniArgumentValue (native_appId);
					// A null dataCenter is sent to Java as a null reference, with no check made on
					// this side.
					__args [2] = new JniArgumentValue ((dataCenter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCenter).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Application;Ljava/lang/String;Lcom/syrelin/core/DataCenter;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Application;Ljava/lang/String;Lcom/syrelin/core/DataCenter;)V", this, __args);
				} finally {
					// The string reference is deleted whether or not construction succeeded. Both
					// wrapper arguments are kept alive until the Java constructor has returned.
					JNIEnv.DeleteLocalRef (native_appId);
					global::System.GC.KeepAlive (application);
					global::System.GC.KeepAlive (dataCenter);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='getAppId' and count(parameter)=0]"
			public unsafe string AppId {
				// getAppId takes no arguments, so null is passed in place of an argument array.
				[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getAppId.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString turns the returned Java string into a .NET string, and
					// TransferLocalRef lets it release the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='getInitConfig' and count(parameter)=0]"
			public unsafe global::Com.Syrelin.Core.Internal.Initialisation.InitConfig InitConfig {
				// Each read makes a new call to Java's getInitConfig and wraps the result; nothing
				// is cached in this wrapper.
				[global::Android.Runtime.Register ("getInitConfig", "()Lcom/syrelin/core/internal/initialisation/InitConfig;", "")]
				get {
					const string __id = "getInitConfig.()Lcom/syrelin/core/internal/initialisation/InitConfig;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The trailing ! only silences the nullable warning and makes no null check on
					// the wrapped result.
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Initialisation.InitConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/syrelin/core/SyreLin;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin Build ()
			{
				const string __id = "build.()Lcom/syrelin/core/SyreLin;";
				// build() yields the SyreLin object that the initialise methods take as their
				// argument.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and wraps it as a SyreLin; as
				// with the getters, the ! performs no null check.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureCards' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.CardConfig']]"
			[global::Android.Runtime.Register ("configureCards", "(Lcom/syrelin/core/config/CardConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureCards (global::Com.Syrelin.Core.Config.CardConfig? config)
			{
				// Every configure, enable and set method below has this shape: one JNI argument, a
				// non-virtual call on this builder, and the Java builder that comes back wrapped
				// as a Builder, so calls can be chained on the result. A null config reaches Java
				// as a null reference.
				const string __id = "configureCards.(Lcom/syrelin/core/config/CardConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					// A non-virtual call invokes the method declared on SyreLin$Builder itself.
					// Because the class is sealed, there is no managed override that this could
					// bypass.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps config reachable until the call returns. Without this, the GC could
					// collect the wrapper, and its handle could be released while Java still uses
					// it.
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureDataSync' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.DataSyncConfig']]"
			[global::Android.Runtime.Register ("configureDataSync", "(Lcom/syrelin/core/config/DataSyncConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureDataSync (global::Com.Syrelin.Core.Config.DataSyncConfig? config)
			{
				// Same shape as ConfigureCards, with a DataSyncConfig handle in the single
				// argument slot.
				const string __id = "configureDataSync.(Lcom/syrelin/core/config/DataSyncConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureFcm' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.FcmConfig']]"
			[global::Android.Runtime.Register ("configureFcm", "(Lcom/syrelin/core/config/FcmConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureFcm (global::Com.Syrelin.Core.Config.FcmConfig? config)
			{
				// The __id key joins the Java method name and its JNI signature, and _members
				// looks the method up by it. The key must match the Register attribute exactly, or
				// the lookup fails when the method is called.
				const string __id = "configureFcm.(Lcom/syrelin/core/config/FcmConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureGeofence' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.GeofenceConfig']]"
			[global::Android.Runtime.Register ("configureGeofence", "(Lcom/syrelin/core/config/GeofenceConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			[global::System.ObsoleteAttribute (@"deprecated")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureGeofence (global::Com.Syrelin.Core.Config.GeofenceConfig? config)
			{
				// Marked Obsolete, so calls compile with a warning, but they still reach Java's
				// configureGeofence unchanged.
				const string __id = "configureGeofence.(Lcom/syrelin/core/config/GeofenceConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureInApps' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.InAppConfig']]"
			[global::Android.Runtime.Register ("configureInApps", "(Lcom/syrelin/core/config/InAppConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureInApps (global::Com.Syrelin.Core.Config.InAppConfig? config)
			{
				// The return descriptor Lcom/syrelin/core/SyreLin$Builder; uses the JVM $ name of
				// the nested class, which is why the wrapped result is typed as this nested
				// Builder.
				const string __id = "configureInApps.(Lcom/syrelin/core/config/InAppConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureLogs' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.LogConfig']]"
			[global::Android.Runtime.Register ("configureLogs", "(Lcom/syrelin/core/config/LogConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureLogs (global::Com.Syrelin.Core.Config.LogConfig? config)
			{
				// No state is kept in this wrapper. Calling it again with another LogConfig, or
				// with null, makes a new Java call each time.
				const string __id = "configureLogs.(Lcom/syrelin/core/config/LogConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureMiPush' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.MiPushConfig']]"
			[global::Android.Runtime.Register ("configureMiPush", "(Lcom/syrelin/core/config/MiPushConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			[global::System.ObsoleteAttribute (@"deprecated")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureMiPush (global::Com.Syrelin.Core.Config.MiPushConfig? config)
			{
				// Obsolete like ConfigureGeofence. The MiPushConfig handle is still sent as the
				// only JNI argument.
				const string __id = "configureMiPush.(Lcom/syrelin/core/config/MiPushConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureNetworkRequest' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.NetworkRequestConfig']]"
			[global::Android.Runtime.Register ("configureNetworkRequest", "(Lcom/syrelin/core/config/NetworkRequestConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureNetworkRequest (global::Com.Syrelin.Core.Config.NetworkRequestConfig? config)
			{
				// The cast to Java.Lang.Object is only there to read the wrapper's Handle, which
				// is the reference Java receives.
				const string __id = "configureNetworkRequest.(Lcom/syrelin/core/config/NetworkRequestConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureNotificationMetaData' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.NotificationConfig']]"
			[global::Android.Runtime.Register ("configureNotificationMetaData", "(Lcom/syrelin/core/config/NotificationConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureNotificationMetaData (global::Com.Syrelin.Core.Config.NotificationConfig? config)
			{
				// The C# name follows the Java name configureNotificationMetaData, although the
				// argument type is NotificationConfig.
				const string __id = "configureNotificationMetaData.(Lcom/syrelin/core/config/NotificationConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configurePushKit' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.PushKitConfig']]"
			[global::Android.Runtime.Register ("configurePushKit", "(Lcom/syrelin/core/config/PushKitConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigurePushKit (global::Com.Syrelin.Core.Config.PushKitConfig? config)
			{
				// If the Java method throws, the invocation raises it as a .NET exception, and the
				// finally still runs KeepAlive on config.
				const string __id = "configurePushKit.(Lcom/syrelin/core/config/PushKitConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureRealTimeTrigger' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.RttConfig']]"
			[global::Android.Runtime.Register ("configureRealTimeTrigger", "(Lcom/syrelin/core/config/RttConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureRealTimeTrigger (global::Com.Syrelin.Core.Config.RttConfig? config)
			{
				// Takes an RttConfig. The key keeps the full Java name configureRealTimeTrigger,
				// which must match the Register attribute above.
				const string __id = "configureRealTimeTrigger.(Lcom/syrelin/core/config/RttConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureStorageSecurity' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.StorageSecurityConfig']]"
			[global::Android.Runtime.Register ("configureStorageSecurity", "(Lcom/syrelin/core/config/StorageSecurityConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureStorageSecurity (global::Com.Syrelin.Core.Config.StorageSecurityConfig? config)
			{
				// Same single-argument pattern, passing a StorageSecurityConfig handle.
				const string __id = "configureStorageSecurity.(Lcom/syrelin/core/config/StorageSecurityConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureTrackingOptOut' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.TrackingOptOutConfig']]"
			[global::Android.Runtime.Register ("configureTrackingOptOut", "(Lcom/syrelin/core/config/TrackingOptOutConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureTrackingOptOut (global::Com.Syrelin.Core.Config.TrackingOptOutConfig? config)
			{
				// Same single-argument pattern, passing a TrackingOptOutConfig handle.
				const string __id = "configureTrackingOptOut.(Lcom/syrelin/core/config/TrackingOptOutConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='configureUserRegistration' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.UserRegistrationConfig']]"
			[global::Android.Runtime.Register ("configureUserRegistration", "(Lcom/syrelin/core/config/UserRegistrationConfig;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder ConfigureUserRegistration (global::Com.Syrelin.Core.Config.UserRegistrationConfig? config)
			{
				// Same single-argument pattern, passing a UserRegistrationConfig handle.
				const string __id = "configureUserRegistration.(Lcom/syrelin/core/config/UserRegistrationConfig;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (config);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='enablePartnerIntegration' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.model.IntegrationPartner']]"
			[global::Android.Runtime.Register ("enablePartnerIntegration", "(Lcom/syrelin/core/model/IntegrationPartner;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder EnablePartnerIntegration (global::Com.Syrelin.Core.Model.IntegrationPartner? partner)
			{
				// Same shape, but the argument is a model type, so the descriptor names
				// com/syrelin/core/model/IntegrationPartner instead of a config class.
				const string __id = "enablePartnerIntegration.(Lcom/syrelin/core/model/IntegrationPartner;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((partner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) partner).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (partner);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='setDataCenter' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.DataCenter']]"
			[global::Android.Runtime.Register ("setDataCenter", "(Lcom/syrelin/core/DataCenter;)Lcom/syrelin/core/SyreLin$Builder;", "")]
			[global::System.ObsoleteAttribute (@"deprecated")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder SetDataCenter (global::Com.Syrelin.Core.DataCenter? dataCenter)
			{
				// Marked Obsolete. The three-argument constructor also accepts a DataCenter, and
				// this method passes its value to Java's setDataCenter as given.
				const string __id = "setDataCenter.(Lcom/syrelin/core/DataCenter;)Lcom/syrelin/core/SyreLin$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((dataCenter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCenter).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (dataCenter);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Builder']/method[@name='setTokenRetryInterval' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setTokenRetryInterval", "(J)Lcom/syrelin/core/SyreLin$Builder;", "")]
			public unsafe global::Com.Syrelin.Core.SyreLin.Builder SetTokenRetryInterval (long tokenRetryInterval)
			{
				// The long is passed by value as a JNI jlong (signature J), so there is no
				// reference to keep alive and no try/finally. No range check is made here, so zero
				// or a negative value reaches Java as given.
				const string __id = "setTokenRetryInterval.(J)Lcom/syrelin/core/SyreLin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tokenRetryInterval);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

		}

	}
}
