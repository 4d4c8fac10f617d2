/*
 * Gives .NET code access to a Java LogConfig object. Each constructor creates the Java object
 * through JNI and binds it to this wrapper. Each property or method forwards one call to the
 * matching Java member and turns the JNI result into a .NET value. Every call goes through the
 * shared _members table, which resolves the Java class and looks up members by their JNI signature
 * strings. The nested Companion wraps the Kotlin companion object and offers defaultConfig as an
 * instance call, while the outer static DefaultConfig calls the Java static method directly.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/config/LogConfig", DoNotGenerateAcw=true)]
	public sealed class LogConfig : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table for the Java class named here; every JNI lookup in this class goes
		/// through it. The class path and the typeof argument must name the Java class and this
		/// wrapper type, or member lookups will not find their targets.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/LogConfig", typeof (LogConfig));

		/// <summary>
		/// Raw JNI class handle, read from the peer table. It hides the inherited member of the
		/// same name, so callers get the LogConfig class rather than the base Java.Lang.Object
		/// class.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this class's peer table to the inherited Java.Lang.Object machinery, so inherited
		/// calls resolve against the LogConfig Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class the member lookups belong to. It is taken from the
		/// same _members table as the type below, so the two stay paired.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the threshold class above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object; transfer says
		/// whether this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		internal LogConfig (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}



	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/constructor[@name='LogConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LogConfig () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the wrapper already holds a Java handle, so no second Java object
			// is created for it. The base call above passes IntPtr.Zero, so the handle is normally
			// still empty here.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			// Allocates the Java object for the no-argument constructor, whose JNI signature is
			// ()V; the Java constructor body has not run yet.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Binds the new reference to this wrapper and takes ownership of the local reference
			// before the Java constructor runs. Doing this after FinishCreateInstance would leave
			// the wrapper unlinked while the Java constructor executes.
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object bound above. In every constructor here,
			// Start, SetHandle and Finish must stay in this order.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/constructor[@name='LogConfig' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe LogConfig (int level) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Stack-allocated argument array sized to the signature (I)V, which takes one int.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (level);
			global::Java.Interop.JniObjectReference reference;
			// Signature (I)V selects the Java constructor that takes a single int. The same string
			// goes to FinishCreateInstance, so both steps address that same constructor.
			reference = _members.InstanceMethods.StartCreateInstance ("(I)V", ((object) this).GetType (), __args);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/constructor[@name='LogConfig' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(IZ)V", "")]
		public unsafe LogConfig (int level, bool isEnabledForReleaseBuild) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Two slots in the order of (IZ)V: index 0 holds the int level and index 1 the boolean
			// flag. Swapping them would no longer match the signature.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (level);
			__args [1] = new global::Java.Interop.JniArgumentValue (isEnabledForReleaseBuild);
			global::Java.Interop.JniObjectReference reference;
			reference = _members.InstanceMethods.StartCreateInstance ("(IZ)V", ((object) this).GetType (), __args);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IZ)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/method[@name='isEnabledForReleaseBuild' and count(parameter)=0]"
		public unsafe bool IsEnabledForReleaseBuild {
			[global::Android.Runtime.Register ("isEnabledForReleaseBuild", "()Z", "")]
			get {
				// Calls Java isEnabledForReleaseBuild()Z on every read; nothing is cached on the
				// .NET side.
				const string __id = "isEnabledForReleaseBuild.()Z";
				// A nonvirtual invoke runs LogConfig's own Java method directly, which fits this
				// class being sealed.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/method[@name='getLevel' and count(parameter)=0]"
		public unsafe int Level {
			[global::Android.Runtime.Register ("getLevel", "()I", "")]
			get {
				const string __id = "getLevel.()I";
				// Returns the int that Java getLevel() gives; no range check is done here.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/LogConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.LogConfig DefaultConfig ()
		{
			// Identifies the Java static defaultConfig() returning a LogConfig; each call of this
			// method makes a new JNI round trip.
			const string __id = "defaultConfig.()Lcom/syrelin/core/config/LogConfig;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned reference as a LogConfig and takes ownership of the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.LogConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/field[@name='Companion' and @jni-signature='Lcom/syrelin/core/config/LogConfig$Companion;']"
		[global::Android.Runtime.Register ("com/syrelin/core/config/LogConfig$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Separate peer table for the nested Java class LogConfig$Companion, so its lookups
			/// stay apart from the outer class's.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/LogConfig$Companion", typeof (Companion));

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

			/// <summary>
			/// Wraps an existing companion reference, the same way the outer class's handle
			/// constructor does.
			/// </summary>
			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/field[@name='Companion' and @jni-signature='Lcom/syrelin/core/config/LogConfig$Companion;']/constructor[@name='Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the outer constructors when a handle is already set.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is passed to Java as a null reference (IntPtr.Zero); otherwise
					// the marker's own handle is passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference reference;
					reference = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper from being collected until the JNI calls finish, so
					// the handle placed in the argument array stays valid. The finally block runs
					// even if construction throws.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='LogConfig']/field[@name='Companion' and @jni-signature='Lcom/syrelin/core/config/LogConfig$Companion;']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/LogConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.LogConfig DefaultConfig ()
			{
				const string __id = "defaultConfig.()Lcom/syrelin/core/config/LogConfig;";
				// Instance call on this companion object, unlike the static call in the outer
				// DefaultConfig. Both results are wrapped as LogConfig in the same way.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.LogConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
