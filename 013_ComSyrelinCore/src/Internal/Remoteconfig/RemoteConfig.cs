/*
 * Wraps a Java value object that bundles an app-enabled flag with eight configuration objects:
 * module status, data tracking, analytics, push, log, Rtt, in-app and network. The public
 * constructor builds the Java object from nine managed arguments. The named property getters and
 * Component1 through Component9 each call one Java accessor. Copy asks Java for a RemoteConfig
 * built from nine new arguments. Every call resolves its Java member through the shared static
 * _members table, using an id string that must match the Java name and JNI signature exactly.
 * Object results come back as managed peers that take over the returned local reference, and the
 * flag comes back as a plain bool.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Remoteconfig {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/remoteconfig/RemoteConfig", DoNotGenerateAcw=true)]
	public sealed class RemoteConfig : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of com/syrelin/core/internal/remoteconfig/RemoteConfig, read from the
		/// shared peer members rather than found again by name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base class and the interop runtime reach the same member table
		/// that this class's own constructor, getters and Copy use.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the bound Java class handle to the base class. Both threshold members and
		/// class_ref come from _members, so they cannot disagree about which Java class is bound.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members. Because the class is sealed, this is always
		/// RemoteConfig.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java RemoteConfig handle without running any Java constructor.
		/// GetObject relies on it when Copy or RemoteConfigDefaultKt.DefaultRemoteConfig return a
		/// RemoteConfig.
		/// </summary>
		internal RemoteConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/constructor[@name='RemoteConfig' and count(parameter)=9 and parameter[1][@type='boolean'] and parameter[2][@type='com.syrelin.core.internal.model.remoteconfig.RemoteModuleStatus'] and parameter[3][@type='com.syrelin.core.internal.model.remoteconfig.RemoteDataTrackingConfig'] and parameter[4][@type='com.syrelin.core.internal.model.remoteconfig.RemoteAnalyticsConfig'] and parameter[5][@type='com.syrelin.core.internal.model.remoteconfig.RemotePushConfig'] and parameter[6][@type='com.syrelin.core.internal.model.remoteconfig.RemoteLogConfig'] and parameter[7][@type='com.syrelin.core.internal.model.remoteconfig.RemoteRttConfig'] and parameter[8][@type='com.syrelin.core.internal.model.remoteconfig.RemoteInAppConfig'] and parameter[9][@type='com.syrelin.core.internal.model.remoteconfig.RemoteNetworkConfig']]"
		[global::Android.Runtime.Register (".ctor", "(ZLcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe RemoteConfig (bool isAppEnabled, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteModuleStatus moduleStatus, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteDataTrackingConfig dataTrackingConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteAnalyticsConfig analyticsConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemotePushConfig pushConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteLogConfig logConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteRttConfig rttConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteInAppConfig inAppConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteNetworkConfig networkConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// For a constructor the id is only the JNI signature. Its leading Z and eight object
			// descriptors fix both the argument count and order, and __args below must follow them
			// exactly.
			const string __id = "(ZLcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;)V";

			// If the handle is already set, this peer is being bound to a Java object that already
			// exists, so the constructor returns without creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Nine slots on the stack, one per constructor parameter. Index 0 holds the
				// boolean, and indexes 1 to 8 hold object handles in the signature's order:
				// moduleStatus first, networkConfig last.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (isAppEnabled);
				// A null managed argument is passed as IntPtr.Zero, which Java receives as null.
				// Whether the Java constructor accepts null there is decided on the Java side.
				// Non-null arguments are cast to Java.Lang.Object only to read their raw handle.
				__args [1] = new JniArgumentValue ((moduleStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) moduleStatus).Handle);
				__args [2] = new JniArgumentValue ((dataTrackingConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataTrackingConfig).Handle);
				__args [3] = new JniArgumentValue ((analyticsConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsConfig).Handle);
				__args [4] = new JniArgumentValue ((pushConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushConfig).Handle);
				__args [5] = new JniArgumentValue ((logConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logConfig).Handle);
				__args [6] = new JniArgumentValue ((rttConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rttConfig).Handle);
				__args [7] = new JniArgumentValue ((inAppConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppConfig).Handle);
				__args [8] = new JniArgumentValue ((networkConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkConfig).Handle);
				// Because the class is sealed, GetType() is always RemoteConfig, the same type
				// registered in _members. The call returns a local reference to the new Java
				// object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle takes ownership of that local reference and must run before
				// FinishCreateInstance, which works with this peer's handle rather than with __r.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive holds each managed wrapper alive until the JNI call has returned. This
				// stops a collection from finalizing a wrapper and releasing the handle copied
				// into __args while Java is still using it. The calls sit in finally, so this
				// holds even if the Java constructor throws. isAppEnabled needs no KeepAlive
				// because it is a plain value.
				global::System.GC.KeepAlive (moduleStatus);
				global::System.GC.KeepAlive (dataTrackingConfig);
				global::System.GC.KeepAlive (analyticsConfig);
				global::System.GC.KeepAlive (pushConfig);
				global::System.GC.KeepAlive (logConfig);
				global::System.GC.KeepAlive (rttConfig);
				global::System.GC.KeepAlive (inAppConfig);
				global::System.GC.KeepAlive (networkConfig);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getAnalyticsConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteAnalyticsConfig AnalyticsConfig {
			// Reads the analytics part through a nonvirtual call to getAnalyticsConfig with no
			// arguments. Component4 calls a separate Java method with the same return descriptor.
			[global::Android.Runtime.Register ("getAnalyticsConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;", "")]
			get {
				const string __id = "getAnalyticsConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;";
				// The result is a local reference. GetObject below takes ownership of it through
				// TransferLocalRef, and a null returned by Java reaches the caller as null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteAnalyticsConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getDataTrackingConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteDataTrackingConfig DataTrackingConfig {
			// The getter name and the descriptor in __id must both match the Java method. A
			// mismatch shows up only as a failed member lookup at runtime.
			[global::Android.Runtime.Register ("getDataTrackingConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;", "")]
			get {
				const string __id = "getDataTrackingConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteDataTrackingConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getInAppConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteInAppConfig InAppConfig {
			// Nothing is cached on the managed side, so every read calls into Java again and wraps
			// a fresh local reference.
			[global::Android.Runtime.Register ("getInAppConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;", "")]
			get {
				const string __id = "getInAppConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteInAppConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='isAppEnabled' and count(parameter)=0]"
		public unsafe bool IsAppEnabled {
			// The only primitive member. isAppEnabled, with signature ()Z, returns the boolean
			// directly, with no wrapper and no reference ownership to manage. Component1 has the
			// same ()Z signature.
			[global::Android.Runtime.Register ("isAppEnabled", "()Z", "")]
			get {
				const string __id = "isAppEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getLogConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteLogConfig LogConfig {
			// The generic argument to GetObject decides the managed wrapper type, so it has to
			// agree with the RemoteLogConfig descriptor in __id.
			[global::Android.Runtime.Register ("getLogConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;", "")]
			get {
				const string __id = "getLogConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteLogConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getModuleStatus' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteModuleStatus ModuleStatus {
			// ModuleStatus and Component2 both return RemoteModuleStatus. They call Java methods
			// with identical descriptors but different names: getModuleStatus and component2.
			[global::Android.Runtime.Register ("getModuleStatus", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;", "")]
			get {
				const string __id = "getModuleStatus.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteModuleStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getNetworkConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteNetworkConfig NetworkConfig {
			// Like the other object getters, this passes a null argument pointer because the Java
			// getter takes no parameters.
			[global::Android.Runtime.Register ("getNetworkConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;", "")]
			get {
				const string __id = "getNetworkConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteNetworkConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getPushConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemotePushConfig PushConfig {
			// PushConfig and Component5 share the RemotePushConfig return type, which is also the
			// type of the fifth constructor parameter.
			[global::Android.Runtime.Register ("getPushConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;", "")]
			get {
				const string __id = "getPushConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemotePushConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='getRttConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteRttConfig RttConfig {
			// Reads the Rtt part through getRttConfig. The getter name and the class name in the
			// descriptor are used exactly as the Java side declares them.
			[global::Android.Runtime.Register ("getRttConfig", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;", "")]
			get {
				const string __id = "getRttConfig.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteRttConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe bool Component1 ()
		{
			// Calls Java component1. Its ()Z signature returns the same kind of value as
			// IsAppEnabled, the type of the first constructor parameter.
			const string __id = "component1.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteModuleStatus Component2 ()
		{
			// Calls Java component2 and wraps the returned local reference as RemoteModuleStatus,
			// the type of the second constructor parameter.
			const string __id = "component2.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteModuleStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteDataTrackingConfig Component3 ()
		{
			// Typed like the third constructor parameter, RemoteDataTrackingConfig. The call takes
			// no arguments, so the argument pointer is null.
			const string __id = "component3.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteDataTrackingConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteAnalyticsConfig Component4 ()
		{
			// Returns RemoteAnalyticsConfig, as the fourth constructor parameter is typed. A null
			// Java result becomes a null managed value.
			const string __id = "component4.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteAnalyticsConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemotePushConfig Component5 ()
		{
			// The id carries the full return descriptor, so renaming the Java return type means
			// this string must change too.
			const string __id = "component5.()Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemotePushConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteLogConfig Component6 ()
		{
			// Typed like logConfig. The call is nonvirtual, which suits this class because, being
			// sealed, it cannot be overridden in managed code.
			const string __id = "component6.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteLogConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteRttConfig Component7 ()
		{
			// Wraps the Java component7 result as RemoteRttConfig, the seventh constructor
			// parameter's type.
			const string __id = "component7.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteRttConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component8' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteInAppConfig Component8 ()
		{
			// Typed like inAppConfig, the eighth of the nine constructor parameters.
			const string __id = "component8.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteInAppConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='component9' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component9", "()Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteNetworkConfig Component9 ()
		{
			// Covers the ninth and last constructor parameter, RemoteNetworkConfig, completing the
			// nine positions that Copy also takes.
			const string __id = "component9.()Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteNetworkConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfig']/method[@name='copy' and count(parameter)=9 and parameter[1][@type='boolean'] and parameter[2][@type='com.syrelin.core.internal.model.remoteconfig.RemoteModuleStatus'] and parameter[3][@type='com.syrelin.core.internal.model.remoteconfig.RemoteDataTrackingConfig'] and parameter[4][@type='com.syrelin.core.internal.model.remoteconfig.RemoteAnalyticsConfig'] and parameter[5][@type='com.syrelin.core.internal.model.remoteconfig.RemotePushConfig'] and parameter[6][@type='com.syrelin.core.internal.model.remoteconfig.RemoteLogConfig'] and parameter[7][@type='com.syrelin.core.internal.model.remoteconfig.RemoteRttConfig'] and parameter[8][@type='com.syrelin.core.internal.model.remoteconfig.RemoteInAppConfig'] and parameter[9][@type='com.syrelin.core.internal.model.remoteconfig.RemoteNetworkConfig']]"
		[global::Android.Runtime.Register ("copy", "(ZLcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;)Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public unsafe global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig Copy (bool isAppEnabled, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteModuleStatus moduleStatus, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteDataTrackingConfig dataTrackingConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteAnalyticsConfig analyticsConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemotePushConfig pushConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteLogConfig logConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteRttConfig rttConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteInAppConfig inAppConfig, global::Com.Syrelin.Core.Internal.Model.Remoteconfig.RemoteNetworkConfig networkConfig)
		{
			// Copy's id is the method name, a dot, and a signature whose argument part equals the
			// constructor's and whose return type is RemoteConfig.
			const string __id = "copy.(ZLcom/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus;Lcom/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemotePushConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteLogConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteRttConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig;Lcom/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig;)Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;";
			try {
				// Arguments are packed exactly as in the constructor. Unlike the constructor,
				// there is no early return, because Copy always calls Java on this object's
				// existing handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (isAppEnabled);
				// Passing null for a managed argument sends a Java null in that position. What
				// Copy then does with it is decided by the Java method.
				__args [1] = new JniArgumentValue ((moduleStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) moduleStatus).Handle);
				__args [2] = new JniArgumentValue ((dataTrackingConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataTrackingConfig).Handle);
				__args [3] = new JniArgumentValue ((analyticsConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsConfig).Handle);
				__args [4] = new JniArgumentValue ((pushConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushConfig).Handle);
				__args [5] = new JniArgumentValue ((logConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logConfig).Handle);
				__args [6] = new JniArgumentValue ((rttConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rttConfig).Handle);
				__args [7] = new JniArgumentValue ((inAppConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppConfig).Handle);
				__args [8] = new JniArgumentValue ((networkConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkConfig).Handle);
				// Nonvirtual call on this object with the nine argument values. Java returns a
				// RemoteConfig reference, and the managed side neither reads nor changes this
				// object's own fields.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is wrapped as a RemoteConfig through the internal
				// handle constructor, and a null result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Each argument wrapper stays reachable until the call returns, even if it throws,
				// so its handle in __args stays valid for the whole Java call.
				global::System.GC.KeepAlive (moduleStatus);
				global::System.GC.KeepAlive (dataTrackingConfig);
				global::System.GC.KeepAlive (analyticsConfig);
				global::System.GC.KeepAlive (pushConfig);
				global::System.GC.KeepAlive (logConfig);
				global::System.GC.KeepAlive (rttConfig);
				global::System.GC.KeepAlive (inAppConfig);
				global::System.GC.KeepAlive (networkConfig);
			}
		}

		/// <summary>
		/// Shared member table for com/syrelin/core/internal/remoteconfig/RemoteConfig. The
		/// constructor, every getter, each ComponentN and Copy resolve their Java members through
		/// it by id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/remoteconfig/RemoteConfig", typeof (RemoteConfig));
	}
}
