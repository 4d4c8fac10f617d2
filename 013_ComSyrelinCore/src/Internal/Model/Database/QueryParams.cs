/*
 * Wraps a Java QueryParams object that carries the parts of a database query: a column projection,
 * a WhereClause, group-by, having and order-by strings, and an integer limit. The public
 * constructor turns the managed arguments into JNI strings and a Java string array. It then
 * creates the Java object in steps (allocate, attach the handle, run the constructor) and frees
 * the temporary local references in a finally block. Each getter calls the matching Java getter
 * non-virtually and converts the result back: strings through JNIEnv.GetString, the WhereClause
 * through GetObject, the projection through GetArray, and the limit as a plain int.
 */
using Android.Runtime;
using Com.Syrelin.Core.Internal.Model.Network;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Syrelin.Core.Internal.Model.Database;

[global::Android.Runtime.Register("com/syrelin/core/internal/model/database/QueryParams", DoNotGenerateAcw = true)]
public sealed partial class QueryParams : global::Java.Lang.Object
{
    /// <summary>
    /// JNI class handle of the Java QueryParams class, read from _members.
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
    /// Supplies this class's member table to the base, so JniPeerMembers lookups resolve against
    /// QueryParams.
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
    /// Both threshold overrides point the base class at this Java class and managed type, both
    /// taken from _members.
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
    /// Wraps a Java QueryParams that already exists, for example one returned from a Java call;
    /// transfer decides who owns javaReference.
    /// </summary>
    internal QueryParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    public unsafe string GroupBy
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/method[@name='getGroupBy' and count(parameter)=0]"
        [Register("getGroupBy", "()Ljava/lang/String;", "")]
        get
        {
            const string __id = "getGroupBy.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            // GetString builds a managed string from the returned Java string and frees the local
            // reference; the ! does not guard against a null result.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe string Having
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/method[@name='getHaving' and count(parameter)=0]"
        [Register("getHaving", "()Ljava/lang/String;", "")]
        get
        {
            const string __id = "getHaving.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe int Limit
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/method[@name='getLimit' and count(parameter)=0]"
        [Register("getLimit", "()I", "")]
        get
        {
            const string __id = "getLimit.()I";
            // The return is primitive, so the Java int comes back directly and there is no
            // reference to release.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
        }
    }

    public unsafe string OrderBy
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/method[@name='getOrderBy' and count(parameter)=0]"
        [Register("getOrderBy", "()Ljava/lang/String;", "")]
        get
        {
            const string __id = "getOrderBy.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe WhereClause WhereClause
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/method[@name='getWhereClause' and count(parameter)=0]"
        [Register("getWhereClause", "()Lcom/syrelin/core/internal/model/database/WhereClause;", "")]
        get
        {
            const string __id = "getWhereClause.()Lcom/syrelin/core/internal/model/database/WhereClause;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            // The WhereClause comes back as a managed peer through GetObject, which takes over the
            // local reference.
            return global::Java.Lang.Object.GetObject<WhereClause>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/constructor[@name='QueryParams' and count(parameter)=6 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='com.syrelin.core.internal.model.database.WhereClause'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int']]"
    [Register(".ctor", "([Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
    public unsafe QueryParams(string[]? projection, global::Com.Syrelin.Core.Internal.Model.Database.WhereClause? whereClause, string? groupBy, string? having, string? orderBy, int limit) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // If a handle is already attached, a Java object already exists and this constructor does
        // nothing more, so no second Java instance is created.
        if (Handle != IntPtr.Zero)
            return;

        // Temporary JNI copies of the arguments are made before the try so the finally can release
        // them; a null projection is the reason the finally checks it before touching its array.
        IntPtr native_projection = JNIEnv.NewArray(projection);
        IntPtr native_groupBy = JNIEnv.NewString(groupBy);
        IntPtr native_having = JNIEnv.NewString(having);
        IntPtr native_orderBy = JNIEnv.NewString(orderBy);
        try {
            // The argument slots live on the stack and must follow the Java constructor's
            // parameter order exactly: projection, whereClause, groupBy, having, orderBy, limit.
            JniArgumentValue* __args = stackalloc JniArgumentValue[6];
            __args [0] = new JniArgumentValue(native_projection);
            // A null whereClause is sent as a zero handle, which Java receives as null.
            __args [1] = new JniArgumentValue(whereClause == null ? IntPtr.Zero : ((global::Java.Lang.Object) whereClause).Handle);
            __args [2] = new JniArgumentValue(native_groupBy);
            __args [3] = new JniArgumentValue(native_having);
            __args [4] = new JniArgumentValue(native_orderBy);
            __args [5] = new JniArgumentValue(limit);
            // StartCreateInstance only allocates the Java object for GetType(). The handle is
            // attached before FinishCreateInstance runs the constructor, so the managed peer is
            // registered before any Java constructor code runs.
            var __r = _members.InstanceMethods.StartCreateInstance("([Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", GetType (), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("([Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
        } finally {
            // The Java constructor may have written into the array, so its elements are copied
            // back into the caller's projection before the local array reference is deleted.
            if (projection != null) {
                JNIEnv.CopyArray(native_projection, projection);
                JNIEnv.DeleteLocalRef(native_projection);
            }
            JNIEnv.DeleteLocalRef(native_groupBy);
            JNIEnv.DeleteLocalRef(native_having);
            JNIEnv.DeleteLocalRef(native_orderBy);
            // Java received only raw handles, so these calls keep the managed array and the
            // WhereClause wrapper alive until the JNI calls above have finished.
            GC.KeepAlive(projection);
            GC.KeepAlive(whereClause);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='QueryParams']/method[@name='getProjection' and count(parameter)=0]"
    [Register("getProjection", "()[Ljava/lang/String;", "")]
    public unsafe string[]? GetProjection()
    {
        const string __id = "getProjection.()[Ljava/lang/String;";
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
        // GetArray converts the returned Java String[] into a managed string[] and releases the
        // local reference; the cast keeps the result nullable.
        return (string[]?) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
    }

    /// <summary>
    /// Static member table that ties the Java class path to QueryParams; the constructor and every
    /// getter resolve their method IDs through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/database/QueryParams", typeof(QueryParams));
}
