/*
 * Exposes the Java GlobalResources singleton to managed code, giving access to its shared
 * ExecutorService and to a Handler exposed as MainThread. Callers fetch the singleton through
 * Instance, then read Executor or MainThread. Each read calls the Java getter non-virtually and
 * wraps the result, so no value is cached on the managed side.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Java.Util.Concurrent;
namespace Com.Syrelin.Core.Internal.Global {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/global/GlobalResources", DoNotGenerateAcw=true)]
	public sealed class GlobalResources : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Global.GlobalResources? Instance {
			// Reads the static INSTANCE field afresh on each access and returns null if that field
			// is null.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Global.GlobalResources> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/global/GlobalResources;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds every member below to the Java class by its JNI name and caches its method and
		/// field IDs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/global/GlobalResources", typeof (GlobalResources));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java GlobalResources reference.
		/// </summary>
		internal GlobalResources (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Java.Util.Concurrent.IExecutorService? Executor
		{
			[global::Android.Runtime.Register ("getExecutor", "()Ljava/util/concurrent/ExecutorService;", "")]
			get {
				const string __id = "getExecutor.()Ljava/util/concurrent/ExecutorService;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference, and a null result
				// maps to null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Android.OS.Handler? MainThread
		{
			[global::Android.Runtime.Register ("getMainThread", "()Landroid/os/Handler;", "")]
			get {
				const string __id = "getMainThread.()Landroid/os/Handler;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// It is wrapped as Android.OS.Handler, so managed code can post Runnables to it
				// directly.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
