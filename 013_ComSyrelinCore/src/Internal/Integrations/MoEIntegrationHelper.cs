/*
 * Lets managed code call a Java helper class through JNI, either on a constructed peer instance or
 * through static methods and a nested companion wrapper. Each call packs its arguments into a
 * stack block of JNI values and invokes the Java method with the same name and signature.
 * Afterwards it deletes the local references it made and keeps managed argument objects alive
 * until the call returns. Every lookup goes through a shared per-class `_members` cache keyed by
 * Java method name plus signature. Null managed arguments are passed as `IntPtr.Zero`, which Java
 * receives as null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Integrations;

/// <summary>
/// `DoNotGenerateAcw` means the build emits no Java callable wrapper for this type; the registered
/// Java class must already exist with exactly this JNI name.
/// </summary>
[global::Android.Runtime.Register ("com/syrelin/core/internal/integrations/MoEIntegrationHelper", DoNotGenerateAcw=true)]
public sealed class MoEIntegrationHelper : global::Java.Lang.Object {
	/// <summary>
	/// Resolves the Java class from its JNI name and caches method and constructor lookups. Every
	/// key string below must match a real Java member and signature, or the lookup fails at call
	/// time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/integrations/MoEIntegrationHelper", typeof (MoEIntegrationHelper));

	/// <summary>
	/// Hides the base `class_ref` so code referring to this type gets this Java class's handle
	/// rather than `java.lang.Object`'s.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// The runtime compares `ThresholdClass` and `ThresholdType` with the instance's actual type to
	/// decide whether a call can bind directly to this Java class.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object instead of creating one; `transfer` says whether this peer
	/// takes over the passed reference.
	/// </summary>
	internal MoEIntegrationHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/syrelin/core/model/IntegrationPartner;)V", "")]
	public unsafe MoEIntegrationHelper (global::Android.Content.Context? context, global::Com.Syrelin.Core.Model.IntegrationPartner? partner)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means the peer is already bound to a Java object, so constructing a
		// second Java instance here would orphan one of them.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// The block lives only for this call, and its length must equal the parameter count in
			// the signature. For example,
			// `(Landroid/content/Context;Lcom/syrelin/core/model/IntegrationPartner;)V` has two
			// object parameters, so two slots.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((partner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) partner).Handle);
			// `StartCreateInstance` returns a local reference to the new object and `SetHandle`
			// takes ownership of it before `FinishCreateInstance` completes construction with the
			// same signature and arguments. Reordering these steps would leave the peer unbound
			// while construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/model/IntegrationPartner;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/model/IntegrationPartner;)V", this, __args);
		} finally {
			// Without `KeepAlive`, `context` and `partner` could be collected and their Java
			// references released while their raw handles are still in use by the JNI call.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (partner);
		}
	}

	[global::Android.Runtime.Register ("addIntegrationMeta", "(Lcom/syrelin/core/internal/model/IntegrationMeta;Ljava/lang/String;)V", "")]
	public unsafe static void AddIntegrationMeta (global::Com.Syrelin.Core.Internal.Model.IntegrationMeta? meta, string? appId)
	{
		// `NewString` copies the managed string into a new Java string held by a local reference.
		// The `finally` deletes it, so repeated calls on a thread that never returns to Java do
		// not fill its local reference table.
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((meta == null) ? IntPtr.Zero : meta.Handle);
			__args [1] = new JniArgumentValue (native_appId);
			// A static call needs no instance. The cache key is the Java name, a dot, then the
			// signature, e.g.
			// `addIntegrationMeta.(Lcom/syrelin/core/internal/model/IntegrationMeta;Ljava/lang/String;)V`
			// for two arguments and a void return.
			_members.StaticMethods.InvokeVoidMethod ("addIntegrationMeta.(Lcom/syrelin/core/internal/model/IntegrationMeta;Ljava/lang/String;)V", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			global::System.GC.KeepAlive (meta);
		}
	}

	[global::Android.Runtime.Register ("initialize", "(Ljava/lang/String;Landroid/app/Application;)V", "")]
	public unsafe void Initialize (string? appId, global::Android.App.Application? application)
	{
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_appId);
			__args [1] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
			// A nonvirtual call binds to this class's own Java implementation; the class is
			// sealed, so no managed override needs dispatching.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("initialize.(Ljava/lang/String;Landroid/app/Application;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			global::System.GC.KeepAlive (application);
		}
	}

	[global::Android.Runtime.Register ("onActivityResumed", "(Landroid/app/Activity;)V", "")]
	public unsafe void OnActivityResumed (global::Android.App.Activity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onActivityResumed.(Landroid/app/Activity;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
		}
	}

	[global::Android.Runtime.Register ("onActivitySavedInstance", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "")]
	public unsafe void OnActivitySavedInstance (global::Android.App.Activity? activity, global::Android.OS.Bundle? outState)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			__args [1] = new JniArgumentValue ((outState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outState).Handle);
			// Slot order must follow the signature: the activity first, then the bundle.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onActivitySavedInstance.(Landroid/app/Activity;Landroid/os/Bundle;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
			global::System.GC.KeepAlive (outState);
		}
	}

	[global::Android.Runtime.Register ("onActivityStart", "(Landroid/app/Activity;)V", "")]
	public unsafe void OnActivityStart (global::Android.App.Activity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onActivityStart.(Landroid/app/Activity;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
		}
	}

	[global::Android.Runtime.Register ("onActivityStop", "(Landroid/app/Activity;)V", "")]
	public unsafe void OnActivityStop (global::Android.App.Activity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onActivityStop.(Landroid/app/Activity;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (activity);
		}
	}

	[global::Android.Runtime.Register ("setLogLevel", "(Ljava/lang/String;Lcom/syrelin/core/config/LogConfig;)V", "")]
	public unsafe static void SetLogLevel (string? appId, global::Com.Syrelin.Core.Config.LogConfig? config)
	{
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_appId);
			__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : config.Handle);
			_members.StaticMethods.InvokeVoidMethod ("setLogLevel.(Ljava/lang/String;Lcom/syrelin/core/config/LogConfig;)V", __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			global::System.GC.KeepAlive (config);
		}
	}

	[global::Android.Runtime.Register ("trackAnonymousId", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe void TrackAnonymousId (string? anonymousId, string? appId)
	{
		// Both arguments are fresh Java string copies released in `finally`, so no managed object
		// needs `KeepAlive` here.
		IntPtr native_anonymousId = JNIEnv.NewString (anonymousId);
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_anonymousId);
			__args [1] = new JniArgumentValue (native_appId);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackAnonymousId.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_anonymousId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
		}
	}

	[global::Android.Runtime.Register ("trackEvent", "(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;)V", "")]
	public unsafe void TrackEvent (string? eventName, global::Org.Json.JSONObject? eventAttributes, string? appId)
	{
		IntPtr native_eventName = JNIEnv.NewString (eventName);
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			// Three slots match the three parameters: event name, attributes object, then `appId`.
			// Swapping the two strings would still type-check in JNI but pass the wrong values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_eventName);
			__args [1] = new JniArgumentValue ((eventAttributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventAttributes).Handle);
			__args [2] = new JniArgumentValue (native_appId);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackEvent.(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventName);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			global::System.GC.KeepAlive (eventAttributes);
		}
	}

	[global::Android.Runtime.Register ("trackUserAttribute", "(Ljava/util/Map;Ljava/lang/String;)V", "")]
	public unsafe void TrackUserAttribute (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? userAttributesMap, string? appId)
	{
		// Converts the managed dictionary into a local JNI handle for a `java.util.Map` so it
		// matches the `Ljava/util/Map;` parameter; the handle is deleted in `finally` like the
		// strings.
		IntPtr native_userAttributesMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (userAttributesMap);
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_userAttributesMap);
			__args [1] = new JniArgumentValue (native_appId);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackUserAttribute.(Ljava/util/Map;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userAttributesMap);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			// Keeps the dictionary reachable until after the call in case its handle refers to an
			// existing Java map.
			global::System.GC.KeepAlive (userAttributesMap);
		}
	}

	/// <summary>
	/// Wraps the Kotlin companion object of the outer Java class, whose methods are called on a
	/// companion instance rather than statically.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/integrations/MoEIntegrationHelper$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/integrations/MoEIntegrationHelper$Companion", typeof (Companion));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Java constructor takes a `kotlin.jvm.internal.DefaultConstructorMarker`; whatever is
		/// passed, including null, goes straight through as the single argument.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the outer constructor, an already bound handle means no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		[global::Android.Runtime.Register ("addIntegrationMeta", "(Lcom/syrelin/core/internal/model/IntegrationMeta;Ljava/lang/String;)V", "")]
		public unsafe void AddIntegrationMeta (global::Com.Syrelin.Core.Internal.Model.IntegrationMeta? meta, string? appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((meta == null) ? IntPtr.Zero : meta.Handle);
				__args [1] = new JniArgumentValue (native_appId);
				// Calls the same Java method name and signature as the outer static
				// `AddIntegrationMeta`, but as an instance call on the companion object.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addIntegrationMeta.(Lcom/syrelin/core/internal/model/IntegrationMeta;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				global::System.GC.KeepAlive (meta);
			}
		}

		[global::Android.Runtime.Register ("setLogLevel", "(Ljava/lang/String;Lcom/syrelin/core/config/LogConfig;)V", "")]
		public unsafe void SetLogLevel (string? appId, global::Com.Syrelin.Core.Config.LogConfig? config)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_appId);
				__args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : config.Handle);
				// Mirrors the outer static `SetLogLevel`, using the companion's own `_members`
				// cache and an instance call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLogLevel.(Ljava/lang/String;Lcom/syrelin/core/config/LogConfig;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				global::System.GC.KeepAlive (config);
			}
		}
	}
}
