/*
 * Exposes the Java class com/syrelin/core/config/DataSyncConfig, which holds two sync flags and a
 * long interval, together with its nested Companion, as managed peers that keep no state of their
 * own. Construction goes through _members in three ordered steps: start the instance, bind the
 * handle, finish construction. Every property read and every DefaultConfig call is a JNI call
 * resolved by a name-plus-signature id. The two-flag constructor takes no interval, so the
 * interval read back through PeriodicSyncInterval is whatever the Java side set. The outer class
 * offers DefaultConfig statically, while Companion offers it on an instance.
 */
using System;

namespace Com.Syrelin.Core.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/config/DataSyncConfig", DoNotGenerateAcw=true)]
	public sealed partial class DataSyncConfig : global::Java.Lang.Object {
		/// <summary>
		/// Managed peer for com/syrelin/core/config/DataSyncConfig. All members forward through
		/// _members, so the JNI names and signatures must match the Java class exactly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this type's member table, so base-routed calls resolve against
			// DataSyncConfig.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reads its value from _members, as ThresholdType does, so both follow the class name
			// given there.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, such as the one DefaultConfig returns; transfer
		/// decides how this peer treats that reference.
		/// </summary>
		internal DataSyncConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/constructor[@name='DataSyncConfig' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(ZZ)V", "")]
		public unsafe DataSyncConfig (bool isPeriodicSyncEnabled, bool isBackgroundSyncEnabled) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so a second instance is never
			// created for this peer.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Two boolean slots in (ZZ)V order. Both parameters are bool, so swapping them would
			// compile but would exchange the periodic and background flags on the Java side.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (isPeriodicSyncEnabled);
			__args [1] = new global::Java.Interop.JniArgumentValue (isBackgroundSyncEnabled);
			// Creates the Java object from this exact signature; the same string must appear in
			// FinishCreateInstance below.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZZ)V", GetType (), __args);
			// Binds the object and takes over its local reference before finishing, because
			// FinishCreateInstance receives this peer.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the matching signature and argument slots.
			_members.InstanceMethods.FinishCreateInstance ("(ZZ)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/constructor[@name='DataSyncConfig' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(ZJZ)V", "")]
		public unsafe DataSyncConfig (bool isPeriodicSyncEnabled, long periodicSyncInterval, bool isBackgroundSyncEnabled) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (isPeriodicSyncEnabled);
			// The long goes into the middle slot, giving the signature Z, J, Z; the order of the
			// slots must match (ZJZ)V.
			__args [1] = new global::Java.Interop.JniArgumentValue (periodicSyncInterval);
			__args [2] = new global::Java.Interop.JniArgumentValue (isBackgroundSyncEnabled);
			// Follows the same start, bind and finish sequence as the two-flag constructor, using
			// the three-slot signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZJZ)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ZJZ)V", this, __args);
		}

		public unsafe bool IsBackgroundSyncEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/method[@name='isBackgroundSyncEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isBackgroundSyncEnabled", "()Z", "")]
			get {
				// Method name plus JNI signature, which _members uses to find
				// isBackgroundSyncEnabled.
				const string __id = "isBackgroundSyncEnabled.()Z";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// A nonvirtual JNI call whose boolean result is returned directly; nothing is
				// stored on the managed side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			}
		}

		public unsafe bool IsPeriodicSyncEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/method[@name='isPeriodicSyncEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isPeriodicSyncEnabled", "()Z", "")]
			get {
				const string __id = "isPeriodicSyncEnabled.()Z";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				// Each access asks Java again, so two reads can differ if the Java object changes
				// in between.
				return __rm;
			}
		}

		public unsafe long PeriodicSyncInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/method[@name='getPeriodicSyncInterval' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPeriodicSyncInterval", "()J", "")]
			get {
				// J in the signature is the JNI code for a Java long, so the managed property type
				// is long.
				const string __id = "getPeriodicSyncInterval.()J";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// InvokeNonvirtualInt64Method returns the full 64-bit value, with no narrowing.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, __args);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/DataSyncConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.DataSyncConfig? DefaultConfig ()
		{
			// A static id with no receiver object, called on the DataSyncConfig class itself.
			const string __id = "defaultConfig.()Lcom/syrelin/core/config/DataSyncConfig;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Invokes defaultConfig statically and returns a raw object reference for
				// GetObject to wrap.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the reference as a DataSyncConfig peer and takes over its local reference,
				// so the caller does not release it.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.DataSyncConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Created once and shared by all members; its class name and typeof must agree with the
		/// Register attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/config/DataSyncConfig", typeof (global::Com.Syrelin.Core.Config.DataSyncConfig));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/syrelin/core/config/DataSyncConfig$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Reads from the Companion's own _members for DataSyncConfig$Companion, not from the
			/// outer class's table.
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

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/class[@name='Companion']/constructor[@name='DataSyncConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already present.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is passed as IntPtr.Zero; a non-null marker passes its handle.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker alive until after the JNI calls that use its handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='DataSyncConfig']/class[@name='Companion']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/DataSyncConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.DataSyncConfig? DefaultConfig ()
			{
				const string __id = "defaultConfig.()Lcom/syrelin/core/config/DataSyncConfig;";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Instance call on the Companion object, so it needs a bound Companion handle,
				// unlike the static outer method.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.DataSyncConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The nested Java class name uses $, matching the Register attribute on Companion.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/config/DataSyncConfig$Companion", typeof (global::Com.Syrelin.Core.Config.DataSyncConfig.Companion));
		}
	}
}
