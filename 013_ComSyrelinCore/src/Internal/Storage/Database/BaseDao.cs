/*
 * Exposes a Java database access object to managed code by binding to its Java peer. The
 * constructor creates that peer from an SQLiteOpenHelper. Each later call resolves its Java target
 * through the shared _members table, using a name-plus-signature string, and runs it against that
 * peer. Strings and lists are turned into JNI local references, and each method deletes those in
 * its finally block. Object arguments travel as their existing handles and are kept reachable
 * until the Java call returns. Return values come back as primitives, or as a wrapped ICursor for
 * Query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using System.Collections;

namespace Com.Syrelin.Core.Internal.Storage.Database {
    /// <java-name>
    /// com/syrelin/core/internal/storage/database/BaseDao
    /// </java-name>
    [global::Android.Runtime.Register ("com/syrelin/core/internal/storage/database/BaseDao", DoNotGenerateAcw=true)]
    public sealed partial class BaseDao : global::Java.Lang.Object {

    /// <summary>
    /// Per-class JNI metadata shared by every instance. Method IDs are looked up by the exact name
    /// and JNI signature strings passed below, so those strings must match the Java class or the
    /// lookup fails when the method is first called.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/database/BaseDao", typeof (BaseDao));

    /// <summary>
    /// Raw JNI handle of the Java class, read from the cached peer type. It hides the inherited
    /// member of the same name, so code in this assembly gets this class rather than
    /// java.lang.Object.
    /// </summary>
    internal static new IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    /// <summary>
    /// Hands the base Java.Lang.Object machinery this class's member table, so its lookups use
    /// BaseDao's JNI class rather than the base one.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    /// <summary>
    /// Java class handle this wrapper declares as its own, paired with ThresholdType below.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Managed type recorded in _members, which is BaseDao itself, matching the Java class given by
    /// ThresholdClass.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an already existing Java object instead of creating one. transfer decides whether this
    /// wrapper takes over the given reference or leaves it with the caller.
    /// </summary>
    internal BaseDao (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/constructor[@name='BaseDao' and count(parameter)=1 and parameter[1][@type='android.database.sqlite.SQLiteOpenHelper']]"
    [Register (".ctor", "(Landroid/database/sqlite/SQLiteOpenHelper;)V", "")]
    public unsafe BaseDao (global::Android.Database.Sqlite.SQLiteOpenHelper databaseHelper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero Handle means a Java peer is already bound to this wrapper, so no second Java
        // object is created.
        if (Handle != IntPtr.Zero)
            return;

        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null helper is passed on as a null JNI reference. Whether the Java constructor
            // accepts that is decided on the Java side.
            __args [0] = new JniArgumentValue ((databaseHelper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) databaseHelper).Handle);
            // The steps run in order: StartCreateInstance produces the Java object, and SetHandle
            // binds its local reference to this wrapper with TransferLocalRef so the wrapper owns
            // it. FinishCreateInstance then completes construction with the same signature and
            // arguments, by which time the wrapper already holds the handle.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/database/sqlite/SQLiteOpenHelper;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/database/sqlite/SQLiteOpenHelper;)V", this, __args);
        } finally {
            // Only the raw handle sits in __args, and a raw handle does not root the managed
            // helper, so KeepAlive keeps it from being collected until construction is done.
            global::System.GC.KeepAlive (databaseHelper);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='bulkInsert' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;android.content.ContentValues&gt;']]"
    [Register ("bulkInsert", "(Ljava/lang/String;Ljava/util/List;)V", "")]
    public unsafe void BulkInsert (string tableName, global::System.Collections.Generic.IList<global::Android.Content.ContentValues> contentValues)
    {
        // New Java string as a JNI local reference, released in the finally block below.
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        // Converts the managed list into a java.util.List local reference that the Java bulkInsert
        // can read. It is deleted after the call.
        IntPtr native_contentValues = global::Android.Runtime.JavaList<global::Android.Content.ContentValues>.ToLocalJniHandle (contentValues);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            __args [1] = new JniArgumentValue (native_contentValues);
            // Nonvirtual call, so BaseDao's own Java bulkInsert runs rather than any override.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("bulkInsert.(Ljava/lang/String;Ljava/util/List;)V", this, __args);
        } finally {
            // Cleanup sits in finally so the local references are released even when the Java call
            // throws. JNI local reference slots are limited per native frame.
            JNIEnv.DeleteLocalRef (native_tableName);
            JNIEnv.DeleteLocalRef (native_contentValues);
            // Keeps the managed list reachable until the Java call has returned.
            global::System.GC.KeepAlive (contentValues);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='close' and count(parameter)=0]"
    [Register ("close", "()V", "")]
    public unsafe void Close ()
    {
        // The Java close takes no parameters, so null is passed instead of an argument array.
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("close.()V", this, null);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='delete' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.syrelin.core.internal.model.database.WhereClause']]"
    [Register ("delete", "(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;)I", "")]
    public unsafe int Delete (string tableName, global::Com.Syrelin.Core.Internal.Model.Database.WhereClause whereClause)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            // A null where clause reaches the Java delete as a null reference, and its meaning is
            // decided there.
            __args [1] = new JniArgumentValue ((whereClause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whereClause).Handle);
            // The int from the Java delete is returned unchanged. The managed side does not check
            // or interpret it.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("delete.(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/WhereClause;)I", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            global::System.GC.KeepAlive (whereClause);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='dropTable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("dropTable", "(Ljava/lang/String;)V", "")]
    public unsafe void DropTable (string tableName)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_tableName);
            // Return type V, so nothing comes back from the Java side; failures surface only as
            // exceptions thrown from the call.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("dropTable.(Ljava/lang/String;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='insert' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.ContentValues']]"
    [Register ("insert", "(Ljava/lang/String;Landroid/content/ContentValues;)J", "")]
    public unsafe long Insert (string tableName, global::Android.Content.ContentValues contentValue)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            __args [1] = new JniArgumentValue ((contentValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentValue).Handle);
            // The long result of the Java insert is passed through as is.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method ("insert.(Ljava/lang/String;Landroid/content/ContentValues;)J", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            global::System.GC.KeepAlive (contentValue);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='query' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.syrelin.core.internal.model.database.QueryParams']]"
    [Register ("query", "(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/QueryParams;)Landroid/database/Cursor;", "")]
    public unsafe global::Android.Database.ICursor Query (string tableName, global::Com.Syrelin.Core.Internal.Model.Database.QueryParams queryParams)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_tableName);
            __args [1] = new JniArgumentValue ((queryParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) queryParams).Handle);
            // Wraps the returned Java cursor as an ICursor and takes over the local reference
            // produced by the call, so no extra reference remains. A null Java result gives a null
            // ICursor.
            var __rm = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("query.(Ljava/lang/String;Lcom/syrelin/core/internal/model/database/QueryParams;)Landroid/database/Cursor;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            // The table name string is freed, and queryParams stays reachable until the query has
            // run.
            global::System.GC.KeepAlive (queryParams);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='queryNumEntries' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("queryNumEntries", "(Ljava/lang/String;)J", "")]
    public unsafe long QueryNumEntries (string tableName)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_tableName);
            // Signature ends in J, so the Java result is a long and is returned unchanged.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method ("queryNumEntries.(Ljava/lang/String;)J", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage.database']/class[@name='BaseDao']/method[@name='update' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.ContentValues'] and parameter[3][@type='com.syrelin.core.internal.model.database.WhereClause']]"
    [Register ("update", "(Ljava/lang/String;Landroid/content/ContentValues;Lcom/syrelin/core/internal/model/database/WhereClause;)I", "")]
    public unsafe int Update (string tableName, global::Android.Content.ContentValues contentValue, global::Com.Syrelin.Core.Internal.Model.Database.WhereClause whereClause)
    {
        IntPtr native_tableName = JNIEnv.NewString (tableName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (native_tableName);
            __args [1] = new JniArgumentValue ((contentValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentValue).Handle);
            // Either object argument may be null. Each is passed as a null JNI reference, and the
            // Java update decides what that means.
            __args [2] = new JniArgumentValue ((whereClause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whereClause).Handle);
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("update.(Ljava/lang/String;Landroid/content/ContentValues;Lcom/syrelin/core/internal/model/database/WhereClause;)I", this, __args);
            return __rm;
        } finally {
            JNIEnv.DeleteLocalRef (native_tableName);
            global::System.GC.KeepAlive (contentValue);
            // Both object arguments are kept alive, because only their raw handles were placed in
            // __args.
            global::System.GC.KeepAlive (whereClause);
        }
    }

    }
}
