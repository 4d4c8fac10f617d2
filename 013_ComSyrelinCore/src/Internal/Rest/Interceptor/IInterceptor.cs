/*
 * Binds a Java interface with a single intercept call. It receives an IChain and returns a
 * nullable InterceptorResponse.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Rest.Interceptor {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/interceptor/Interceptor", "", "Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptorInvoker")]
	public interface IInterceptor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The JNI signature takes the Java Chain type. A managed IChain argument is that same Java
		/// object seen through its invoker, so its calls go back to Java.
		/// </summary>
		[global::Android.Runtime.Register ("intercept", "(Lcom/syrelin/core/internal/rest/interceptor/Chain;)Lcom/syrelin/core/internal/rest/InterceptorResponse;", "GetIntercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_Handler:Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptorInvoker, MiriVio")]
		global::Com.Syrelin.Core.Internal.Rest.InterceptorResponse? Intercept (global::Com.Syrelin.Core.Internal.Rest.Interceptor.IChain? chain);
	}
}
