/*
 * Binds a Java listener interface with one callback. The callback receives a JobMeta through the
 * Java method jobComplete and returns nothing.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Listeners {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/listeners/OnJobCompleteListener", "", "Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListenerInvoker")]
	public interface IOnJobCompleteListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// JNI signature (Lcom/.../JobMeta;)V. The JobMeta is nullable in the binding, so a
		/// listener must tolerate a null argument.
		/// </summary>
		[global::Android.Runtime.Register ("jobComplete", "(Lcom/syrelin/core/internal/model/JobMeta;)V", "GetJobComplete_Lcom_syrelin_core_internal_model_JobMeta_Handler:Com.Syrelin.Core.Internal.Listeners.IOnJobCompleteListenerInvoker, MiriVio")]
		void JobComplete (global::Com.Syrelin.Core.Internal.Model.JobMeta? jobMeta);

	}
}
