/*
 * Wraps a Java WhereClause: a selection string plus an optional array of selection arguments, the
 * filter type that QueryParams accepts. The constructor marshals both values to JNI, allocates the
 * Java object, attaches the handle and then runs the Java constructor, releasing the temporary
 * references in finally. Selection and GetSelectionArgs read the values back through non-virtual
 * JNI calls on _members.
 */
using Android.Runtime;
using Com.Syrelin.Core.Internal.Model.Network;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Syrelin.Core.Internal.Model.Database;

[global::Android.Runtime.Register("com/syrelin/core/internal/model/database/WhereClause", DoNotGenerateAcw = true)]
public sealed partial class WhereClause : global::Java.Lang.Object
{
    /// <summary>
    /// JNI class handle for WhereClause, resolved through _members.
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
    /// Points the base class at this type's member table, so member lookups use the WhereClause
    /// Java class.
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
    /// Wraps an existing Java WhereClause handle, for instance the one that QueryParams.WhereClause
    /// returns.
    /// </summary>
    internal WhereClause(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    public unsafe string Selection
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='WhereClause']/method[@name='getSelection' and count(parameter)=0]"
        [Register("getSelection", "()Ljava/lang/String;", "")]
        get
        {
            const string __id = "getSelection.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            // Converts the Java string to a managed one and drops the local reference; the ! does
            // not make a null result non-null.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='WhereClause']/constructor[@name='WhereClause' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String[]']]"
    [Register(".ctor", "(Ljava/lang/String;[Ljava/lang/String;)V", "")]
    public unsafe WhereClause(string selection, string[]? selectionArgs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Skips creating a Java object when this peer already has a handle.
        if (Handle != IntPtr.Zero)
            return;

        IntPtr native_selection = JNIEnv.NewString(selection);
        // A null selectionArgs yields no Java array, which is why the finally copies and deletes
        // it only when the managed array is non-null.
        IntPtr native_selectionArgs = JNIEnv.NewArray(selectionArgs);
        try {
            // Two stack slots, in signature order: the selection string, then the argument array.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue(native_selection);
            __args [1] = new JniArgumentValue(native_selectionArgs);
            var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;[Ljava/lang/String;)V", GetType (), __args);
            // The handle is attached between allocation and the constructor call, so the peer is
            // known while the Java constructor runs.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;[Ljava/lang/String;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef(native_selection);
            if (selectionArgs != null) {
                // Copies element values back from the Java array into selectionArgs before the
                // Java array is released.
                JNIEnv.CopyArray(native_selectionArgs, selectionArgs);
                JNIEnv.DeleteLocalRef(native_selectionArgs);
            }
            // Keeps selectionArgs alive until the JNI calls that used its Java counterpart have
            // returned.
            GC.KeepAlive(selectionArgs);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='WhereClause']/method[@name='getSelectionArgs' and count(parameter)=0]"
    [Register("getSelectionArgs", "()[Ljava/lang/String;", "")]
    public unsafe string[]? GetSelectionArgs()
    {
        const string __id = "getSelectionArgs.()[Ljava/lang/String;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        // Builds a managed string[] from the returned Java array and releases the local reference;
        // the cast keeps the result nullable.
        return (string[]?) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
    }

    /// <summary>
    /// Static table that binds the WhereClause Java class path to this type for the constructor and
    /// getters.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/database/WhereClause", typeof(WhereClause));
}
