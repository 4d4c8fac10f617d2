/*
 * Managed peer for the Java Request class, which holds eleven values: a request type, string
 * headers, a JSON body, a content type, a URI, an int timeout, an interceptor list, an encryption
 * key and three booleans. The constructor and Copy marshal the same eleven arguments in the same
 * order. Both convert headers, content type and interceptors to temporary Java references that are
 * freed afterwards. Every property and ComponentN method reads one value back by calling the Java
 * method directly and converting the result; the managed side keeps no field values of its own.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/rest/Request", DoNotGenerateAcw=true)]
	public sealed class Request : global::Java.Lang.Object {
    /// <summary>
    /// Binds this type to the Java class name; every constructor, getter and copy call below
    /// resolves its JNI method through these members.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/rest/Request", typeof (Request));

    internal static IntPtr class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java Request handle without running a Java constructor; ownership of the
    /// reference follows transfer.
    /// </summary>
    internal Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "(Lcom/syrelin/core/internal/rest/RequestType;Ljava/util/Map;Lorg/json/JSONObject;Ljava/lang/String;Landroid/net/Uri;IZLjava/util/List;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;ZZ)V", "")]
    public unsafe Request (global::Com.Syrelin.Core.Internal.Rest.RequestType requestType, global::System.Collections.Generic.IDictionary<string, string> headers, global::Org.Json.JSONObject requestBody, string contentType, global::Android.Net.Uri uri, int timeOut, bool shouldLogRequest, global::System.Collections.Generic.IList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor> interceptors, global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey networkDataEncryptionKey, bool shouldCloseConnectionAfterRequest, bool shouldAuthenticateRequest) : base ((nint) 0, JniHandleOwnership.DoNotTransfer)
    {
        // Returns early when a Java instance is already attached, so no second Java Request is
        // made.
        if (Handle != IntPtr.Zero) return;

        // Headers, content type and interceptors have no Java handle of their own, so they are
        // converted into new local references here; the finally block deletes all three whether or
        // not construction succeeds.
        var native_headers = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);

        IntPtr native_contentType = JNIEnv.NewString (contentType);
        var native_interceptors = Android.Runtime.JavaList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor>.ToLocalJniHandle (interceptors);
        try {
            // Eleven slots in the exact order of the JNI signature. Reordering passes values to
            // the wrong Java parameter, and because three are booleans, swapping shouldLogRequest
            // with shouldAuthenticateRequest would not fail but would silently exchange their
            // meanings.
            JniArgumentValue* __args = stackalloc JniArgumentValue [11];
            // Peer-typed arguments pass their existing handle directly, or a null reference when
            // the argument is null; nothing here rejects null.
            __args [0] = new JniArgumentValue (requestType == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestType).Handle);
            __args [1] = new JniArgumentValue (native_headers);
            __args [2] = new JniArgumentValue (requestBody == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestBody).Handle);
            __args [3] = new JniArgumentValue (native_contentType);
            __args [4] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
            __args [5] = new JniArgumentValue (timeOut);
            __args [6] = new JniArgumentValue (shouldLogRequest);
            __args [7] = new JniArgumentValue (native_interceptors);
            __args [8] = new JniArgumentValue (networkDataEncryptionKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkDataEncryptionKey).Handle);
            __args [9] = new JniArgumentValue (shouldCloseConnectionAfterRequest);
            __args [10] = new JniArgumentValue (shouldAuthenticateRequest);
            // StartCreateInstance and FinishCreateInstance must use the same signature and
            // arguments, with SetHandle in between so the new Java object belongs to this peer.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/internal/rest/RequestType;Ljava/util/Map;Lorg/json/JSONObject;Ljava/lang/String;Landroid/net/Uri;IZLjava/util/List;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;ZZ)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/internal/rest/RequestType;Ljava/util/Map;Lorg/json/JSONObject;Ljava/lang/String;Landroid/net/Uri;IZLjava/util/List;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;ZZ)V", this, __args);
        } finally {
            // Only the three converted references are deleted here; the other arguments' handles
            // belong to their own peers and are kept alive instead of freed.
            JNIEnv.DeleteLocalRef (native_headers);
            JNIEnv.DeleteLocalRef (native_contentType);
            JNIEnv.DeleteLocalRef (native_interceptors);
            // KeepAlive holds each managed argument until after the Java call, since only raw
            // handles were placed in __args; contentType needs none because NewString already made
            // a separate Java string.
            global::System.GC.KeepAlive (requestType);
            global::System.GC.KeepAlive (headers);
            global::System.GC.KeepAlive (requestBody);
            global::System.GC.KeepAlive (uri);
            global::System.GC.KeepAlive (interceptors);
            global::System.GC.KeepAlive (networkDataEncryptionKey);
        }
    }

    /// <summary>
    /// Each getter calls the Java method non-virtually on this instance and converts the returned
    /// local reference, which TransferLocalRef lets the conversion consume.
    /// </summary>
    public unsafe string ContentType {
        [Register ("getContentType", "()Ljava/lang/String;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContentType.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Each read makes a fresh JNI call and conversion, so code that uses the headers repeatedly
    /// can hold the returned dictionary instead of re-reading the property.
    /// </summary>
    public unsafe global::System.Collections.Generic.IDictionary<string, string> Headers {
        [Register ("getHeaders", "()Ljava/util/Map;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHeaders.()Ljava/util/Map;", this, null);
            return Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Converted with the same JavaList element type, IInterceptor, that the constructor used to
    /// send the list.
    /// </summary>
    public unsafe global::System.Collections.Generic.IList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor> Interceptors {
        [Register ("getInterceptors", "()Ljava/util/List;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInterceptors.()Ljava/util/List;", this, null);
            return Android.Runtime.JavaList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// The key comes back through GetObject as the same peer type the constructor accepted.
    /// </summary>
    public unsafe global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey NetworkDataEncryptionKey {
        [Register ("getNetworkDataEncryptionKey", "()Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getNetworkDataEncryptionKey.()Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;", this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    public unsafe global::Org.Json.JSONObject RequestBody {
        [Register ("getRequestBody", "()Lorg/json/JSONObject;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRequestBody.()Lorg/json/JSONObject;", this, null);
            // The body is returned as an Org.Json.JSONObject peer, so reading its fields means
            // further JNI calls.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    public unsafe global::Com.Syrelin.Core.Internal.Rest.RequestType RequestType {
        [Register ("getRequestType", "()Lcom/syrelin/core/internal/rest/RequestType;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRequestType.()Lcom/syrelin/core/internal/rest/RequestType;", this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.RequestType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Boolean and int getters return the primitive result directly, with no reference to release.
    /// </summary>
    public unsafe bool ShouldAuthenticateRequest {
        [Register ("getShouldAuthenticateRequest", "()Z", "")]
        get {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShouldAuthenticateRequest.()Z", this, null);
        }
    }

    public unsafe bool ShouldCloseConnectionAfterRequest {
        [Register ("getShouldCloseConnectionAfterRequest", "()Z", "")]
        get {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShouldCloseConnectionAfterRequest.()Z", this, null);
        }
    }

    public unsafe bool ShouldLogRequest {
        [Register ("getShouldLogRequest", "()Z", "")]
        get {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShouldLogRequest.()Z", this, null);
        }
    }

    /// <summary>
    /// Returned as the raw Java int, with no unit conversion.
    /// </summary>
    public unsafe int TimeOut {
        [Register ("getTimeOut", "()I", "")]
        get {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getTimeOut.()I", this, null);
        }
    }

    public unsafe global::Android.Net.Uri Uri {
        [Register ("getUri", "()Landroid/net/Uri;", "")]
        get {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUri.()Landroid/net/Uri;", this, null);
            return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// The ComponentN methods mirror the constructor order: each return type matches the Nth
    /// constructor parameter. Component1 gives a RequestType and Component6 an int, while
    /// Component7, Component10 and Component11 all return bool and are told apart only by position.
    /// </summary>
    [Register ("component1", "()Lcom/syrelin/core/internal/rest/RequestType;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Rest.RequestType Component1 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lcom/syrelin/core/internal/rest/RequestType;", this, null);
        return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.RequestType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Component10 and Component11 appear here in name order, but their types match the tenth and
    /// eleventh constructor parameters, the two trailing booleans.
    /// </summary>
    [Register ("component10", "()Z", "")]
    public unsafe bool Component10 ()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component10.()Z", this, null);
    }

    [Register ("component11", "()Z", "")]
    public unsafe bool Component11 ()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component11.()Z", this, null);
    }

    [Register ("component2", "()Ljava/util/Map;", "")]
    public unsafe global::System.Collections.Generic.IDictionary<string, string> Component2 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/util/Map;", this, null);
        return Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register ("component3", "()Lorg/json/JSONObject;", "")]
    public unsafe global::Org.Json.JSONObject Component3 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Lorg/json/JSONObject;", this, null);
        return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register ("component4", "()Ljava/lang/String;", "")]
    public unsafe string Component4 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register ("component5", "()Landroid/net/Uri;", "")]
    public unsafe global::Android.Net.Uri Component5 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Landroid/net/Uri;", this, null);
        return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register ("component6", "()I", "")]
    public unsafe int Component6 ()
    {
        return _members.InstanceMethods.InvokeNonvirtualInt32Method ("component6.()I", this, null);
    }

    [Register ("component7", "()Z", "")]
    public unsafe bool Component7 ()
    {
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component7.()Z", this, null);
    }

    /// <summary>
    /// Component8 returns the interceptor list in the same form as the Interceptors property.
    /// </summary>
    [Register ("component8", "()Ljava/util/List;", "")]
    public unsafe global::System.Collections.Generic.IList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor> Component8 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component8.()Ljava/util/List;", this, null);
        return Android.Runtime.JavaList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register ("component9", "()Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey Component9 ()
    {
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component9.()Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;", this, null);
        return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Copy takes all eleven values and returns the peer for the Java object that copy gives back.
    /// There are no defaults, so to change only the timeout a caller passes the current values for
    /// the other ten, as in Copy(RequestType, Headers, RequestBody, ContentType, Uri, 30,
    /// ShouldLogRequest, Interceptors, NetworkDataEncryptionKey, ShouldCloseConnectionAfterRequest,
    /// ShouldAuthenticateRequest).
    /// </summary>
    [Register ("copy", "(Lcom/syrelin/core/internal/rest/RequestType;Ljava/util/Map;Lorg/json/JSONObject;Ljava/lang/String;Landroid/net/Uri;IZLjava/util/List;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;ZZ)Lcom/syrelin/core/internal/rest/Request;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Rest.Request Copy (global::Com.Syrelin.Core.Internal.Rest.RequestType requestType, global::System.Collections.Generic.IDictionary<string, string> headers, global::Org.Json.JSONObject requestBody, string contentType, global::Android.Net.Uri uri, int timeOut, bool shouldLogRequest, global::System.Collections.Generic.IList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor> interceptors, global::Com.Syrelin.Core.Internal.Model.NetworkDataEncryptionKey networkDataEncryptionKey, bool shouldCloseConnectionAfterRequest, bool shouldAuthenticateRequest)
    {
        // Same conversions as the constructor, in the same order, freed in the finally block
        // below.
        var native_headers = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
        IntPtr native_contentType = JNIEnv.NewString (contentType);
        var native_interceptors = Android.Runtime.JavaList<global::Com.Syrelin.Core.Internal.Rest.Interceptor.IInterceptor>.ToLocalJniHandle (interceptors);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [11];
            __args [0] = new JniArgumentValue (requestType == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestType).Handle);
            __args [1] = new JniArgumentValue (native_headers);
            __args [2] = new JniArgumentValue (requestBody == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestBody).Handle);
            __args [3] = new JniArgumentValue (native_contentType);
            __args [4] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
            __args [5] = new JniArgumentValue (timeOut);
            __args [6] = new JniArgumentValue (shouldLogRequest);
            __args [7] = new JniArgumentValue (native_interceptors);
            __args [8] = new JniArgumentValue (networkDataEncryptionKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkDataEncryptionKey).Handle);
            __args [9] = new JniArgumentValue (shouldCloseConnectionAfterRequest);
            __args [10] = new JniArgumentValue (shouldAuthenticateRequest);
            // Unlike the constructor, no handle is bound to this peer: the returned local
            // reference is handed to GetObject, which yields the managed Request for it.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lcom/syrelin/core/internal/rest/RequestType;Ljava/util/Map;Lorg/json/JSONObject;Ljava/lang/String;Landroid/net/Uri;IZLjava/util/List;Lcom/syrelin/core/internal/model/NetworkDataEncryptionKey;ZZ)Lcom/syrelin/core/internal/rest/Request;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Rest.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            // Cleanup mirrors the constructor: the three converted references are deleted and the
            // other arguments are kept alive until the call returns.
            JNIEnv.DeleteLocalRef (native_headers);
            JNIEnv.DeleteLocalRef (native_contentType);
            JNIEnv.DeleteLocalRef (native_interceptors);
            global::System.GC.KeepAlive (requestType);
            global::System.GC.KeepAlive (headers);
            global::System.GC.KeepAlive (requestBody);
            global::System.GC.KeepAlive (uri);
            global::System.GC.KeepAlive (interceptors);
            global::System.GC.KeepAlive (networkDataEncryptionKey);
        }
    }
    }
}
