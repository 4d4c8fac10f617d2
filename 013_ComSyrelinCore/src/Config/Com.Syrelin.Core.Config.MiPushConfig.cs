/*
 * Wraps a Java MiPushConfig object that holds an app id, an app key and a registration flag. These
 * are set once through the three-argument constructor and read back through properties, each of
 * which calls a Java getter. .NET strings are converted to Java strings before construction and
 * released afterwards, and getter results are converted back into .NET strings. The class carries
 * the Obsolete attribute, so any use of it produces a compiler warning with the attribute's
 * message. Like LogConfig, it offers a static DefaultConfig and a nested Companion, and both fetch
 * an instance from Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/config/MiPushConfig", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public sealed class MiPushConfig : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the MiPushConfig Java class; the constructor and every getter resolve
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/MiPushConfig", typeof (MiPushConfig));

		/// <summary>
		/// JNI class handle for MiPushConfig, taken from the peer table and hiding the inherited
		/// member.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the peer table to inherited Java.Lang.Object code.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class against which the base class performs member lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the threshold class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides who owns it.
		/// </summary>
		internal MiPushConfig (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/constructor[@name='MiPushConfig' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe MiPushConfig (string? appId, string? appKey, bool isRegistrationEnabled) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the wrapper already has a handle.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Creates Java string local references for both inputs before the try block, so the
			// finally block below can release them once the constructor call is done.
			IntPtr native_appId = JNIEnv.NewString (appId);
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			try {
				// Three slots in signature order: the appId string, the appKey string, then the
				// boolean.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_appId);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_appKey);
				__args [2] = new global::Java.Interop.JniArgumentValue (isRegistrationEnabled);
				// One signature constant is shared by both creation steps, so they address the
				// same Java constructor.
				const string __id = "(Ljava/lang/String;Ljava/lang/String;Z)V";
				global::Java.Interop.JniObjectReference reference;
				reference = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds the new Java object to this wrapper before its constructor runs, taking
				// over the local reference.
				SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Releases the two temporary Java strings whether construction succeeded or threw.
				// The Java constructor has already received them by this point.
				JNIEnv.DeleteLocalRef (native_appId);
				JNIEnv.DeleteLocalRef (native_appKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/method[@name='getAppId' and count(parameter)=0]"
		public unsafe string AppId {
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppId.()Ljava/lang/String;";
				// Each read calls Java getAppId() again; no value is cached on the .NET side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the returned Java string into a .NET string and releases the local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/method[@name='getAppKey' and count(parameter)=0]"
		public unsafe string AppKey {
			[global::Android.Runtime.Register ("getAppKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppKey.()Ljava/lang/String;";
				// Same pattern as AppId, calling getAppKey().
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/method[@name='isRegistrationEnabled' and count(parameter)=0]"
		public unsafe bool IsRegistrationEnabled {
			[global::Android.Runtime.Register ("isRegistrationEnabled", "()Z", "")]
			get {
				const string __id = "isRegistrationEnabled.()Z";
				// Nonvirtual call to isRegistrationEnabled(); returns whatever the Java object
				// currently reports.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/MiPushConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.MiPushConfig DefaultConfig ()
		{
			const string __id = "defaultConfig.()Lcom/syrelin/core/config/MiPushConfig;";
			// Static Java call with no arguments; each call makes a new JNI round trip.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the result as MiPushConfig and takes ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.MiPushConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/field[@name='Companion' and @jni-signature='Lcom/syrelin/core/config/MiPushConfig$Companion;']"
		[global::Android.Runtime.Register ("com/syrelin/core/config/MiPushConfig$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Own peer table for MiPushConfig$Companion, kept separate from the outer class's.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/MiPushConfig$Companion", typeof (Companion));

			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/field[@name='Companion' and @jni-signature='Lcom/syrelin/core/config/MiPushConfig$Companion;']/constructor[@name='Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Early return when a handle already exists, as in the outer constructor.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker becomes a null JNI reference; otherwise its handle is passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference reference;
					reference = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker alive until the JNI calls complete, even if they throw, so
					// its handle stays valid.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='MiPushConfig']/field[@name='Companion' and @jni-signature='Lcom/syrelin/core/config/MiPushConfig$Companion;']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/MiPushConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.MiPushConfig DefaultConfig ()
			{
				const string __id = "defaultConfig.()Lcom/syrelin/core/config/MiPushConfig;";
				// Calls defaultConfig on this companion instance rather than through the class's
				// static method.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.MiPushConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
