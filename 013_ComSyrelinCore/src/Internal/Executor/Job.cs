/*
 * Wraps the Java executor Job class so managed code can build one from a tag, a synchronous flag
 * and a Runnable, and read those three values back. Construction creates the Java object through
 * JNI and attaches its handle to this peer. Each getter then calls the matching Java accessor
 * non-virtually on that handle. Instances are the argument type of TaskHandler.Submit and
 * TaskHandler.Execute.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Com.Syrelin.Core.Internal.Executor {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/executor/Job", DoNotGenerateAcw=true)]
	public sealed class Job : global::Java.Lang.Object {

		/// <summary>
		/// Binds to the Java class by its JNI name and caches method IDs keyed by the
		/// "name.signature" strings below, so each string must match the Java declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/executor/Job", typeof (Job));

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
		/// The runtime uses this to wrap a Java Job that already exists; transfer says whether this
		/// peer takes over the given reference.
		/// </summary>
		internal Job (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;ZLjava/lang/Runnable;)V", "")]
		public unsafe Job (string? tag, bool isSynchronous, global::Java.Lang.IRunnable? runnable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already has a Java object attached must not create a second one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;ZLjava/lang/Runnable;)V";
			// This Java string is a local reference owned by this call, and the finally block
			// deletes it whether or not construction throws.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (isSynchronous);
				// A runnable that is not a Java.Lang.Object throws InvalidCastException here,
				// before any Java object exists; null is passed as a null reference.
				__args [2] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (global::Java.Lang.IRunnable) runnable).Handle);
				// The Java object is allocated first and its handle attached with SetHandle, and
				// only then does FinishCreateInstance run the constructor, so the peer is already
				// registered while the constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				// Keeps the runnable's peer alive until the JNI call has used its handle.
				GC.KeepAlive (runnable);
			}
		}

		public unsafe bool IsSynchronous {
			[global::Android.Runtime.Register ("isSynchronous", "()Z", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isSynchronous.()Z", this, null);
				return __rm;
			}
		}

		public unsafe global::Java.Lang.IRunnable? Runnable
		{
			[global::Android.Runtime.Register ("getRunnable", "()Ljava/lang/Runnable;", "")]
			get {
				const string __id = "getRunnable.()Ljava/lang/Runnable;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? Tag
		{
			[global::Android.Runtime.Register ("getTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTag.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
