/*
 * Exposes two Java enum constants, ENCRYPTED and NON_ENCRYPTED, together with the standard enum
 * lookups valueOf and values. Each constant property reads the Java static field on every access
 * and wraps it. ValueOf and Values call the Java static methods. The internal constructor only
 * wraps existing Java objects, since Java enum constants cannot be created from managed code.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Syrelin.Core.Internal.Model
{
    [Register("com/syrelin/core/internal/model/StorageEncryptionState", DoNotGenerateAcw = true)]
    public sealed class StorageEncryptionState : Java.Lang.Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/StorageEncryptionState", typeof(StorageEncryptionState));

        [Register("ENCRYPTED")]
        public static StorageEncryptionState Encrypted
        {
            get
            {
                const string __id = "ENCRYPTED.Lcom/syrelin/core/internal/model/StorageEncryptionState;";
                // The static field is read on each access and GetObject wraps the returned
                // reference. Compare constants with Equals rather than assuming there is one
                // managed instance.
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StorageEncryptionState>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NON_ENCRYPTED")]
        public static StorageEncryptionState NonEncrypted
        {
            get
            {
                const string __id = "NON_ENCRYPTED.Lcom/syrelin/core/internal/model/StorageEncryptionState;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StorageEncryptionState>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Only used to wrap an existing Java constant. There is no public constructor because Java
        /// enum values are fixed by the Java class.
        /// </summary>
        internal StorageEncryptionState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/internal/model/StorageEncryptionState;", "")]
        public static unsafe StorageEncryptionState ValueOf(string value)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/core/internal/model/StorageEncryptionState;";
            // NewString creates a Java copy of the name, which is deleted in finally. Java valueOf
            // needs the exact constant name, for example "ENCRYPTED", and throws for any other,
            // which reaches managed code as a Java exception.
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StorageEncryptionState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        [Register("values", "()[Lcom/syrelin/core/internal/model/StorageEncryptionState;", "")]
        public static unsafe StorageEncryptionState[] Values()
        {
            const string __id = "values.()[Lcom/syrelin/core/internal/model/StorageEncryptionState;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // GetArray converts the Java array into managed wrappers and takes over its local
            // reference. Java's values returns a new array on each call, so changing the result
            // does not affect the constants.
            return (StorageEncryptionState[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(StorageEncryptionState));
        }
    }
}
