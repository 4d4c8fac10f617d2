/*
 * Wraps a Java push settings object that groups a long retry interval with four nested config
 * wrappers: a NotificationConfig plus MiPush, Fcm and PushKit configs. Unlike NotificationConfig,
 * every property here has a setter, and both reads and writes go through JNI on each access, so
 * reads reflect the Java object's current state. The object-valued setters and the constructor
 * pass each wrapper's handle, or null, and keep that wrapper alive until the call returns. Default
 * instances come from the static DefaultConfig or from the Companion wrapper's DefaultConfig.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']"
	[global::Android.Runtime.Register("com/syrelin/core/config/PushConfig", DoNotGenerateAcw=true)]
	public sealed class PushConfig : global::Java.Lang.Object {
		/// <summary>
		/// Hands other code the JNI class handle that _members resolved once, rather than looking
		/// the class up again.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the base class which Java class and managed
			// type this sealed wrapper maps.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a PushConfig comes back from Java, as from DefaultConfig, to wrap that
		/// reference without a Java constructor call.
		/// </summary>
		internal PushConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/class[@name='PushConfig.Companion']"
		[global::Android.Runtime.Register("com/syrelin/core/config/PushConfig$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion mirrors the outer class's lookup members but resolves the nested Java
			/// class PushConfig$Companion.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/class[@name='PushConfig.Companion']/constructor[@name='PushConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A bound handle means the Java object already exists, so no second instance is
				// built.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker becomes a Java null argument.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Allocation, handle binding and the Java constructor call happen in that
					// order, so the peer is registered before any Java code runs.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's wrapper reachable until Java has finished using its
					// handle.
					GC.KeepAlive (_constructor_marker);
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/PushConfig$Companion", typeof (Companion));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/class[@name='PushConfig.Companion']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/PushConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.PushConfig DefaultConfig ()
			{
				// Makes an instance call on the Java companion object. GetObject takes ownership
				// of the returned local reference and wraps it.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.PushConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("defaultConfig.()Lcom/syrelin/core/config/PushConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

		}


		/// <summary>
		/// Every Invoke key below pairs a Java method name with its JNI signature. For example,
		/// "setTokenRetryInterval.(J)V" is a method that takes one long and returns void.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/PushConfig", typeof (PushConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/constructor[@name='PushConfig' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='com.syrelin.core.config.NotificationConfig'] and parameter[3][@type='com.syrelin.core.config.MiPushConfig'] and parameter[4][@type='com.syrelin.core.config.FcmConfig'] and parameter[5][@type='com.syrelin.core.config.PushKitConfig']]"
		[global::Android.Runtime.Register (".ctor", "(JLcom/syrelin/core/config/NotificationConfig;Lcom/syrelin/core/config/MiPushConfig;Lcom/syrelin/core/config/FcmConfig;Lcom/syrelin/core/config/PushKitConfig;)V", "")]
		public unsafe PushConfig (long tokenRetryInterval, global::Com.Syrelin.Core.Config.NotificationConfig meta, global::Com.Syrelin.Core.Config.MiPushConfig miPush, global::Com.Syrelin.Core.Config.FcmConfig fcm, global::Com.Syrelin.Core.Config.PushKitConfig pushKit)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// "J" in the signature is a 64-bit long, matching tokenRetryInterval. This code
				// passes the number through unchanged and gives it no unit.
				__args [0] = new JniArgumentValue (tokenRetryInterval);
				// Each nested config passes its handle, or IntPtr.Zero for null, so Java receives
				// null for any part left out. This side does not reject null.
				__args [1] = new JniArgumentValue ((meta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) meta).Handle);
				__args [2] = new JniArgumentValue ((miPush == null) ? IntPtr.Zero : ((global::Java.Lang.Object) miPush).Handle);
				__args [3] = new JniArgumentValue ((fcm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fcm).Handle);
				__args [4] = new JniArgumentValue ((pushKit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushKit).Handle);
				// The signature lists the five parameters in declared order, and the argument
				// buffer must follow it slot for slot.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/syrelin/core/config/NotificationConfig;Lcom/syrelin/core/config/MiPushConfig;Lcom/syrelin/core/config/FcmConfig;Lcom/syrelin/core/config/PushKitConfig;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JLcom/syrelin/core/config/NotificationConfig;Lcom/syrelin/core/config/MiPushConfig;Lcom/syrelin/core/config/FcmConfig;Lcom/syrelin/core/config/PushKitConfig;)V", this, __args);
			} finally {
				// The finally keeps all four wrappers reachable until the constructor returns or
				// throws, so no handle is released while Java may still read it.
				// tokenRetryInterval is a plain value and needs no such call.
				GC.KeepAlive (meta);
				GC.KeepAlive (miPush);
				GC.KeepAlive (fcm);
				GC.KeepAlive (pushKit);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/PushConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.PushConfig DefaultConfig ()
		{
			// Makes a static call on the Java class and returns the wrapped default instance, or
			// null if Java returns null.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.PushConfig> (_members.StaticMethods.InvokeObjectMethod ("defaultConfig.()Lcom/syrelin/core/config/PushConfig;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/method[@name='getFcm' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Config.FcmConfig Fcm {
			[global::Android.Runtime.Register ("getFcm", "()Lcom/syrelin/core/config/FcmConfig;", "")]
			get {
				// Nothing is cached. Each read calls getFcm, so a change made through setFcm, or
				// by Java itself, shows on the next read.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.FcmConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFcm.()Lcom/syrelin/core/config/FcmConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFcm", "(Lcom/syrelin/core/config/FcmConfig;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null passes IntPtr.Zero, which reaches setFcm as a Java null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFcm.(Lcom/syrelin/core/config/FcmConfig;)V", this, __args);
				} finally {
					// The finally runs even when the JNI call throws, so value stays alive for the
					// whole call either way.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/method[@name='getMeta' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Config.NotificationConfig Meta {
			[global::Android.Runtime.Register ("getMeta", "()Lcom/syrelin/core/config/NotificationConfig;", "")]
			get {
				// Returns a NotificationConfig, the same type the constructor takes as meta, read
				// from Java on each access.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.NotificationConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMeta.()Lcom/syrelin/core/config/NotificationConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMeta", "(Lcom/syrelin/core/config/NotificationConfig;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Follows the same pattern as Fcm: null maps to Java null, and the wrapper is
					// kept alive in the finally.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMeta.(Lcom/syrelin/core/config/NotificationConfig;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/method[@name='getMiPush' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Config.MiPushConfig MiPush {
			[global::Android.Runtime.Register ("getMiPush", "()Lcom/syrelin/core/config/MiPushConfig;", "")]
			get {
				// Wraps the Java object returned by getMiPush, and the wrapper takes over
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.MiPushConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMiPush.()Lcom/syrelin/core/config/MiPushConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMiPush", "(Lcom/syrelin/core/config/MiPushConfig;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMiPush.(Lcom/syrelin/core/config/MiPushConfig;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/method[@name='getPushKit' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Config.PushKitConfig PushKit {
			[global::Android.Runtime.Register ("getPushKit", "()Lcom/syrelin/core/config/PushKitConfig;", "")]
			get {
				// Returns the nested PushKitConfig wrapper, whose binding exposes only
				// IsRegistrationEnabled.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.PushKitConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPushKit.()Lcom/syrelin/core/config/PushKitConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPushKit", "(Lcom/syrelin/core/config/PushKitConfig;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPushKit.(Lcom/syrelin/core/config/PushKitConfig;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushConfig']/method[@name='getTokenRetryInterval' and count(parameter)=0]"
		public unsafe long TokenRetryInterval {
			[global::Android.Runtime.Register ("getTokenRetryInterval", "()J", "")]
			get {
				// The value is read through a 64-bit JNI call, so nothing is narrowed. For
				// example, 30000 goes into the setter and comes back out as 30000.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getTokenRetryInterval.()J", this, null);
			}
			[global::Android.Runtime.Register ("setTokenRetryInterval", "(J)V", "")]
			set {
				// A primitive value needs no KeepAlive, so, unlike the object setters, this setter
				// has no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTokenRetryInterval.(J)V", this, __args);
			}
		}

	}
}
