/*
 * Wraps a Java ReportAddResponse that carries a single success flag. The constructor creates the
 * Java object by allocating it, attaching the handle and then running the Java constructor.
 * IsSuccess, Component1 and Copy reach the Java getters and the copy method through non-virtual
 * JNI calls on _members. All values are primitive booleans, so no temporary references and no
 * try/finally cleanup are needed.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Syrelin.Core.Internal.Model.Network;

[global::Android.Runtime.Register("com/syrelin/core/internal/model/network/ReportAddResponse", DoNotGenerateAcw = true)]
public sealed partial class ReportAddResponse : global::Java.Lang.Object
{
    /// <summary>
    /// JNI class handle read from _members.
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
    /// Gives the base class this type's member table, so lookups resolve against ReportAddResponse.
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
    /// Wraps an existing Java ReportAddResponse, such as a result handed back from Java code.
    /// </summary>
    internal ReportAddResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddResponse']/constructor[@name='ReportAddResponse' and count(parameter)=1 and parameter[1][@type='boolean']]"
    [Register(".ctor", "(Z)V", "")]
    public unsafe ReportAddResponse(bool isSuccess) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Stops early when a handle is already attached, so no second Java object is created.
        if (Handle != IntPtr.Zero)
            return;

        // One stack slot holds the flag; there is nothing to free, so no finally block is needed.
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue(isSuccess);
        // Allocation, handle attachment and the constructor call happen in that order, so the peer
        // is registered before the Java constructor runs.
        var __r = _members.InstanceMethods.StartCreateInstance("(Z)V", GetType (), __args);
        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("(Z)V", this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddResponse']/method[@name='component1' and count(parameter)=0 and not(@static='true')]"
    [Register("component1", "()Z", "")]
    public unsafe bool Component1()
    {
        // component1 returns the only constructor value, the success flag.
        const string __id = "component1.()Z";
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddResponse']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='boolean'] and not(@static='true')]"
    [Register("copy", "(Z)Lcom/syrelin/core/internal/model/network/ReportAddResponse;", "")]
    public unsafe global::Com.Syrelin.Core.Internal.Model.Network.ReportAddResponse Copy(bool isSuccess)
    {
        // Asks the Java object for a copy with the given flag and wraps the returned object; this
        // code does not change the current instance.
        const string __id = "copy.(Z)Lcom/syrelin/core/internal/model/network/ReportAddResponse;";
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue(isSuccess);
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Network.ReportAddResponse>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }

    public unsafe bool IsSuccess
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.network']/class[@name='ReportAddResponse']/method[@name='isSuccess' and count(parameter)=0 and not(@static='true')]"
        [Register("isSuccess", "()Z", "")]
        get
        {
            const string __id = "isSuccess.()Z";
            // isSuccess keeps the Java boolean getter name, and the property maps onto it
            // directly.
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
        }
    }

    /// <summary>
    /// Static table that binds the Java class path to ReportAddResponse for all the member lookups
    /// above.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/network/ReportAddResponse", typeof(ReportAddResponse));
}
