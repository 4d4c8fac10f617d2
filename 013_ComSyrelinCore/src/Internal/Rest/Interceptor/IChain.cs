/*
 * Binds a Java interface for the object passed to an interceptor. It exposes the current
 * InterceptorRequest, a Proceed call that takes a request and returns an InterceptorResponse, the
 * SdkInstance as a read-only property, and two logging calls. An interceptor can read the request,
 * pass a request to Proceed, and return the resulting response, which is the shape
 * IInterceptor.Intercept expects.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Rest.Interceptor {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/interceptor/Chain", "", "Com.Syrelin.Core.Internal.Rest.Interceptor.IChainInvoker")]
	public interface IChain : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Signature (Ljava/lang/String;Ljava/lang/String;)V takes a tag and a log text, both
		/// nullable.
		/// </summary>
		[global::Android.Runtime.Register ("debugLog", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDebugLog_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syrelin.Core.Internal.Rest.Interceptor.IChainInvoker, MiriVio")]
		void DebugLog (string? tag, string? log);

		/// <summary>
		/// Same as DebugLog plus a nullable Throwable as the third argument.
		/// </summary>
		[global::Android.Runtime.Register ("errorLog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetErrorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Syrelin.Core.Internal.Rest.Interceptor.IChainInvoker, MiriVio")]
		void ErrorLog (string? tag, string? log, global::Java.Lang.Throwable? t);

		/// <summary>
		/// Exposed as a method rather than a property because the Java name interceptorRequest has
		/// no get prefix.
		/// </summary>
		[global::Android.Runtime.Register ("interceptorRequest", "()Lcom/syrelin/core/internal/rest/InterceptorRequest;", "GetInterceptorRequestHandler:Com.Syrelin.Core.Internal.Rest.Interceptor.IChainInvoker, MiriVio")]
		global::Com.Syrelin.Core.Internal.Rest.InterceptorRequest? InterceptorRequest ();

		/// <summary>
		/// Takes an InterceptorRequest and returns a nullable InterceptorResponse. Callers must
		/// handle a null response.
		/// </summary>
		[global::Android.Runtime.Register ("proceed", "(Lcom/syrelin/core/internal/rest/InterceptorRequest;)Lcom/syrelin/core/internal/rest/InterceptorResponse;", "GetProceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_Handler:Com.Syrelin.Core.Internal.Rest.Interceptor.IChainInvoker, MiriVio")]
		global::Com.Syrelin.Core.Internal.Rest.InterceptorResponse? Proceed (global::Com.Syrelin.Core.Internal.Rest.InterceptorRequest? request);

		/// <summary>
		/// The Java getter getSdkInstance is bound as a get-only .NET property, so the Register
		/// attribute sits on the accessor, not on the property.
		/// </summary>
		global::Com.Syrelin.Core.Internal.Model.SdkInstance? SdkInstance {
			[global::Android.Runtime.Register ("getSdkInstance", "()Lcom/syrelin/core/internal/model/SdkInstance;", "GetGetSdkInstanceHandler:Com.Syrelin.Core.Internal.Rest.Interceptor.IChainInvoker, MiriVio")]
			get;
		}
	}
}
