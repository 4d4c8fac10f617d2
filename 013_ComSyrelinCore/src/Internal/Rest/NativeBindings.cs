/*
 * Managed peer types let .NET code on Android reach Java classes and interfaces of a REST layer
 * through JNI. Each class keeps one static JniPeerMembers, keyed by its Java class name, which
 * gives the base Java.Lang.Object the Java class handle and the managed type it needs. The two
 * invoker classes wrap Java objects that implement the Chain and Interceptor interfaces. Building
 * one checks the object's type and keeps a global reference to its runtime class. Each call then
 * looks up its JNI method ID once and calls through it, while static n_ callbacks carry calls from
 * Java into the managed object. The two exception classes create their Java counterparts from a
 * message string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest {
	/// <summary>
	/// Holds only the two URL scheme constants of the Java class; DoNotGenerateAcw marks that the
	/// Java class already exists, so no Java-side wrapper is built for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/internal/rest/RestConstantsKt", DoNotGenerateAcw=true)]
	public sealed class RestConstantsKt : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance; the name must match the Java class exactly, or resolving
		/// JniPeerType fails when a member first touches it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/RestConstantsKt", typeof (RestConstantsKt));

		/// <summary>
		/// Hides the base member with new so callers of this type get the handle of this exact Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this type's own Java class and managed type to the base Java.Lang.Object, which
		/// uses them when resolving member calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java reference; transfer says whether this
		/// wrapper now owns that handle and must release it.
		/// </summary>
		internal RestConstantsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps the constant to the Java field SCHEME_HTTP; as a C# const its value is built into
		/// callers, so reading it makes no JNI call.
		/// </summary>
		[global::Android.Runtime.Register ("SCHEME_HTTP")]
		public const string SchemeHttp = (string) "http";

		[global::Android.Runtime.Register ("SCHEME_HTTPS")]
		public const string SchemeHttps = (string) "https";

	}
}
namespace Com.Syrelin.Core.Internal.Rest.Interceptor {
	/// <summary>
	/// Exposes only the peer plumbing, with no callable members, so the Java class is known to the
	/// runtime as a type.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/internal/rest/interceptor/CallServerInterceptorKt", DoNotGenerateAcw=true)]
	public sealed class CallServerInterceptorKt : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/interceptor/CallServerInterceptorKt", typeof (CallServerInterceptorKt));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal CallServerInterceptorKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Like CallServerInterceptorKt, this carries only the peer plumbing for its Java class and
	/// offers no members to call.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/internal/rest/interceptor/EncryptionInterceptorKt", DoNotGenerateAcw=true)]
	public sealed class EncryptionInterceptorKt : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/interceptor/EncryptionInterceptorKt", typeof (EncryptionInterceptorKt));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal EncryptionInterceptorKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.rest.interceptor']/class[@name='Chain.DefaultImpls']"
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/internal/rest/interceptor/Chain$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class ChainDefaultImpls : global::Java.Lang.Object {
		/// <summary>
		/// Peer for the nested Java class Chain$DefaultImpls; the dollar sign in the JNI name is
		/// how Java names a nested class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/interceptor/Chain$DefaultImpls", typeof (ChainDefaultImpls));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ChainDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Lets managed code call a Java object that implements the Chain interface through IChain, and
	/// routes Java calls on a managed IChain back in through the n_ callbacks.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/interceptor/Chain", DoNotGenerateAcw=true)]
	internal class IChainInvoker : global::Java.Lang.Object, IChain {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/interceptor/Chain", typeof (IChainInvoker));

		/// <summary>
		/// Global reference to the wrapped object's actual runtime class rather than the interface;
		/// this instance owns it, every method ID is looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Chain interface itself; Validate uses it only to test whether an object
		/// implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance runtime class, unlike the plain peer classes, which return the
		/// interface handle.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives back the managed object already registered for the handle, or a new wrapper, with
		/// ownership handled as transfer says.
		/// </summary>
		public static IChain GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChain> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle to an object that does not
		/// implement Chain throws InvalidCastException, naming the real Java class, before any peer
		/// is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.rest.interceptor.Chain"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once; zeroing it keeps a second Dispose from
		/// deleting it again, and the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame, so
		/// it is promoted to a global one that lasts as long as the wrapper and then freed so that
		/// local references do not pile up.
		/// </summary>
		public IChainInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for getSdkInstance, created on first request and then reused by all instances.
		/// </summary>
		static Delegate cb_getSdkInstance;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that binds Java's getSdkInstance to n_GetSdkInstance when a
		/// managed class implements Chain.
		/// </summary>
		static Delegate GetGetSdkInstanceHandler ()
		{
			if (cb_getSdkInstance == null)
				cb_getSdkInstance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSdkInstance);
			return cb_getSdkInstance;
		}

		/// <summary>
		/// Finds the managed object behind the Java this without taking ownership of it, reads
		/// SdkInstance, and returns a new local reference that the Java caller then owns.
		/// </summary>
		static IntPtr n_GetSdkInstance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SdkInstance);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for getSdkInstance, zero until the first read of SdkInstance.
		/// </summary>
		IntPtr id_getSdkInstance;
		public unsafe global::Com.Syrelin.Core.Internal.Model.SdkInstance SdkInstance {
			get {
				// The ID is looked up on the runtime class with the JNI signature; the local
				// reference in the result passes to the wrapper, which frees it.
				if (id_getSdkInstance == IntPtr.Zero)
					id_getSdkInstance = JNIEnv.GetMethodID (class_ref, "getSdkInstance", "()Lcom/syrelin/core/internal/model/SdkInstance;");
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (JNIEnv.CallObjectMethod (Handle, id_getSdkInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_debugLog_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDebugLog_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_debugLog_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_debugLog_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DebugLog_Ljava_lang_String_Ljava_lang_String_);
			return cb_debugLog_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_DebugLog_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_log)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied into managed strings with DoNotTransfer, because the Java
			// caller still owns the argument references.
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string log = JNIEnv.GetString (native_log, JniHandleOwnership.DoNotTransfer);
			__this.DebugLog (tag, log);
		}
#pragma warning restore 0169

		IntPtr id_debugLog_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Makes Java strings for both arguments, passes them in signature order, and deletes those
		/// local references once the call returns.
		/// </summary>
		public unsafe void DebugLog (string tag, string log)
		{
			if (id_debugLog_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_debugLog_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "debugLog", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_log = JNIEnv.NewString (log);
			// Argument slots live on the stack; their order must match the (String, String)
			// signature, tag first.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_log);
			JNIEnv.CallVoidMethod  (Handle, id_debugLog_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_log);
		}

		static Delegate cb_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetErrorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ErrorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_ErrorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_log, IntPtr native_t)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string log = JNIEnv.GetString (native_log, JniHandleOwnership.DoNotTransfer);
			// The throwable may be absent, so a null handle becomes a null managed reference
			// instead of a wrapper.
			global::Java.Lang.Throwable? t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable?> (native_t, JniHandleOwnership.DoNotTransfer);
			__this.ErrorLog (tag, log, t);
		}
#pragma warning restore 0169

		IntPtr id_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		/// <summary>
		/// Works like DebugLog with a third, optional Throwable argument.
		/// </summary>
		public unsafe void ErrorLog (string tag, string log, global::Java.Lang.Throwable? t)
		{
			if (id_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "errorLog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_log = JNIEnv.NewString (log);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_log);
			// A null throwable is sent as a null JNI reference; its handle belongs to t and was
			// not created here, so it is not deleted afterwards.
			__args [2] = new JValue (t == null ? IntPtr.Zero : t.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_errorLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_log);
		}

		static Delegate cb_interceptorRequest;
#pragma warning disable 0169
		static Delegate GetInterceptorRequestHandler ()
		{
			if (cb_interceptorRequest == null)
				cb_interceptorRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InterceptorRequest);
			return cb_interceptorRequest;
		}

		static IntPtr n_InterceptorRequest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned request gets a fresh local reference for Java to own, and the managed
			// object stays alive on its own side.
			return JNIEnv.ToLocalJniHandle (__this.InterceptorRequest ());
		}
#pragma warning restore 0169

		IntPtr id_interceptorRequest;
		/// <summary>
		/// Asks the Java chain for its current request; the local reference in the result is handed
		/// to the managed wrapper.
		/// </summary>
		public unsafe global::Com.Syrelin.Core.Internal.Rest.InterceptorRequest InterceptorRequest ()
		{
			if (id_interceptorRequest == IntPtr.Zero)
				id_interceptorRequest = JNIEnv.GetMethodID (class_ref, "interceptorRequest", "()Lcom/syrelin/core/internal/rest/InterceptorRequest;");
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.InterceptorRequest> (JNIEnv.CallObjectMethod (Handle, id_interceptorRequest), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_;
#pragma warning disable 0169
		static Delegate GetProceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_Handler ()
		{
			if (cb_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_ == null)
				cb_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_);
			return cb_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_;
		}

		static IntPtr n_Proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Marked non-null with !, so a null request reaches Proceed as null without any check.
			var request = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.InterceptorRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Proceed (request));
		}
#pragma warning restore 0169

		IntPtr id_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_;
		/// <summary>
		/// Sends the request to the Java chain's proceed and wraps whatever response comes back; a
		/// null Java result comes back as null, which is why the return type is nullable.
		/// </summary>
		public unsafe global::Com.Syrelin.Core.Internal.Rest.InterceptorResponse? Proceed (global::Com.Syrelin.Core.Internal.Rest.InterceptorRequest request)
		{
			if (id_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_ == IntPtr.Zero)
				id_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_ = JNIEnv.GetMethodID (class_ref, "proceed", "(Lcom/syrelin/core/internal/rest/InterceptorRequest;)Lcom/syrelin/core/internal/rest/InterceptorResponse;");
			JValue* __args = stackalloc JValue [1];
			// The cast to Java.Lang.Object reaches Handle; a null request is passed as a null JNI
			// reference.
			__args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.InterceptorResponse> (JNIEnv.CallObjectMethod (Handle, id_proceed_Lcom_syrelin_core_internal_rest_InterceptorRequest_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

	/// <summary>
	/// Same pattern as IChainInvoker for the single-method Interceptor interface: Intercept takes a
	/// chain and returns a response in either direction.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/interceptor/Interceptor", DoNotGenerateAcw=true)]
	internal class IInterceptorInvoker : global::Java.Lang.Object, IInterceptor {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/interceptor/Interceptor", typeof (IInterceptorInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static IInterceptor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInterceptor> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.rest.interceptor.Interceptor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validates the handle, then pins the runtime class as a global reference, exactly as
		/// IChainInvoker does.
		/// </summary>
		public IInterceptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_;
#pragma warning disable 0169
		static Delegate GetIntercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_Handler ()
		{
			if (cb_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_ == null)
				cb_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_);
			return cb_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_;
		}

		/// <summary>
		/// Wraps the incoming chain without taking ownership, so a managed interceptor can call
		/// back into the Java chain through IChainInvoker.
		/// </summary>
		static IntPtr n_Intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var chain = global::Java.Lang.Object.GetObject<Com.Syrelin.Core.Internal.Rest.Interceptor.IChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Intercept (chain));
		}
#pragma warning restore 0169

		IntPtr id_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_;
		/// <summary>
		/// Looks up intercept on the runtime class once, passes the chain's handle, and wraps the
		/// response, which may be null.
		/// </summary>
		public unsafe global::Com.Syrelin.Core.Internal.Rest.InterceptorResponse? Intercept (global::Com.Syrelin.Core.Internal.Rest.Interceptor.IChain chain)
		{
			if (id_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_ == IntPtr.Zero)
				id_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_ = JNIEnv.GetMethodID (class_ref, "intercept", "(Lcom/syrelin/core/internal/rest/interceptor/Chain;)Lcom/syrelin/core/internal/rest/InterceptorResponse;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (chain == null ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.InterceptorResponse> (JNIEnv.CallObjectMethod (Handle, id_intercept_Lcom_syrelin_core_internal_rest_interceptor_Chain_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
namespace Com.Syrelin.Core.Internal.Rest.Exceptions {
	/// <summary>
	/// Managed peer of a Java IllegalStateException subclass, so it can be thrown and caught as
	/// that Java type.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/internal/rest/exceptions/InvalidRequestException", DoNotGenerateAcw=true)]
	public sealed class InvalidRequestException : global::Java.Lang.IllegalStateException {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/exceptions/InvalidRequestException", typeof (InvalidRequestException));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal InvalidRequestException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Passes a zero handle to the base so no Java object is made there, then builds one
		/// through the Java (String) constructor.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe InvalidRequestException (string exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this peer, so a second
			// one is not created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_exception = JNIEnv.NewString (exception);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_exception);
				// StartCreateInstance allocates the Java object for the actual runtime type,
				// SetHandle takes over its local reference, and FinishCreateInstance then runs the
				// Java constructor with the message.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java string is freed in finally, so it is released even when creating the
				// object throws.
				JNIEnv.DeleteLocalRef (native_exception);
			}
		}

	}

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/internal/rest/exceptions/UTF8EncodingException", DoNotGenerateAcw=true)]
	public sealed class UTF8EncodingException : global::Java.IO.UnsupportedEncodingException {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/exceptions/UTF8EncodingException", typeof (UTF8EncodingException));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal UTF8EncodingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Same construction sequence as InvalidRequestException, with a message that may be null;
		/// the peer wraps a Java UnsupportedEncodingException subclass.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe UTF8EncodingException (string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				// The handle must be attached with SetHandle between the two create calls, so that
				// FinishCreateInstance runs the constructor on this same peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
