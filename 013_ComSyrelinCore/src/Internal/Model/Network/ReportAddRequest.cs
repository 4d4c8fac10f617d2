/*
 * Wraps a Java ReportAddRequest, a request model that extends BaseRequest and also holds a
 * BaseRequest value, a request id string, a ReportAddPayload, a flag for sending to the test
 * server and a ReportAddMeta. The constructor and Copy share one marshalling path. Object
 * arguments go in as their JNI handles (zero for null), and the request id becomes a temporary
 * Java string. A finally block then deletes that string and keeps the managed wrappers alive. The
 * properties, component1 to component5 and copy follow the Kotlin data class shape, and each is a
 * non-virtual call through _members whose result is wrapped or converted on return.
 */
using Android.Runtime;
using Com.Syrelin.Core.Internal.Model.Reports;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Syrelin.Core.Internal.Model.Network;

[global::Android.Runtime.Register("com/syrelin/core/internal/model/network/ReportAddRequest", DoNotGenerateAcw = true)]
public sealed partial class ReportAddRequest : global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest
{
    /// <summary>
    /// JNI class handle for ReportAddRequest; `new` hides the inherited class_ref so callers get
    /// this class and not the base one.
    /// </summary>
    internal static new IntPtr class_ref
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    /// <summary>
    /// Overrides the inherited member table so calls through JniPeerMembers resolve against
    /// ReportAddRequest rather than BaseRequest.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return _members;
        }
    }

    /// <summary>
    /// The threshold overrides report ReportAddRequest, not BaseRequest, as this peer's Java class
    /// and managed type.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return _members.ManagedPeerType;
        }
    }

    /// <summary>
    /// Passes the existing Java reference and its ownership mode on to the BaseRequest wrapper
    /// constructor.
    /// </summary>
    internal ReportAddRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    /// <summary>
    /// Returned by the Java getBaseRequest call and wrapped with GetObject; this value is read
    /// separately from the fact that this class itself extends BaseRequest.
    /// </summary>
    public unsafe global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest BaseRequest
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='getBaseRequest' and count(parameter)=0]"
        [Register("getBaseRequest", "()Lcom/syrelin/core/internal/model/network/BaseRequest;", "")]
        get
        {
            const string __id = "getBaseRequest.()Lcom/syrelin/core/internal/model/network/BaseRequest;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    /// <summary>
    /// ReportAddMeta comes from the reports package, unlike the other model types here, and is
    /// wrapped the same way.
    /// </summary>
    public unsafe global::Com.Syrelin.Core.Internal.Model.Reports.ReportAddMeta ReportAddMeta
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='getReportAddMeta' and count(parameter)=0]"
        [Register("getReportAddMeta", "()Lcom/syrelin/core/internal/model/reports/ReportAddMeta;", "")]
        get
        {
            const string __id = "getReportAddMeta.()Lcom/syrelin/core/internal/model/reports/ReportAddMeta;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Reports.ReportAddMeta>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe global::Com.Syrelin.Core.Internal.Model.Network.ReportAddPayload ReportAddPayload
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='getReportAddPayload' and count(parameter)=0]"
        [Register("getReportAddPayload", "()Lcom/syrelin/core/internal/model/network/ReportAddPayload;", "")]
        get
        {
            const string __id = "getReportAddPayload.()Lcom/syrelin/core/internal/model/network/ReportAddPayload;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            // GetObject takes over the local reference and returns a ReportAddPayload peer; the !
            // performs no null check.
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.ReportAddPayload>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe string RequestId
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='getRequestId' and count(parameter)=0]"
        [Register("getRequestId", "()Ljava/lang/String;", "")]
        get
        {
            const string __id = "getRequestId.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            // The request id comes back as a managed string; a null Java value is not caught by
            // the !.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe bool ShouldSendRequestToTestServer
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='getShouldSendRequestToTestServer' and count(parameter)=0]"
        [Register("getShouldSendRequestToTestServer", "()Z", "")]
        get
        {
            const string __id = "getShouldSendRequestToTestServer.()Z";
            // The Java boolean is returned directly as bool, with no reference to release.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
        }
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/constructor[@name='ReportAddRequest' and count(parameter)=5 and parameter[1][@type='com.syrelin.core.internal.model.network.BaseRequest'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.core.internal.model.network.ReportAddPayload'] and parameter[4][@type='boolean'] and parameter[5][@type='com.syrelin.core.internal.model.reports.ReportAddMeta']]"
    [Register(".ctor", "(Lcom/syrelin/core/internal/model/network/BaseRequest;Ljava/lang/String;Lcom/syrelin/core/internal/model/network/ReportAddPayload;ZLcom/syrelin/core/internal/model/reports/ReportAddMeta;)V", "")]
    public unsafe ReportAddRequest(global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest? baseRequest, string requestId, global::Com.Syrelin.Core.Internal.Model.Network.ReportAddPayload? reportAddPayload, bool shouldSendRequestToTestServer, global::Com.Syrelin.Core.Internal.Model.Reports.ReportAddMeta? reportAddMeta) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // When a handle is already attached the Java object exists, so the constructor stops
        // before creating another one.
        if (Handle != IntPtr.Zero)
            return;

        // Only requestId needs a temporary Java object; the other reference arguments already
        // carry handles and the flag is a primitive.
        IntPtr native_requestId = JNIEnv.NewString(requestId);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue[5];
            // Argument order must match the JNI signature: baseRequest, requestId,
            // reportAddPayload, the flag, reportAddMeta. A null wrapper is sent as a zero handle.
            __args [0] = new JniArgumentValue(baseRequest == null ? IntPtr.Zero : ((global::Java.Lang.Object) baseRequest).Handle);
            __args [1] = new JniArgumentValue(native_requestId);
            __args [2] = new JniArgumentValue(reportAddPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) reportAddPayload).Handle);
            __args [3] = new JniArgumentValue(shouldSendRequestToTestServer);
            __args [4] = new JniArgumentValue(reportAddMeta == null ? IntPtr.Zero : ((global::Java.Lang.Object) reportAddMeta).Handle);
            // Allocate first, attach the handle, then run the Java constructor with the same
            // arguments, so the peer is registered before the constructor body executes.
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/syrelin/core/internal/model/network/BaseRequest;Ljava/lang/String;Lcom/syrelin/core/internal/model/network/ReportAddPayload;ZLcom/syrelin/core/internal/model/reports/ReportAddMeta;)V", GetType (), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/syrelin/core/internal/model/network/BaseRequest;Ljava/lang/String;Lcom/syrelin/core/internal/model/network/ReportAddPayload;ZLcom/syrelin/core/internal/model/reports/ReportAddMeta;)V", this, __args);
        } finally {
            // Deletes the temporary id string even if creation throws, and keeps the three
            // wrappers alive until the JNI calls have used their handles.
            JNIEnv.DeleteLocalRef(native_requestId);
            GC.KeepAlive(baseRequest);
            GC.KeepAlive(reportAddPayload);
            GC.KeepAlive(reportAddMeta);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='component1' and count(parameter)=0 and not(@static='true')]"
    [Register("component1", "()Lcom/syrelin/core/internal/model/network/BaseRequest;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest Component1()
    {
        // component1 to component5 return the values in constructor-parameter order; this one
        // matches the BaseRequest argument.
        const string __id = "component1.()Lcom/syrelin/core/internal/model/network/BaseRequest;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='component2' and count(parameter)=0 and not(@static='true')]"
    [Register("component2", "()Ljava/lang/String;", "")]
    public unsafe string Component2()
    {
        // Second component: the request id string, as the ()Ljava/lang/String; signature shows.
        const string __id = "component2.()Ljava/lang/String;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='component3' and count(parameter)=0 and not(@static='true')]"
    [Register("component3", "()Lcom/syrelin/core/internal/model/network/ReportAddPayload;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Model.Network.ReportAddPayload Component3()
    {
        // Third component: the ReportAddPayload, wrapped through GetObject.
        const string __id = "component3.()Lcom/syrelin/core/internal/model/network/ReportAddPayload;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.ReportAddPayload>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='component4' and count(parameter)=0 and not(@static='true')]"
    [Register("component4", "()Z", "")]
    public unsafe bool Component4()
    {
        const string __id = "component4.()Z";
        // Fourth component: the test-server flag as a primitive boolean.
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='component5' and count(parameter)=0 and not(@static='true')]"
    [Register("component5", "()Lcom/syrelin/core/internal/model/reports/ReportAddMeta;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Model.Reports.ReportAddMeta Component5()
    {
        // Fifth component: the ReportAddMeta from the reports package.
        const string __id = "component5.()Lcom/syrelin/core/internal/model/reports/ReportAddMeta;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Reports.ReportAddMeta>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddRequest']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='com.syrelin.core.internal.model.network.BaseRequest'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.core.internal.model.network.ReportAddPayload'] and parameter[4][@type='boolean'] and parameter[5][@type='com.syrelin.core.internal.model.reports.ReportAddMeta'] and not(@static='true')]"
    [Register("copy", "(Lcom/syrelin/core/internal/model/network/BaseRequest;Ljava/lang/String;Lcom/syrelin/core/internal/model/network/ReportAddPayload;ZLcom/syrelin/core/internal/model/reports/ReportAddMeta;)Lcom/syrelin/core/internal/model/network/ReportAddRequest;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Model.Network.ReportAddRequest Copy(global::Com.Syrelin.Core.Internal.Model.Network.BaseRequest? baseRequest, string requestId, global::Com.Syrelin.Core.Internal.Model.Network.ReportAddPayload? reportAddPayload, bool shouldSendRequestToTestServer, global::Com.Syrelin.Core.Internal.Model.Reports.ReportAddMeta? reportAddMeta)
    {
        // Calls the Java copy method on this object with all five values and wraps whichever
        // ReportAddRequest it returns; this wrapper is not changed by the code here.
        const string __id = "copy.(Lcom/syrelin/core/internal/model/network/BaseRequest;Ljava/lang/String;Lcom/syrelin/core/internal/model/network/ReportAddPayload;ZLcom/syrelin/core/internal/model/reports/ReportAddMeta;)Lcom/syrelin/core/internal/model/network/ReportAddRequest;";
        IntPtr native_requestId = JNIEnv.NewString(requestId);
        try {
            // Arguments are laid out exactly as in the constructor, with null wrappers sent as
            // zero handles.
            JniArgumentValue* __args = stackalloc JniArgumentValue[5];
            __args [0] = new JniArgumentValue(baseRequest == null ? IntPtr.Zero : ((global::Java.Lang.Object) baseRequest).Handle);
            __args [1] = new JniArgumentValue(native_requestId);
            __args [2] = new JniArgumentValue(reportAddPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) reportAddPayload).Handle);
            __args [3] = new JniArgumentValue(shouldSendRequestToTestServer);
            __args [4] = new JniArgumentValue(reportAddMeta == null ? IntPtr.Zero : ((global::Java.Lang.Object) reportAddMeta).Handle);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
            // The return sits inside try, so the finally still frees requestId's Java string after
            // GetObject has wrapped the result.
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.ReportAddRequest>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        } finally {
            // Same cleanup as the constructor: the temporary string is released and the passed
            // wrappers are kept alive past the call.
            JNIEnv.DeleteLocalRef(native_requestId);
            GC.KeepAlive(baseRequest);
            GC.KeepAlive(reportAddPayload);
            GC.KeepAlive(reportAddMeta);
        }
    }

    /// <summary>
    /// Static member table that binds the ReportAddRequest Java class to this type; the
    /// constructor, copy and getters resolve their method IDs through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/network/ReportAddRequest", typeof(ReportAddRequest));
}
