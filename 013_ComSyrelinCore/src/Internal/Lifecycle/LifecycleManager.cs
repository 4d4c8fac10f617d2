/*
 * Exposes a Java singleton to managed code and lets callers register a background listener on it.
 * Instance reads the Java static field through the shared _members cache and wraps the reference.
 * AddBackgroundListener passes the listener's JNI handle to the Java method on that object. Both
 * depend on the class name and signature strings matching the Java side exactly.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Com.Syrelin.Core.Internal.Lifecycle;
using Com.Syrelin.Core.Internal.Listeners;

namespace Com.Syrelin.Core.Internal.Lifecycle {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/lifecycle/LifecycleManager", DoNotGenerateAcw=true)]
	public sealed partial class LifecycleManager : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}


		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/lifecycle/LifecycleManager", typeof (global::Com.Syrelin.Core.Internal.Lifecycle.LifecycleManager));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.lifecycle']/class[@name='LifecycleManager']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Lifecycle.LifecycleManager Instance {
			get {
				const string __id = "INSTANCE.Lcom/syrelin/core/internal/lifecycle/LifecycleManager;";
				// Each read of Instance goes back through JNI; nothing is cached here.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the wrapper, so it must not be
				// deleted again here.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Lifecycle.LifecycleManager> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Used by the runtime to wrap an existing Java object; no managed constructor here creates
		/// a new Java instance.
		/// </summary>
		internal LifecycleManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.lifecycle']/class[@name='LifecycleManager']/method[@name='addBackgroundListener' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.listeners.AppBackgroundListenerInternal']]"
		[Register ("addBackgroundListener", "(Lcom/syrelin/core/internal/listeners/AppBackgroundListenerInternal;)V", "")]
		public unsafe void AddBackgroundListener (global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternal listener)
		{
			const string __id = "addBackgroundListener.(Lcom/syrelin/core/internal/listeners/AppBackgroundListenerInternal;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null; any other listener must derive from Java.Lang.Object
				// or this cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Nonvirtual, so the Java method declared on this class runs regardless of any
				// override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the Java call has returned, so its handle
				// stays valid during the call.
				global::System.GC.KeepAlive (listener);
			}
		}
	}
}
