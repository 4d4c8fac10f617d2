/*
 * Wraps a Java object implementing the job-complete listener so managed code can call JobComplete
 * on it, and routes Java calls into a managed implementation. Construction validates the handle
 * against the interface, then keeps a global reference to the object's concrete class. JobComplete
 * looks up its method ID on that class and caches it. In the other direction, the runtime obtains
 * a cached delegate from the handler method named in the Register attribute. That delegate runs
 * n_JobComplete, which turns the raw references into managed objects and calls JobComplete.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Listeners {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/listeners/OnJobCompleteListener", DoNotGenerateAcw=true)]
	internal partial class IOnJobCompleteListenerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListener {
		// The following are fields from: com.syrelin.core.internal.listeners.OnJobCompleteListener

		IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/listeners/OnJobCompleteListener", typeof (global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListenerInvoker));

		internal static new IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object that does not implement the Java interface, naming both types in
			// the InvalidCastException.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.listeners.OnJobCompleteListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference taken in the constructor; zeroing it afterwards
			// makes a repeated Dispose harmless.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnJobCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference; it is promoted to global so it survives
			// across calls, then the local slot is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_;
#pragma warning disable 0169
		static Delegate GetJobComplete_Lcom_syrelin_core_internal_model_JobMeta_Handler ()
		{
			// Created on the first request and reused for every later registration.
			if (cb_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_ == null)
				cb_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_JobComplete_Lcom_syrelin_core_internal_model_JobMeta_);
			return cb_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_;
		}

		static void n_JobComplete_Lcom_syrelin_core_internal_model_JobMeta_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jobMeta)
		{
			global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListener? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both wrappers use DoNotTransfer because the Java caller still owns these references.
			global::Com.Syrelin.Core.Internal.Model.JobMeta? jobMeta = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.JobMeta> (native_jobMeta, JniHandleOwnership.DoNotTransfer)!;
			__this.JobComplete (jobMeta);
		}
#pragma warning restore 0169

		IntPtr id_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.listeners']/interface[@name='OnJobCompleteListener']/method[@name='jobComplete' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.JobMeta']]"
		[Register ("jobComplete", "(Lcom/syrelin/core/internal/model/JobMeta;)V", "GetJobComplete_Lcom_syrelin_core_internal_model_JobMeta_Handler")]
		public unsafe void JobComplete (global::Com.Syrelin.Core.Internal.Model.JobMeta? jobMeta)
		{
			// Zero means not yet resolved; the ID is then fetched from the concrete class and
			// reused by this instance.
			if (id_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_ == IntPtr.Zero)
				id_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_ = JNIEnv.GetMethodID (class_ref, "jobComplete", "(Lcom/syrelin/core/internal/model/JobMeta;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (jobMeta);
			// A virtual JNI call, so the Java object's own override of jobComplete runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_jobComplete_Lcom_syrelin_core_internal_model_JobMeta_, __args);
		}

	}
}
