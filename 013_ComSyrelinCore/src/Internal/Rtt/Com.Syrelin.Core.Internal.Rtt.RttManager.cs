/*
 * Exposes the Java singleton com.syrelin.core.internal.rtt.RttManager to managed code. Instance
 * reads the Java static INSTANCE field on every access and wraps the result, while HasModule and
 * ShowTriggerIfPossible call their Java methods non-virtually through the shared _members cache.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Syrelin.Core.Internal.Rtt {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rtt/RttManager", DoNotGenerateAcw=true)]
	public sealed class RttManager : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rtt/RttManager", typeof (RttManager));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Each get reads INSTANCE anew and gives the returned local reference to the wrapper
		/// (TransferLocalRef), so the caller does not free it.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Rtt.RttManager Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rtt.RttManager> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/rtt/RttManager;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The new modifier hides the inherited class_ref, and this returns the same handle as
		/// ThresholdClass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java RttManager reference; transfer decides who
		/// owns javaReference.
		/// </summary>
		internal RttManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls hasModule non-virtually with a null argument pointer, since the Java method takes
		/// no parameters.
		/// </summary>
		public unsafe bool HasModule {
			[global::Android.Runtime.Register ("hasModule", "()Z", "")]
			get {
				const string __id = "hasModule.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Argument order is context, sdkInstance, event, which differs from
		/// IRttHandler.ShowTrigger, where the event comes second.
		/// </summary>
		[global::Android.Runtime.Register ("showTriggerIfPossible", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V", "")]
		public unsafe void ShowTriggerIfPossible (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance, global::Com.Syrelin.Core.Internal.Model.Event e)
		{
			const string __id = "showTriggerIfPossible.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive in finally keeps each managed wrapper reachable until the Java call
				// returns, so it cannot be collected and its Java reference released while its raw
				// handle is in use.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (sdkInstance);
				global::System.GC.KeepAlive (e);
			}
		}
	}
}
