/*
 * Exposes a set of Java classes to C# by forwarding each call across JNI to the matching Java
 * method. Every class holds one static XAPeerMembers table keyed by its Java class name, and each
 * method finds its Java target through that table with a "name.signature" key. Arguments are
 * packed into a stack buffer of JniArgumentValue, the call is made, and the result is wrapped as a
 * peer or converted to a .NET string or long. Strings and arrays passed in become Java local
 * references that are deleted in finally blocks, and managed peers passed in are held with
 * GC.KeepAlive until the call returns. ReflectionUtils, RestUtilKt and TimeUtilsKt offer only
 * static calls, ConfigurationCache can be constructed and has one instance method, and
 * UserRegistrationHandlerKt and RestUtilKt.WhenMappings carry only the peer plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Syrelin.Core.Internal.Utils {

	/// <summary>
	/// Binds a Java class whose two static methods take a method name, an array of parameter
	/// classes and an array of arguments, and return an Object. DoNotGenerateAcw=true tells the
	/// Android build to use the existing Java class and not to emit a Java wrapper for this C#
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/utils/ReflectionUtils", DoNotGenerateAcw=true)]
	public sealed class ReflectionUtils : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table. The new modifier
		/// hides the base class_ref, so code in this type resolves to this Java class and not to
		/// java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The attributes hide this from the debugger and from ordinary IntelliSense. The override
		/// hands the base Java.Lang.Object this class's member table, so inherited calls resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for. The class is sealed, so the runtime type of any
		/// instance is always ThresholdType.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, here typeof(ReflectionUtils).
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference. transfer says
		/// whether the wrapper takes over the incoming JNI reference or leaves it with the caller.
		/// There is no public constructor, so code outside the assembly can only receive instances,
		/// never create them.
		/// </summary>
		internal ReflectionUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type from the Java class name in slash form. StaticMethods and
		/// InstanceMethods use it to find Java methods by their "name.signature" key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/utils/ReflectionUtils", typeof (global::Com.Syrelin.Core.Internal.Utils.ReflectionUtils));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='ReflectionUtils']/method[@name='invokeInstance' and count(parameter)=4 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Class[]'] and parameter[4][@type='java.lang.Object[]']]"
		[global::Android.Runtime.Register ("invokeInstance", "(Ljava/lang/Object;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object InvokeInstance (global::Java.Lang.Object? target, string? methodName, global::Java.Lang.Class?[]? types, global::Java.Lang.Object?[]? args)
		{
			// The name and both arrays become fresh Java local references before the try, so the
			// finally can delete them whatever happens inside. The target is already a peer and is
			// passed by its existing handle. Example: for target t, name "run", one Class and one
			// Object, the call sends four JNI values: t's handle, a new jstring, and two new Java
			// arrays of length 1.
			IntPtr native_methodName = global::Android.Runtime.JNIEnv.NewString (methodName);
			// NewArray builds a Java array with one slot per managed element, in the same order.
			IntPtr native_types = global::Android.Runtime.JNIEnv.NewArray (types);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				// The four slots match the four parameters of the JNI signature, in order.
				// stackalloc keeps them off the heap, and they vanish when the method returns.
				// That is enough because the Java side reads them only during the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null target becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (target == null ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
				__args [1] = new JniArgumentValue (native_methodName);
				__args [2] = new JniArgumentValue (native_types);
				__args [3] = new JniArgumentValue (native_args);
				// The key is the Java method name, a dot, and its JNI signature. In the signature,
				// L...; is an object type, [ marks an array, and the part after ) is the return
				// type, here java.lang.Object. invokeInstance works on a target but is itself a
				// static Java method, so the call goes through StaticMethods with the target as
				// the first argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("invokeInstance.(Ljava/lang/Object;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;", __args);
				// GetObject wraps the returned local reference in a Java.Lang.Object peer.
				// TransferLocalRef gives the peer ownership of that reference, so nothing here
				// deletes it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The name jstring is deleted unconditionally, including when the Java call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_methodName);
				// CopyArray copies the Java array's elements back into the caller's managed array,
				// so element changes made on the Java side show up in types. The copy must run
				// before DeleteLocalRef, because the handle is invalid after deletion. Both steps
				// run only when a managed array was passed.
				if (types != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_types, types);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_types);
				}
				// The same copy-back is done for args, so an element replaced by Java code is
				// reflected in the caller's array.
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				// KeepAlive keeps the target and both arrays reachable up to this point. Without
				// it, a finalizer could release their Java handles while the JNI call still uses
				// them.
				global::System.GC.KeepAlive (target);
				global::System.GC.KeepAlive (types);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='ReflectionUtils']/method[@name='invokeStatic' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Class[]'] and parameter[4][@type='java.lang.Object[]']]"
		[global::Android.Runtime.Register ("invokeStatic", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object InvokeStatic (string? className, string? methodName, global::Java.Lang.Class?[]? types, global::Java.Lang.Object?[]? args)
		{
			// Follows the same steps as InvokeInstance, except the first argument is a class name
			// string rather than an object. Two jstrings are therefore created, and both are
			// deleted in the finally.
			IntPtr native_className = global::Android.Runtime.JNIEnv.NewString (className);
			IntPtr native_methodName = global::Android.Runtime.JNIEnv.NewString (methodName);
			IntPtr native_types = global::Android.Runtime.JNIEnv.NewArray (types);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The class name goes across as a jstring, the same way methodName does.
				__args [0] = new JniArgumentValue (native_className);
				__args [1] = new JniArgumentValue (native_methodName);
				__args [2] = new JniArgumentValue (native_types);
				__args [3] = new JniArgumentValue (native_args);
				// This signature differs from invokeInstance only in the first parameter, which is
				// Ljava/lang/String; instead of Ljava/lang/Object;.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("invokeStatic.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Each of the two string references is independent, so the order in which they are
				// deleted does not matter.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_className);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_methodName);
				if (types != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_types, types);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_types);
				}
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				// Only the arrays need KeepAlive here. The two inputs are plain .NET strings whose
				// Java copies were already made and freed.
				global::System.GC.KeepAlive (types);
				global::System.GC.KeepAlive (args);
			}
		}

	}

	/// <summary>
	/// Binds a Java class of integer and string constants and static helpers. The helpers build a
	/// BaseRequest, a RequestBuilder, a Uri.Builder or a JsonBuilder from an SdkInstance and
	/// related objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/utils/RestUtilKt", DoNotGenerateAcw=true)]
	public sealed class RestUtilKt : global::Java.Lang.Object {

		/// <summary>
		/// C# compiles const values into each call site as literals, and the Register attribute
		/// only records the Java field name. If the Java value changes, this copy must be edited by
		/// hand and callers rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("DEFAULT_NETWORK_FAILURE_ERROR_CODE")]
		public const int DefaultNetworkFailureErrorCode = -100;

		[global::Android.Runtime.Register ("DEFAULT_NETWORK_FAILURE_MESSAGE")]
		public const string DefaultNetworkFailureMessage = "";

		/// <summary>
		/// 403 matches the HTTP status code Forbidden.
		/// </summary>
		[global::Android.Runtime.Register ("FORBIDDEN_INVALID_JWT_FAILURE_ERROR_CODE")]
		public const int ForbiddenInvalidJwtFailureErrorCode = 403;

		/// <summary>
		/// This constant, like DefaultNetworkFailureErrorCode, is negative and so lies outside the
		/// range of HTTP status codes.
		/// </summary>
		[global::Android.Runtime.Register ("INTERCEPTOR_FLOW_FAILURE_ERROR_CODE")]
		public const int InterceptorFlowFailureErrorCode = -99;

		/// <summary>
		/// 401 matches the HTTP status code Unauthorized.
		/// </summary>
		[global::Android.Runtime.Register ("UNAUTHORISED_FAILURE_ERROR_CODE")]
		public const int UnauthorisedFailureErrorCode = 401;

		/// <summary>
		/// A nested peer with its own member table and no callable members. It lets the runtime
		/// wrap instances of the Java nested class whose name uses $.
		/// </summary>
		[global::Android.Runtime.Register ("com/syrelin/core/internal/utils/RestUtilKt$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// Resolves against RestUtilKt$WhenMappings, a different Java class from the enclosing
			/// RestUtilKt, because it reads this nested type's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This constructor only wraps an existing reference, so C# code can never create a
			/// WhenMappings.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The member table is keyed by the $-qualified Java name and paired with the nested
			/// managed type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/utils/RestUtilKt$WhenMappings", typeof (global::Com.Syrelin.Core.Internal.Utils.RestUtilKt.WhenMappings));
		}

		/// <summary>
		/// Returns RestUtilKt's own class handle. It has the same name as WhenMappings.class_ref
		/// but is separate from it, because each reads its own _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime can create this wrapper. Every useful member of RestUtilKt is static or
		/// const.
		/// </summary>
		internal RestUtilKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This member table is what every static helper below uses to find its Java method.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/utils/RestUtilKt", typeof (global::Com.Syrelin.Core.Internal.Utils.RestUtilKt));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='RestUtilKt']/method[@name='getBaseRequest' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("getBaseRequest", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/network/BaseRequest;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest GetBaseRequest (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Both inputs are existing peers passed by handle, so unlike ReflectionUtils nothing
			// is allocated, and the finally only needs KeepAlive. The try has no catch, so a Java
			// exception reaches the caller after the finally has run.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// The signature's return type is BaseRequest, so GetObject is asked for that
				// managed binding type.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBaseRequest.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/model/network/BaseRequest;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='RestUtilKt']/method[@name='getBaseRequestBuilder' and count(parameter)=5 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='com.syrelin.core.internal.rest.RequestType'] and parameter[3][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[4][@type='com.syrelin.core.internal.authorization.AuthorizationHandler'] and parameter[5][@type='com.syrelin.core.internal.model.NetworkDataEncryptionKey']]"
		[global::Android.Runtime.Register ("getBaseRequestBuilder", "(Landroid/net/Uri;Lcom/syrelin/core/internal/rest/RequestType;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/authorization/AuthorizationHandler;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;)Lcom/syrelin/core/internal/rest/RequestBuilder;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Rest.RequestBuilder GetBaseRequestBuilder (global::Android.Net.Uri? uri, global::Com.Syrelin.Core.Internal.Rest.RequestType? requestType, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Authorization.AuthorizationHandler? authorizationHandler, global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey? networkDataEncryptionKey)
		{
			// Each reference argument becomes its handle, or IntPtr.Zero for null, in the order of
			// the Java signature. Swapping two slots here would feed values to the wrong Java
			// parameters.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				__args [1] = new JniArgumentValue (requestType == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestType).Handle);
				__args [2] = new JniArgumentValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [3] = new JniArgumentValue (authorizationHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) authorizationHandler).Handle);
				__args [4] = new JniArgumentValue (networkDataEncryptionKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkDataEncryptionKey).Handle);
				// The Uri, RequestType, SdkInstance, AuthorizationHandler and
				// NetworkDataEncryptionKey types appear in the signature in the same order as the
				// slots above.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBaseRequestBuilder.(Landroid/net/Uri;Lcom/syrelin/core/internal/rest/RequestType;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/authorization/AuthorizationHandler;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;)Lcom/syrelin/core/internal/rest/RequestBuilder;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (uri);
				global::System.GC.KeepAlive (requestType);
				global::System.GC.KeepAlive (sdkInstance);
				global::System.GC.KeepAlive (authorizationHandler);
				global::System.GC.KeepAlive (networkDataEncryptionKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='RestUtilKt']/method[@name='getBaseRequestBuilder' and count(parameter)=6 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='com.syrelin.core.internal.rest.RequestType'] and parameter[3][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[4][@type='com.syrelin.core.internal.authorization.AuthorizationHandler'] and parameter[5][@type='com.syrelin.core.internal.model.NetworkDataEncryptionKey'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register ("getBaseRequestBuilder", "(Landroid/net/Uri;Lcom/syrelin/core/internal/rest/RequestType;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/authorization/AuthorizationHandler;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;Z)Lcom/syrelin/core/internal/rest/RequestBuilder;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Rest.RequestBuilder GetBaseRequestBuilder (global::Android.Net.Uri? uri, global::Com.Syrelin.Core.Internal.Rest.RequestType? requestType, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Authorization.AuthorizationHandler? authorizationHandler, global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey? networkDataEncryptionKey, bool shouldAuthenticateRequest)
		{
			// This overload adds a Java boolean, the Z at the end of the parameter list. Java
			// tells the two getBaseRequestBuilder overloads apart only by the signature in the
			// lookup key.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				__args [1] = new JniArgumentValue (requestType == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestType).Handle);
				__args [2] = new JniArgumentValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [3] = new JniArgumentValue (authorizationHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) authorizationHandler).Handle);
				__args [4] = new JniArgumentValue (networkDataEncryptionKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkDataEncryptionKey).Handle);
				// The bool is passed by value as a jboolean, so it needs no reference handling and
				// no KeepAlive.
				__args [5] = new JniArgumentValue (shouldAuthenticateRequest);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBaseRequestBuilder.(Landroid/net/Uri;Lcom/syrelin/core/internal/rest/RequestType;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/authorization/AuthorizationHandler;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;Z)Lcom/syrelin/core/internal/rest/RequestBuilder;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.RequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the five reference arguments are kept alive, since they are the only ones
				// with Java handles.
				global::System.GC.KeepAlive (uri);
				global::System.GC.KeepAlive (requestType);
				global::System.GC.KeepAlive (sdkInstance);
				global::System.GC.KeepAlive (authorizationHandler);
				global::System.GC.KeepAlive (networkDataEncryptionKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='RestUtilKt']/method[@name='getBaseUriBuilder' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("getBaseUriBuilder", "(Lcom/syrelin/core/internal/model/SdkInstance;)Landroid/net/Uri$Builder;", "")]
		public static unsafe global::Android.Net.Uri.Builder GetBaseUriBuilder (global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Takes a single argument. The result is wrapped as Android.Net.Uri.Builder, matching
			// Landroid/net/Uri$Builder;, where $ marks the nested Java class.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBaseUriBuilder.(Lcom/syrelin/core/internal/model/SdkInstance;)Landroid/net/Uri$Builder;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// sdkInstance is the only peer whose handle the call uses.
				global::System.GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='RestUtilKt']/method[@name='getDefaultParams' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("getDefaultParams", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/utils/JsonBuilder;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Utils.JsonBuilder GetDefaultParams (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Returns a JsonBuilder peer from this same utils namespace.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (sdkInstance == null ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDefaultParams.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/internal/utils/JsonBuilder;", __args);
				// TransferLocalRef again hands the returned reference to the new peer.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Utils.JsonBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (sdkInstance);
			}
		}

	}

	/// <summary>
	/// Binds a Java class of static time helpers. Calls with only long arguments or none have no
	/// try/finally, because there is nothing to free or keep alive.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/utils/TimeUtilsKt", DoNotGenerateAcw=true)]
	public sealed class TimeUtilsKt : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing reference only. All time helpers are static and need no instance.
		/// </summary>
		internal TimeUtilsKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This member table is used by every TimeUtilsKt method below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/utils/TimeUtilsKt", typeof (global::Com.Syrelin.Core.Internal.Utils.TimeUtilsKt));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='currentISOTime' and count(parameter)=0]"
		[global::Android.Runtime.Register ("currentISOTime", "()Ljava/lang/String;", "")]
		public static unsafe string CurrentISOTime ()
		{
			// Passing null as the argument pointer suits a Java method with no parameters.
			// GetString copies the returned jstring into a .NET string, and TransferLocalRef makes
			// it delete the Java reference afterwards.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("currentISOTime.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='currentMillis' and count(parameter)=0]"
		[global::Android.Runtime.Register ("currentMillis", "()J", "")]
		public static unsafe long CurrentMillis ()
		{
			// InvokeInt64Method returns the Java long directly as a C# long, since J in the
			// signature stands for long. No reference is created, so there is nothing to clean up.
			return _members.StaticMethods.InvokeInt64Method ("currentMillis.()J", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='currentSeconds' and count(parameter)=0]"
		[global::Android.Runtime.Register ("currentSeconds", "()J", "")]
		public static unsafe long CurrentSeconds ()
		{
			// This calls a separate Java method. No conversion between seconds and milliseconds
			// happens in C#.
			return _members.StaticMethods.InvokeInt64Method ("currentSeconds.()J", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='getTimeInISO' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("getTimeInISO", "(J)Ljava/lang/String;", "")]
		public static unsafe string GetTimeInISO (long timeMillis)
		{
			// The long travels by value in the single argument slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timeMillis);
			// The result goes through the same GetString conversion and reference release as
			// CurrentISOTime.
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getTimeInISO.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='isoStringFromSeconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("isoStringFromSeconds", "(J)Ljava/lang/String;", "")]
		public static unsafe string IsoStringFromSeconds (long seconds)
		{
			// Has the same shape as GetTimeInISO but targets a different Java method. Any
			// difference in units is handled on the Java side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (seconds);
			return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("isoStringFromSeconds.(J)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='milliSecondsFromIsoString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("milliSecondsFromIsoString", "(Ljava/lang/String;)J", "")]
		public static unsafe long MilliSecondsFromIsoString (string? isoString)
		{
			// The string is the only argument that needs a local reference. The finally deletes it
			// even if the Java method throws.
			IntPtr native_isoString = global::Android.Runtime.JNIEnv.NewString (isoString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_isoString);
				// The value is returned from inside the try, but C# still runs the finally before
				// the caller receives it.
				return _members.StaticMethods.InvokeInt64Method ("milliSecondsFromIsoString.(Ljava/lang/String;)J", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_isoString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='minutesToMillis' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("minutesToMillis", "(J)J", "")]
		public static unsafe long MinutesToMillis (long minutes)
		{
			// The conversion happens in the Java method. This wrapper only passes one long and
			// returns one long, "(J)J".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (minutes);
			return _members.StaticMethods.InvokeInt64Method ("minutesToMillis.(J)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='secondsFromIsoString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("secondsFromIsoString", "(Ljava/lang/String;)J", "")]
		public static unsafe long SecondsFromIsoString (string? isoString)
		{
			// Follows the same steps as MilliSecondsFromIsoString against a different Java method,
			// and deletes the string reference in the finally the same way.
			IntPtr native_isoString = global::Android.Runtime.JNIEnv.NewString (isoString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_isoString);
				return _members.StaticMethods.InvokeInt64Method ("secondsFromIsoString.(Ljava/lang/String;)J", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_isoString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='TimeUtilsKt']/method[@name='secondsToMillis' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("secondsToMillis", "(J)J", "")]
		public static unsafe long SecondsToMillis (long seconds)
		{
			// A single long goes in and a single long comes out. The arithmetic happens in Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (seconds);
			return _members.StaticMethods.InvokeInt64Method ("secondsToMillis.(J)J", __args);
		}
	}
}

namespace Com.Syrelin.Core.Internal.User.Registration {

	/// <summary>
	/// Binds a Java class through peer plumbing only. No methods or fields are bound, so C# can
	/// hold references to it but cannot call into it.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/user/registration/UserRegistrationHandlerKt", DoNotGenerateAcw=true)]
	public sealed class UserRegistrationHandlerKt : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal UserRegistrationHandlerKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the Java class name under the user/registration package.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/user/registration/UserRegistrationHandlerKt", typeof (global::Com.Syrelin.Core.Internal.User.Registration.UserRegistrationHandlerKt));
	}
}

namespace Com.Syrelin.Core.Internal.Storage {

	/// <summary>
	/// Unlike the other classes here, this one has a public constructor that creates a new Java
	/// object, and an instance method.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/ConfigurationCache", DoNotGenerateAcw=true)]
	public sealed class ConfigurationCache : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The public constructor below creates a new one
		/// instead.
		/// </summary>
		internal ConfigurationCache (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// InstanceMethods on this table serves both the constructor and AddIntegration.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/storage/ConfigurationCache", typeof (global::Com.Syrelin.Core.Internal.Storage.ConfigurationCache));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='ConfigurationCache']/constructor[@name='ConfigurationCache' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfigurationCache () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passing IntPtr.Zero to the base leaves Handle empty for ordinary C# construction. If
			// Handle is already set, this managed object is being built for an existing Java
			// object, and no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object for the runtime type GetType(), using
			// the no-argument constructor signature "()V". The null means no arguments.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle ties the new local reference to this peer and takes ownership of it. This
			// happens before FinishCreateInstance, so the Java constructor runs on an object that
			// is already linked to this C# instance.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			// FinishCreateInstance runs the Java no-argument constructor, which completes the
			// object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='ConfigurationCache']/method[@name='addIntegration' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.IntegrationMeta']]"
		[global::Android.Runtime.Register ("addIntegration", "(Lcom/syrelin/core/internal/model/IntegrationMeta;)V", "")]
		public unsafe void AddIntegration (global::Com.Syrelin.Core.Internal.Model.IntegrationMeta? meta)
		{
			// InvokeNonvirtualVoidMethod calls ConfigurationCache's own addIntegration on this
			// object's handle, and V marks the void return. The class is sealed, so no C# subclass
			// can replace that implementation.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (meta == null ? IntPtr.Zero : ((global::Java.Lang.Object) meta).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addIntegration.(Lcom/syrelin/core/internal/model/IntegrationMeta;)V", this, __args);
			} finally {
				// Keeps meta's handle valid until the Java call has returned.
				global::System.GC.KeepAlive (meta);
			}
		}

	}
}
