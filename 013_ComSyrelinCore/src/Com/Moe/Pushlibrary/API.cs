/*
 * Gives C# code access to Java classes from com.moe.pushlibrary and to one interface from
 * com.syrelin.core.internal.cards, all through JNI. For MoEHelper, you get an instance from the
 * static GetInstance or from Companion.GetInstance, and then call setters or TrackEvent on it.
 * Each call follows the same path. Its arguments go into a stack-allocated JniArgumentValue array,
 * and C# strings become new Java local references. The Java method is then looked up in the shared
 * static _members table by name and JNI signature. Afterwards the local references are deleted,
 * and managed argument objects are kept alive until the call returns. MoEActivity adds only a
 * no-argument constructor over FragmentActivity. ICardHandler declares seven callbacks, and its
 * registration names ICardHandlerInvoker as the type that supplies their handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Moe.Pushlibrary {
    /// <summary>
    /// Sealed C# peer of the Java class com/moe/pushlibrary/MoEHelper. DoNotGenerateAcw means no
    /// Java wrapper class is produced, so the Java class must already be in the app, and C# only
    /// calls into it. Because the type is sealed, every instance method below uses nonvirtual
    /// invocation. That always runs the Java implementation of this exact class and never an
    /// override. Every public method is marked Obsolete, so each call site gets a compiler warning.
    /// </summary>
    [Obsolete ("This class is obsoleted in this android platform")]
    [Register ("com/moe/pushlibrary/MoEHelper", DoNotGenerateAcw = true)]
    public sealed class MoEHelper : Java.Lang.Object {

        // Metadata.xml XPath class reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper.Companion']"
        [Register ("com/moe/pushlibrary/MoEHelper$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object {

            /// <summary>
            /// Member table for the nested Java class, whose JNI name uses '$'. It is separate from
            /// MoEHelper's _members, so Companion calls look up methods on the Companion Java class
            /// and never on MoEHelper itself.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/moe/pushlibrary/MoEHelper$Companion", typeof (Companion));

            /// <summary>
            /// Raw JNI class handle borrowed from the peer type held by _members. Callers must not
            /// delete it, because _members still owns that reference.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the static table, so the Java.Lang.Object base class resolves fields and
            /// methods against this Java class and not against a base class.
            /// </summary>
            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// ThresholdClass and ThresholdType mark the level of this binding. The runtime
            /// compares an object's actual type with them to choose between virtual and nonvirtual
            /// dispatch.
            /// </summary>
            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Returns ManagedPeerType, which is the typeof(Companion) passed when _members was
            /// built.
            /// </summary>
            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wrapping constructor used when a Java reference already exists. transfer says
            /// whether this peer takes ownership of that reference or only borrows it.
            /// </summary>
            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper.Companion']/constructor[@name='MoEHelper.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
            [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion (Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The base constructor leaves Handle at zero. If a handle is already attached
                // here, a Java object already backs this peer, and creating a second one would
                // leave one of them unowned.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // One slot, allocated on the stack, that lives only for this constructor call.
                    // Nothing needs to be freed afterwards.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null marker becomes IntPtr.Zero, which JNI passes to Java as null.
                    __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((Java.Lang.Object) _constructor_marker).Handle);
                    // The signature string must match the Java constructor exactly, or the lookup
                    // fails. Depending on whether GetType() is this type or a subclass, the Java
                    // constructor runs either here or in FinishCreateInstance.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
                    // TransferLocalRef hands the local reference from StartCreateInstance over to
                    // this peer, which keeps its own lasting reference. The local one must not be
                    // used afterwards. This has to happen before FinishCreateInstance, because
                    // that call works on the handle this peer now holds.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                } finally {
                    // Keeps the managed marker reachable until JNI is done with its raw handle in
                    // __args. Without this, a finalizer could release the Java object in the
                    // middle of the call.
                    GC.KeepAlive (_constructor_marker);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper.Companion']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
            [Obsolete (@"deprecated")]
            [Register ("getInstance", "(Landroid/content/Context;)Lcom/moe/pushlibrary/MoEHelper;", "")]
            public unsafe global::Com.Moe.Pushlibrary.MoEHelper GetInstance (global::Android.Content.Context? context)
            {
                // Companion.GetInstance calls Java getInstance nonvirtually on this Companion
                // instance, unlike MoEHelper.GetInstance, which calls it statically.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null context is passed to Java as null. What Java does with it is decided
                    // on the Java side.
                    __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                    // Returns a local reference to the MoEHelper object that Java produced.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/moe/pushlibrary/MoEHelper;", this, __args);
                    // GetObject returns the existing C# peer for that Java object, or creates a
                    // new one. Either way it takes ownership of the local reference, so the
                    // reference is not deleted here.
                    return global::Java.Lang.Object.GetObject<global::Com.Moe.Pushlibrary.MoEHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // The context must stay reachable until after the JNI call, because only its
                    // raw handle was passed.
                    GC.KeepAlive (context);
                }
            }
        }

        /// <summary>
        /// Class handle of com/moe/pushlibrary/MoEHelper, read through _members and borrowed, not
        /// owned.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member table shared by every MoEHelper instance and built once, when the type is first
        /// used. Each method below finds its Java method here by a "name.signature" key. Keys such
        /// as "setUserAttribute.(Ljava/util/Map;)V" keep overloads apart.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/moe/pushlibrary/MoEHelper", typeof (MoEHelper));

        /// <summary>
        /// Lets the base class use this table, so inherited members resolve against the MoEHelper
        /// Java class.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Used with ThresholdType below to decide when an object's runtime type sits at this
        /// binding's level or beyond it.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the ManagedPeerType from _members, which is typeof(MoEHelper).
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a MoEHelper that Java created, for example the one
        /// GetInstance returns.
        /// </summary>
        internal MoEHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/constructor[@name='MoEHelper' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
        [Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe MoEHelper (global::Android.Content.Context? context, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops if a Java object is already attached, so a second one is not created.
            if (Handle != IntPtr.Zero)
                return;

            // The try ensures both arguments are kept alive whether the constructor call succeeds
            // or throws.
            try {
                // Two slots, in the order of the signature: Context first, then the marker.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((Java.Lang.Object) _constructor_marker).Handle);
                // The signature string names both parameter types. It must stay in step with the
                // two slots filled above.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
                // Takes ownership of the new Java object's local reference before the instance is
                // finished.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes creation with the same signature and arguments as the start call. The
                // two strings must be identical.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
            } finally {
                // Both arguments stay reachable until Java has finished with their handles.
                // Releasing either one early could free a Java object that is still in use.
                GC.KeepAlive (context);
                GC.KeepAlive (_constructor_marker);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/moe/pushlibrary/MoEHelper;", "")]
        public static unsafe global::Com.Moe.Pushlibrary.MoEHelper? GetInstance (global::Android.Content.Context? context)
        {
            // The static entry point for getting a MoEHelper. It needs no receiver, so it runs
            // before any instance exists.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                // StaticMethods calls the method on the class itself, so no instance handle is
                // passed.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/moe/pushlibrary/MoEHelper;", __args);
                // Nullable return: if Java returns null, the handle is zero and the caller gets
                // null. In every other case GetObject wraps the object and owns its reference.
                return global::Java.Lang.Object.GetObject<global::Com.Moe.Pushlibrary.MoEHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the context alive until the static call has returned.
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='logoutUser' and count(parameter)=0]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("logoutUser", "()V", "")]
        public unsafe void LogoutUser ()
        {
            // No parameters, so the argument pointer is null, and no reference is created that
            // would need cleanup.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("logoutUser.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setAlias' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setAlias", "(Ljava/lang/Object;)V", "")]
        public unsafe void SetAlias (global::Java.Lang.Object? alias)
        {
            // The alias can be any Java object. Its existing handle is passed directly and no new
            // reference is made, so cleanup is just a KeepAlive.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((alias == null) ? IntPtr.Zero : ((Java.Lang.Object) alias).Handle);
                // Nonvirtual call on this instance. A null alias reaches Java as null.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAlias.(Ljava/lang/Object;)V", this, __args);
            } finally {
                // Runs even if the Java call throws, so the alias stays reachable for the full
                // call.
                GC.KeepAlive (alias);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setAppStatus' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.model.AppStatus']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setAppStatus", "(Lcom/syrelin/core/model/AppStatus;)V", "")]
        public unsafe void SetAppStatus (global::Com.Syrelin.Core.Model.AppStatus? status)
        {
            // Same pattern as SetAlias, typed to the AppStatus peer.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null status is sent to Java as null. This code does not block it.
                __args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((Java.Lang.Object) status).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAppStatus.(Lcom/syrelin/core/model/AppStatus;)V", this, __args);
            } finally {
                // Keeps the status peer alive until setAppStatus returns.
                GC.KeepAlive (status);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setBirthDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setBirthDate", "(Ljava/util/Date;)V", "")]
        public unsafe void SetBirthDate (global::Java.Util.Date? birthDate)
        {
            // Takes a Java.Util.Date, not a System.DateTime. The caller must build the Java
            // object, and its handle is passed as is.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((birthDate == null) ? IntPtr.Zero : ((Java.Lang.Object) birthDate).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBirthDate.(Ljava/util/Date;)V", this, __args);
            } finally {
                // Protects the date's handle until the call has completed.
                GC.KeepAlive (birthDate);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setEmail", "(Ljava/lang/String;)V", "")]
        public unsafe void SetEmail (string? value)
        {
            // String pattern, used by every string setter below. NewString creates a new Java
            // string as a local reference, which this method owns.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // The string is passed by its fresh local reference.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEmail.(Ljava/lang/String;)V", this, __args);
            } finally {
                // The finally deletes the local string even if the Java call throws. The JNI local
                // reference table is limited, and without this, repeated calls on a thread that
                // stays in C# could exhaust it.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setFirstName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetFirstName (string? value)
        {
            // Same local-string pattern as SetEmail, sent to setFirstName.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFirstName.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Releases the temporary first-name string.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setFullName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setFullName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetFullName (string? value)
        {
            // Same local-string pattern, sent to setFullName.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFullName.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Deletes the full-name local reference after the call.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.model.UserGender']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setGender", "(Lcom/syrelin/core/model/UserGender;)V", "")]
        public unsafe void SetGender (global::Com.Syrelin.Core.Model.UserGender? gender)
        {
            // Gender is passed as an existing peer, as in SetAppStatus. No conversion or new
            // reference is made.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((gender == null) ? IntPtr.Zero : ((Java.Lang.Object) gender).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGender.(Lcom/syrelin/core/model/UserGender;)V", this, __args);
            } finally {
                // Keeps the gender peer alive across the JNI call.
                GC.KeepAlive (gender);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setLastName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setLastName", "(Ljava/lang/String;)V", "")]
        public unsafe void SetLastName (string? value)
        {
            // Same local-string pattern, sent to setLastName.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLastName.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Releases the last-name string whether the call succeeded or threw.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setNumber", "(Ljava/lang/String;)V", "")]
        public unsafe void SetNumber (string? value)
        {
            // The number is sent as a Java String, not a numeric type, so any text the caller
            // supplies reaches Java unchanged.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setNumber.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Deletes the local string made for the number.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setUniqueId' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setUniqueId", "(Ljava/lang/Object;)V", "")]
        public unsafe void SetUniqueId (global::Java.Lang.Object? uniqueId)
        {
            // Like SetAlias, this takes any Java object and passes its existing handle.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((uniqueId == null) ? IntPtr.Zero : ((Java.Lang.Object) uniqueId).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUniqueId.(Ljava/lang/Object;)V", this, __args);
            } finally {
                // Keeps the unique-id object reachable until setUniqueId returns.
                GC.KeepAlive (uniqueId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setUserAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setUserAttribute", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
        public unsafe void SetUserAttribute (string? attributeName, global::Java.Lang.Object? attributeValue)
        {
            // Mixes both patterns. The name becomes a new local string that is deleted in the
            // finally, while the value is an existing peer that is only kept alive. For example,
            // ("plan", value) puts a new "plan" string in slot 0 and value's own handle in slot 1.
            IntPtr native_attributeName = JNIEnv.NewString (attributeName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_attributeName);
                __args [1] = new JniArgumentValue ((attributeValue == null) ? IntPtr.Zero : ((Java.Lang.Object) attributeValue).Handle);
                // The "(Ljava/lang/String;Ljava/lang/Object;)V" key selects this two-argument
                // overload rather than the Map one.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttribute.(Ljava/lang/String;Ljava/lang/Object;)V", this, __args);
            } finally {
                // Cleanup differs by argument: delete what this method created, and keep alive
                // what the caller owns.
                JNIEnv.DeleteLocalRef (native_attributeName);
                GC.KeepAlive (attributeValue);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setUserAttribute' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setUserAttribute", "(Ljava/util/Map;)V", "")]
        public unsafe void SetUserAttribute (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributeMap)
        {
            // ToLocalJniHandle turns the dictionary into a local reference to a java.util.Map.
            // Values are already Java objects, so only the container has to be converted.
            IntPtr native_attributeMap = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (attributeMap);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_attributeMap);
                // Selected by the "(Ljava/util/Map;)V" key, which keeps it apart from the
                // name-and-value overload.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttribute.(Ljava/util/Map;)V", this, __args);
            } finally {
                // Deletes the Map reference made above, then keeps the source dictionary alive
                // until this point.
                JNIEnv.DeleteLocalRef (native_attributeMap);
                GC.KeepAlive (attributeMap);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setUserAttributeEpochTime' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setUserAttributeEpochTime", "(Ljava/lang/String;J)V", "")]
        public unsafe void SetUserAttributeEpochTime (string? name, long value)
        {
            // The long value is passed as a Java long, type code J, which is also 64 bits, so no
            // conversion or reference is involved. Only the name needs cleanup.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_name);
                // A primitive slot. It holds the number itself, not a handle.
                __args [1] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttributeEpochTime.(Ljava/lang/String;J)V", this, __args);
            } finally {
                // Releases only the name string, since the long owns no reference.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setUserAttributeISODate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setUserAttributeISODate", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void SetUserAttributeISODate (string? attributeName, string? attributeValue)
        {
            // Both strings are created before the try, and the finally deletes both in the order
            // they were made.
            IntPtr native_attributeName = JNIEnv.NewString (attributeName);
            IntPtr native_attributeValue = JNIEnv.NewString (attributeValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_attributeName);
                __args [1] = new JniArgumentValue (native_attributeValue);
                // Both arguments are Java Strings. The value text is passed as is, without being
                // parsed here.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttributeISODate.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Each of the two local strings is deleted separately after the call.
                JNIEnv.DeleteLocalRef (native_attributeName);
                JNIEnv.DeleteLocalRef (native_attributeValue);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='setUserLocation' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("setUserLocation", "(DD)V", "")]
        public unsafe void SetUserLocation (double lat, double lng)
        {
            // Only primitive doubles, so no references are created and no try/finally is needed.
            // For example, (12.5, 77.6) puts 12.5 in slot 0 and 77.6 in slot 1, matching the
            // "(DD)V" order. Swapping the arguments would swap latitude and longitude on the Java
            // side.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (lat);
            __args [1] = new JniArgumentValue (lng);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserLocation.(DD)V", this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='trackDeviceLocale' and count(parameter)=0]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("trackDeviceLocale", "()V", "")]
        public unsafe void TrackDeviceLocale ()
        {
            // No arguments, so the argument pointer is null, and the call acts only on this
            // instance.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackDeviceLocale.()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.moe.pushlibrary']/class[@name='MoEHelper']/method[@name='trackEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.syrelin.core.Properties']]"
        [Obsolete (@"deprecated")]
        [Android.Runtime.Register ("trackEvent", "(Ljava/lang/String;Lcom/syrelin/core/Properties;)V", "")]
        public unsafe void TrackEvent (string? eventName, global::Com.Syrelin.Core.Properties? properties)
        {
            // The event name becomes a new local string, while properties is an existing
            // Properties peer passed by its handle.
            IntPtr native_eventName = JNIEnv.NewString (eventName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_eventName);
                __args [1] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((Java.Lang.Object) properties).Handle);
                // Nonvirtual call with the name in slot 0 and properties in slot 1, matching the
                // signature order.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackEvent.(Ljava/lang/String;Lcom/syrelin/core/Properties;)V", this, __args);
            } finally {
                // Deletes the name string and keeps the properties peer alive, and both steps run
                // even if trackEvent throws.
                JNIEnv.DeleteLocalRef (native_eventName);
                GC.KeepAlive (properties);
            }
        }

    }
}

namespace Com.Moe.Pushlibrary.Activities {
    /// <summary>
    /// Sealed C# peer of a Java activity that derives from FragmentActivity. With DoNotGenerateAcw,
    /// no Java class is produced for it, so the Java activity must already exist.
    /// </summary>
    [Register ("com/moe/pushlibrary/activities/MoEActivity", DoNotGenerateAcw = true)]
    public sealed class MoEActivity : AndroidX.Fragment.App.FragmentActivity {

        // Metadata.xml XPath class reference: path="/api/package[@name='com.moe.pushlibrary.activities']/class[@name='MoEActivity']"
        internal static IntPtr class_ref {
            // Borrowed handle of the com/moe/pushlibrary/activities/MoEActivity class.
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member table for the activity class, used by the constructor below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/moe/pushlibrary/activities/MoEActivity", typeof (MoEActivity));

        /// <summary>
        /// Exposes this class's table, so base calls resolve against MoEActivity.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Used with ThresholdType, as in MoEHelper, to set the dispatch boundary at this binding's
        /// level.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns typeof(MoEActivity) through ManagedPeerType.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The constructor the runtime uses when a Java-created activity is handed over to C#.
        /// </summary>
        internal MoEActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.moe.pushlibrary.activities']/class[@name='MoEActivity']/constructor[@name='MoEActivity' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe MoEActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java activity backs this peer, so none is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // The constructor takes no parameters, so the argument pointer is null.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Takes ownership of the new activity's local reference before finishing construction.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Must use the same "()V" signature as the start call.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}

namespace Com.Syrelin.Core.Internal.Cards {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']"
    [Register ("com/syrelin/core/internal/cards/CardHandler", "", "Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker")]
    public interface ICardHandler : IJavaObject, IDisposable, IJavaPeerable {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='clearData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
        [Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='initialiseModule' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("initialiseModule", "(Landroid/content/Context;)V", "GetInitialiseModule_Landroid_content_Context_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void InitialiseModule (global::Android.Content.Context? context);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='onAppOpen' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
        [Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='onDatabaseMigration' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[4][@type='com.syrelin.core.internal.storage.database.DbAdapter'] and parameter[5][@type='com.syrelin.core.internal.storage.database.DbAdapter']]"
        [Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='onLogout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
        [Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='syncCampaigns' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
        [Register ("syncCampaigns", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetSyncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void SyncCampaigns (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);
        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.cards']/interface[@name='CardHandler']/method[@name='syncData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
        [Register ("syncData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "GetSyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler:Com.Syrelin.Core.Internal.Cards.ICardHandlerInvoker, SyreLinCoreBinding")]
        void SyncData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance);

    }
}
