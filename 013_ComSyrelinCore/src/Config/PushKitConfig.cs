/*
 * Wraps a Java settings object for PushKit that carries a single boolean saying whether
 * registration is enabled. The constructor sets it and a JNI getter reads it back; there is no
 * setter. As with the other config wrappers, a default instance comes from the static
 * DefaultConfig or from the Companion wrapper's DefaultConfig. PushConfig's constructor and its
 * PushKit property pass instances of this type to and from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']"
	[global::Android.Runtime.Register("com/syrelin/core/config/PushKitConfig", DoNotGenerateAcw=true)]
	public sealed class PushKitConfig : global::Java.Lang.Object {
		/// <summary>
		/// Exposes the JNI class handle that _members resolved once.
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

		/// <summary>
		/// Lets the runtime wrap a Java PushKitConfig, such as one returned by DefaultConfig or by
		/// PushConfig.PushKit, without calling a Java constructor.
		/// </summary>
		internal PushKitConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']/class[@name='PushKitConfig.Companion']"
		[global::Android.Runtime.Register("com/syrelin/core/config/PushKitConfig$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion resolves the nested Java class PushKitConfig$Companion through its own
			/// _members table.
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
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']/class[@name='PushKitConfig.Companion']/constructor[@name='PushKitConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already bound.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as null.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Allocates the object, binds the handle, then runs the Java constructor, in
					// that order so the peer exists before Java code runs.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's wrapper alive until the JNI call has returned.
					GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Resolved once for all Companion instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/PushKitConfig$Companion", typeof (Companion));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']/class[@name='PushKitConfig.Companion']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/PushKitConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.PushKitConfig DefaultConfig ()
			{
				// Calls defaultConfig on the companion instance, not statically, and wraps the
				// result.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.PushKitConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("defaultConfig.()Lcom/syrelin/core/config/PushKitConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

		}


		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/PushKitConfig", typeof (PushKitConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']/constructor[@name='PushKitConfig' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe PushKitConfig (bool isRegistrationEnabled)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, the Java object exists and must not be built twice.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// "Z" is a JNI boolean, and true or false is passed as the single argument.
			__args [0] = new JniArgumentValue (isRegistrationEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// FinishCreateInstance runs the Java constructor "(Z)V" on the object that was
			// allocated and bound just before.
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/PushKitConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.PushKitConfig DefaultConfig ()
		{
			// A static route to the same kind of default; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.PushKitConfig> (_members.StaticMethods.InvokeObjectMethod ("defaultConfig.()Lcom/syrelin/core/config/PushKitConfig;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='PushKitConfig']/method[@name='isRegistrationEnabled' and count(parameter)=0]"
		public unsafe bool IsRegistrationEnabled {
			[global::Android.Runtime.Register ("isRegistrationEnabled", "()Z", "")]
			get {
				// No managed field backs this value, so each read calls isRegistrationEnabled in
				// Java.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isRegistrationEnabled.()Z", this, null);
			}
		}

	}
}
