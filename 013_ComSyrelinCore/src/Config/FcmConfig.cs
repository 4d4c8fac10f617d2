/*
 * Exposes the Java class com/syrelin/core/config/FcmConfig, which carries a single registration
 * flag, together with its nested Companion as managed peers. The one constructor creates the Java
 * object and binds it through _members, IsRegistrationEnabled reads the flag back over JNI on each
 * access, and DefaultConfig obtains an instance built on the Java side, either statically or
 * through a Companion object.
 */
using System;

namespace Com.Syrelin.Core.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/config/FcmConfig", DoNotGenerateAcw=true)]
	public sealed partial class FcmConfig : global::Java.Lang.Object {
		/// <summary>
		/// Managed peer for com/syrelin/core/config/FcmConfig, which holds only the registration
		/// flag. Members forward through _members, so the JNI names must match the Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class FcmConfig's member table instead of java.lang.Object's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Comes from _members, as ThresholdType does, so both track the class named there.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as the result of DefaultConfig;
		/// transfer sets how the reference is owned.
		/// </summary>
		internal FcmConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']/constructor[@name='FcmConfig' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe FcmConfig (bool isRegistrationEnabled) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, returning here keeps the peer from creating a
			// second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// A single slot matching (Z)V, allocated on the stack so it needs no cleanup.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (isRegistrationEnabled);
			// Creates the Java object from this signature; FinishCreateInstance must use the same
			// string.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			// Binds the handle and takes over the local reference before finishing, because the
			// finish step receives this peer.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and argument slot.
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		public unsafe bool IsRegistrationEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']/method[@name='isRegistrationEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isRegistrationEnabled", "()Z", "")]
			get {
				// Name plus signature, which _members uses to find isRegistrationEnabled.
				const string __id = "isRegistrationEnabled.()Z";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Nonvirtual JNI call whose boolean is returned as is; no value is kept on the
				// managed side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/FcmConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.FcmConfig? DefaultConfig ()
		{
			// Static id, invoked on the class with no receiver object.
			const string __id = "defaultConfig.()Lcom/syrelin/core/config/FcmConfig;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Calls defaultConfig statically and gets back a raw reference for GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the result as an FcmConfig peer and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.FcmConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Shared by every member above; its class name and typeof must match the Register
		/// attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/config/FcmConfig", typeof (global::Com.Syrelin.Core.Config.FcmConfig));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/syrelin/core/config/FcmConfig$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Reads Companion's own table, bound to FcmConfig$Companion.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor for an existing Companion reference.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']/class[@name='Companion']/constructor[@name='FcmConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already bound.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// Passes IntPtr.Zero for a null marker, or the marker's handle otherwise.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable through the JNI calls that use its handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='FcmConfig']/class[@name='Companion']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/FcmConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.FcmConfig? DefaultConfig ()
			{
				const string __id = "defaultConfig.()Lcom/syrelin/core/config/FcmConfig;";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Runs defaultConfig on this Companion instance, so it needs a bound Companion
				// handle.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.FcmConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Uses the nested name with $, matching Companion's Register attribute.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/config/FcmConfig$Companion", typeof (global::Com.Syrelin.Core.Config.FcmConfig.Companion));
		}
	}
}
