/*
 * Exposes four operations of the Java TaskHandler to managed code: Submit and Execute take a Job
 * and return the Java method's boolean, and SubmitRunnable and ExecuteRunnable take a bare
 * Runnable and return nothing. Each method packs its one argument as a JNI object handle and calls
 * the Java method non-virtually on this instance. It keeps the managed argument alive until the
 * call returns. Instances come only from wrapping an existing Java object, since the one
 * constructor takes a raw handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Com.Syrelin.Core.Internal.Executor {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/executor/TaskHandler", DoNotGenerateAcw=true)]
	public sealed class TaskHandler : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/executor/TaskHandler", typeof (TaskHandler));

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
		/// The runtime calls this when a Java TaskHandler is handed to managed code; transfer says
		/// whether this wrapper owns the reference it receives.
		/// </summary>
		internal TaskHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("execute", "(Lcom/syrelin/core/internal/executor/Job;)Z", "")]
		public unsafe bool Execute (global::Com.Syrelin.Core.Internal.Executor.Job? job)
		{
			const string __id = "execute.(Lcom/syrelin/core/internal/executor/Job;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null job is passed to Java as a null reference; no managed check rejects it.
				__args [0] = new JniArgumentValue ((job == null) ? IntPtr.Zero : ((global::Java.Lang.Object) job).Handle);
				// This calls the method declared on the Java TaskHandler class itself, with no
				// virtual lookup on the object's runtime Java class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Without this, the job's peer could be collected and its handle released while
				// Java still reads the argument.
				GC.KeepAlive (job);
			}
		}

		[global::Android.Runtime.Register ("executeRunnable", "(Ljava/lang/Runnable;)V", "")]
		public unsafe void ExecuteRunnable (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "executeRunnable.(Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The runnable must be a Java.Lang.Object for this cast; any other IRunnable
				// implementation throws InvalidCastException before the call.
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		[global::Android.Runtime.Register ("submit", "(Lcom/syrelin/core/internal/executor/Job;)Z", "")]
		public unsafe bool Submit (global::Com.Syrelin.Core.Internal.Executor.Job? job)
		{
			const string __id = "submit.(Lcom/syrelin/core/internal/executor/Job;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Marshalling is the same as in Execute; only the Java method named in the ID
				// differs.
				__args [0] = new JniArgumentValue ((job == null) ? IntPtr.Zero : ((global::Java.Lang.Object) job).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (job);
			}
		}

		[global::Android.Runtime.Register ("submitRunnable", "(Ljava/lang/Runnable;)V", "")]
		public unsafe void SubmitRunnable (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "submitRunnable.(Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This matches ExecuteRunnable except for the Java method invoked; null is passed
				// through as a null reference.
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

	}
}
