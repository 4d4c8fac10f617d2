/*
 * Adapts a C# event to the Java job-complete listener. The implementor is a Java object whose
 * JobComplete calls raise Handler with the stored sender and a JobCompleteEventArgs carrying the
 * JobMeta.
 */
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Listeners {

	public partial class JobCompleteEventArgs : global::System.EventArgs {

		public JobCompleteEventArgs (global::Com.Syrelin.Core.Internal.Model.JobMeta? jobMeta)
		{
			this.jobMeta = jobMeta;
		}

		global::Com.Syrelin.Core.Internal.Model.JobMeta? jobMeta;
		public global::Com.Syrelin.Core.Internal.Model.JobMeta? JobMeta {
			get { return jobMeta; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/syrelin/core/internal/listeners/OnJobCompleteListenerImplementor")]
	internal sealed partial class IOnJobCompleteListenerImplementor : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListener {
		object sender;

		public global::System.EventHandler<JobCompleteEventArgs>? Handler;

		public IOnJobCompleteListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/syrelin/core/internal/listeners/OnJobCompleteListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java no-argument constructor now that the managed peer is bound to the
			// handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,  "()V");
			this.sender = sender;
		}

		public void JobComplete (global::Com.Syrelin.Core.Internal.Model.JobMeta? jobMeta)
		{
			// Copying to a local keeps a concurrent unsubscribe from nulling Handler between the
			// check and the call.
			var __h = Handler;
			if (__h != null)
				__h (sender, new JobCompleteEventArgs (jobMeta));
		}

		internal static bool __IsEmpty (IOnJobCompleteListenerImplementor value)
		{
			// True once no handler is attached.
			return value.Handler == null;
		}
	}
}
