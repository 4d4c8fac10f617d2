/*
 * Wraps a Java DataAccessor object so managed code can reach its three stores: a database adapter,
 * a key-value store and a shared-preference object. Each property makes a non-virtual JNI call
 * through the shared _members table and wraps the returned Java reference in a managed peer, so
 * every read goes to Java and nothing is cached in this class. The static _members table holds the
 * JNI class name and the managed type, and class_ref and the overrides pass these on to the
 * Java.Lang.Object base.
 */
using Android.Runtime;
using Com.Syrelin.Core.Internal.Model.Network;
using Com.Syrelin.Core.Internal.Repository.Local;
using Com.Syrelin.Core.Internal.Storage.Database;
using Com.Syrelin.Core.Internal.Storage.Preference;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;

namespace Com.Syrelin.Core.Internal.Model.Database;

[global::Android.Runtime.Register("com/syrelin/core/internal/model/database/DataAccessor", DoNotGenerateAcw = true)]
public sealed partial class DataAccessor : global::Java.Lang.Object
{
    /// <summary>
    /// Raw JNI class handle, taken from the peer type that _members resolved; `new` hides the
    /// inherited member of the same name.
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
    /// Gives the base class this type's JNI member table, so calls made through JniPeerMembers
    /// resolve against the DataAccessor Java class.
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
    /// ThresholdClass and ThresholdType report this binding's Java class and managed type to the
    /// base class, both read from _members.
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
    /// Wraps a Java object that already exists; transfer says whether the wrapper takes over the
    /// incoming reference or leaves it with the caller.
    /// </summary>
    internal DataAccessor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    public unsafe global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter DbAdapter
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='DataAccessor']/method[@name='getDbAdapter' and count(parameter)=0]"
        [Register("getDbAdapter", "()Lcom/syrelin/core/internal/storage/database/DbAdapter;", "")]
        get
        {
            // The id is the method name plus its JNI signature, and _members resolves the method
            // ID and caches it under that key.
            const string __id = "getDbAdapter.()Lcom/syrelin/core/internal/storage/database/DbAdapter;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            // TransferLocalRef lets GetObject take over the local reference returned by the call
            // and release it. The trailing ! only silences the nullable warning and checks
            // nothing.
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe global::Com.Syrelin.Core.Internal.Repository.Local.KeyValueStore KeyValueStore
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='DataAccessor']/method[@name='getKeyValueStore' and count(parameter)=0]"
        [Register("getKeyValueStore", "()Lcom/syrelin/core/internal/repository/local/KeyValueStore;", "")]
        get
        {
            const string __id = "getKeyValueStore.()Lcom/syrelin/core/internal/repository/local/KeyValueStore;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Repository.Local.KeyValueStore>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    public unsafe global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference Preference
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.model.database']/class[@name='DataAccessor']/method[@name='getPreference' and count(parameter)=0]"
        [Register("getPreference", "()Lcom/syrelin/core/internal/storage/preference/MoESharedPreference;", "")]
        get
        {
            // The Java getter's declared return type is bound here to the IMoESharedPreference
            // interface, so GetObject wraps the result as that interface rather than as a class.
            const string __id = "getPreference.()Lcom/syrelin/core/internal/storage/preference/MoESharedPreference;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }

    /// <summary>
    /// Single static table that binds the JNI class path to this managed type; every property and
    /// override above reads it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/database/DataAccessor", typeof(DataAccessor));
}
