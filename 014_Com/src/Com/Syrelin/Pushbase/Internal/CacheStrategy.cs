/*
 * Exposes a Java enum to managed code. Each static property reads one enum constant from the Java
 * class's static fields and wraps the returned reference in a managed peer. ValueOf and Values
 * forward to the enum's static valueOf and values methods. All lookups go through the single
 * _members table, which is keyed by the Java class name, so the properties, overrides and methods
 * all resolve against the same Java class. Instances only come from the Java side: the internal
 * constructor wraps an existing JNI reference and never creates a Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using IJavaObject = Java.Interop.IJavaPeerable;

namespace Com.Syrelin.Pushbase.Internal
{
    [global::Android.Runtime.Register("com/syrelin/pushbase/internal/CacheStrategy", DoNotGenerateAcw = true)]
    public sealed class CacheStrategy : global::Java.Lang.Enum
    {

        /// <summary>
        /// Every read does a new static-field lookup through _members and a new GetObject call.
        /// TransferLocalRef hands the local reference returned by GetObjectValue to the peer layer,
        /// which becomes responsible for releasing it, so nothing has to be deleted here.
        /// </summary>
        [global::Android.Runtime.Register("MEMORY")]
        public static global::Com.Syrelin.Pushbase.Internal.CacheStrategy Memory
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.CacheStrategy>(_members.StaticFields.GetObjectValue("MEMORY.Lcom/syrelin/pushbase/internal/CacheStrategy;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same pattern as Memory. The lookup key is the Java field name, a dot, and the field's
        /// JNI type descriptor; both parts must match the Java declaration or the lookup fails.
        /// </summary>
        [global::Android.Runtime.Register("NONE")]
        public static global::Com.Syrelin.Pushbase.Internal.CacheStrategy None
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.CacheStrategy>(_members.StaticFields.GetObjectValue("NONE.Lcom/syrelin/pushbase/internal/CacheStrategy;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Shared JNI member table bound to the Java class name. Static field reads, static method
        /// calls, class_ref and the three overrides below all resolve through this one instance.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/syrelin/pushbase/internal/CacheStrategy", typeof(CacheStrategy));

        /// <summary>
        /// Raw JNI handle of the Java class, the same value ThresholdClass returns.
        /// </summary>
        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so the Java.Lang.Object base
        /// sees this wrapper's own Java class and managed type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a reference that already exists; transfer decides whether this peer takes over
        /// that reference or leaves it with the caller.
        /// </summary>
        internal CacheStrategy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/syrelin/pushbase/internal/CacheStrategy;", "")]
        public static unsafe global::Com.Syrelin.Pushbase.Internal.CacheStrategy ValueOf(string @value)
        {
            // NewString creates a JNI local reference to a Java copy of the name. The finally
            // deletes it whether the call returns or throws, so repeated calls do not pile up
            // local references.
            var native_value = global::Android.Runtime.JNIEnv.NewString(@value);
            try
            {
                // The argument buffer lives on the stack and is only valid for the duration of
                // this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                // Java's enum valueOf matches the exact constant name. For example,
                // ValueOf("MEMORY") yields the same constant as Memory, while ValueOf("Memory")
                // has no match and the Java IllegalArgumentException surfaces in managed code.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/syrelin/pushbase/internal/CacheStrategy;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.CacheStrategy>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
            }
        }

        [global::Android.Runtime.Register("values", "()[Lcom/syrelin/pushbase/internal/CacheStrategy;", "")]
        public static unsafe global::Com.Syrelin.Pushbase.Internal.CacheStrategy[] Values()
        {
            // The Java values() call returns a fresh array in declaration order. GetArray turns it
            // into a managed CacheStrategy[] and, through TransferLocalRef, takes over the local
            // array reference.
            return (CacheStrategy[])global::Android.Runtime.JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/syrelin/pushbase/internal/CacheStrategy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(CacheStrategy));
        }
    }
}
