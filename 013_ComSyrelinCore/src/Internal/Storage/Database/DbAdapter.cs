/*
 * Binds a Java database adapter, built from an Android Context and an SdkInstance, to managed
 * code. It offers the same table operations as BaseDao plus DeleteAll. Each method turns its C#
 * arguments into JNI values and calls the Java method of the same purpose on the peer without
 * virtual dispatch. It returns the Java result as a primitive or a wrapped cursor. The constructor
 * must have produced or bound a Java peer before any method runs, since every call targets that
 * peer's handle. Local references made for a call are deleted in finally blocks, and object
 * arguments are pinned against collection until the Java call ends.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using System.Collections;

namespace Com.Syrelin.Core.Internal.Storage.Database {
    /// <java-name>
    /// com/syrelin/core/internal/storage/database/DbAdapter
    /// </java-name>
    [global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/DbAdapter", DoNotGenerateAcw=true)]
    public sealed partial class DbAdapter : global::Java.Lang.Object {

    /// <summary>
    /// Holds the JNI class and resolved method IDs for the Java DbAdapter, shared by all instances.
    /// Each method below names its target by a "name.(signature)return" string, which must match
    /// the Java class exactly.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/database/DbAdapter", typeof (DbAdapter));

    /// <summary>
    /// JNI handle of the Java class. It hides the base class_ref, so callers in this assembly get
    /// DbAdapter's class and not java.lang.Object's.
    /// </summary>
    internal static new IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    /// <summary>
    /// Points the base Java.Lang.Object machinery at DbAdapter's member table instead of the base
    /// one.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    /// <summary>
    /// Java class handle this wrapper declares as its own; it matches class_ref.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Managed type recorded in _members, which is DbAdapter itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used when a Java DbAdapter reference already exists. The wrapper takes or shares that
    /// reference according to transfer, and no new Java object is created.
    /// </summary>
    internal DbAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/constructor[@name='DbAdapter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
    [Register (".ctor", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
    public unsafe DbAdapter (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // If a handle is already set, this wrapper is bound to a Java peer, so the creation steps
        // below are skipped.
        if (Handle != IntPtr.Zero)
            return;

        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Null arguments become null JNI references. The Java constructor decides whether they
            // are accepted.
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
            // Creation order matters: StartCreateInstance yields the Java object, and SetHandle
            // hands its local reference to this wrapper with TransferLocalRef.
            // FinishCreateInstance then completes construction with the same signature, so the
            // wrapper is already bound when construction finishes.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", this, __args);
        } finally {
            // The context and SDK instance wrappers are only referenced by raw handle in __args,
            // so KeepAlive stops the collector from finalizing them mid-construction.
            global::System.GC.KeepAlive (context);
            global::System.GC.KeepAlive (sdkInstance);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='bulkInsert' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;android.content.ContentValues&gt;']]"
    [Register ("bulkInsert", "(Ljava/lang/String;Ljava/util/List;)V", "")]
    public unsafe void BulkInsert (string tableName, global::System.Collections.Generic.IList<global::Android.Content.ContentValues> contentValues)
    {
        // The table name becomes a Java string local reference, deleted in finally.
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        // Converts the managed list of ContentValues into a java.util.List local reference for the
        // Java bulkInsert.
        IntPtr native_contentValues = global::Android.Runtime.JavaList<global::Android.Content.ContentValues>.ToLocalJniHandle (contentValues);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            __args [1] = new JniArgumentValue (native_contentValues);
            // Invoked nonvirtually, so DbAdapter's own Java bulkInsert runs regardless of the
            // runtime Java class.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("bulkInsert.(Ljava/lang/String;Ljava/util/List;)V", this, __args);
        } finally {
            // Both local references are freed even if the Java side throws, which keeps the native
            // frame's limited local reference table from filling up across repeated calls.
            JNIEnv.DeleteLocalRef (native_tableName);
            JNIEnv.DeleteLocalRef (native_contentValues);
            // Keeps the managed list reachable until the Java call has returned.
            global::System.GC.KeepAlive (contentValues);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='close' and count(parameter)=0]"
    [Register ("close", "()V", "")]
    public unsafe void Close ()
    {
        // The Java close has signature ()V, so no argument array is built and null is passed.
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("close.()V", this, null);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='delete' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.syrelin.core.internal.model.database.WhereClause']]"
    [Register ("delete", "(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;)I", "")]
    public unsafe int Delete (string tableName, global::Com.Syrelin.Core.Internal.Model.Database.WhereClause whereClause)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            // A null where clause is passed as a null reference; how the Java delete treats it is
            // decided there.
            __args [1] = new JniArgumentValue ((whereClause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whereClause).Handle);
            // The int result from the Java delete is returned unchanged.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("delete.(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;)I", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            // Keeps the where clause wrapper alive until the Java delete has returned.
            global::System.GC.KeepAlive (whereClause);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='deleteAll' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("deleteAll", "(Ljava/lang/String;)I", "")]
    public unsafe int DeleteAll (string tableName)
    {
        // Only the table name is sent. Unlike Delete, there is no where clause argument at all.
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_tableName);
            // Returns the int produced by the Java deleteAll without checking it.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("deleteAll.(Ljava/lang/String;)I", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='dropTable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("dropTable", "(Ljava/lang/String;)V", "")]
    public unsafe void DropTable (string tableName)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_tableName);
            // Void Java call, so errors reach the caller only as exceptions thrown through this
            // invocation.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("dropTable.(Ljava/lang/String;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='insert' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.ContentValues']]"
    [Register ("insert", "(Ljava/lang/String;Landroid/content/ContentValues;)J", "")]
    public unsafe long Insert (string tableName, global::Android.Content.ContentValues contentValue)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            // A null ContentValues is sent as a null JNI reference to the Java insert.
            __args [1] = new JniArgumentValue ((contentValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentValue).Handle);
            // The long from the Java insert is returned as is.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method ("insert.(Ljava/lang/String;Landroid/content/ContentValues;)J", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            global::System.GC.KeepAlive (contentValue);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='query' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.syrelin.core.internal.model.database.QueryParams']]"
    [Register ("query", "(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/QueryParams;)Landroid/database/Cursor;", "")]
    public unsafe global::Android.Database.ICursor Query (string tableName, global::Com.Syrelin.Core.Internal.Model.Database.QueryParams queryParams)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            __args [1] = new JniArgumentValue ((queryParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) queryParams).Handle);
            // The Java Cursor comes back as a local reference, which GetObject wraps as an ICursor
            // while taking ownership via TransferLocalRef. A null result gives null.
            var __rm = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("query.(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/QueryParams;)Landroid/database/Cursor;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            // Frees the table name and keeps queryParams reachable until after the query call.
            global::System.GC.KeepAlive (queryParams);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='queryNumEntries' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("queryNumEntries", "(Ljava/lang/String;)J", "")]
    public unsafe long QueryNumEntries (string tableName)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_tableName);
            // Signature ends in J: the Java count is a long and passes through unchanged.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method ("queryNumEntries.(Ljava/lang/String;)J", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='DbAdapter']/method[@name='update' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.ContentValues'] and parameter[3][@type='com.syrelin.core.internal.model.database.WhereClause']]"
    [Register ("update", "(Ljava/lang/String;Landroid/content/ContentValues;Lcom/syrelin/core/internal/model/database/WhereClause;)I", "")]
    public unsafe int Update (string tableName, global::Android.Content.ContentValues contentValue, global::Com.Syrelin.Core.Internal.Model.Database.WhereClause whereClause)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (native_tableName);
            // Values and where clause may each be null. They are sent as null references, and the
            // Java update interprets them.
            __args [1] = new JniArgumentValue ((contentValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentValue).Handle);
            __args [2] = new JniArgumentValue ((whereClause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whereClause).Handle);
            // Returns the int from the Java update without interpreting it.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("update.(Ljava/lang/String;Landroid/content/ContentValues;Lcom/syrelin/core/internal/model/database/WhereClause;)I", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            global::System.GC.KeepAlive (contentValue);
            // Both object arguments stay reachable until the Java update returns, since __args
            // holds only their raw handles.
            global::System.GC.KeepAlive (whereClause);
        }
    }

    }
}
