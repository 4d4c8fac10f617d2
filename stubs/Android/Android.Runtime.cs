// Stand-in for Android: Android.Runtime of Mono.Android (JNIEnv, JValue, JniHandleOwnership, RegisterAttribute,
// XAPeerMembers, JNINativeWrapper, JavaList/JavaSet/JavaDictionary, CharSequence). No Java VM runs here. A Java
// object is an entry of an in-memory handle table (JniHandles): its class name, its Java-side value (a string,
// a boxed number, an array, the items of a collection), its field values and a weak link to its managed peer.
// Methods looked up through JNIEnv are recorded in Java.Interop.JniCallLog and return the type's default value
// (a method returning an object of a bound library class returns a new object of it: JniHandles.ReturnedObject).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
        DoNotRegister = 16,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name)
        {
            Name = name;
        }

        public RegisterAttribute (string name, string signature, string connector)
            : this (name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; set; }
        public string? Signature { get; set; }
        public string? Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class IntDefAttribute : Attribute
    {
        public string? Type { get; set; }
        public string []? Fields { get; set; }
        public bool Flag { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    [AttributeUsage (AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class LinkerSafeAttribute : Attribute
    {
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
            : base (jniPeerTypeName, managedPeerType)
        {
            JniHandles.RegisterPeerType (jniPeerTypeName, managedPeerType, false);
        }

        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
            : base (jniPeerTypeName, managedPeerType, isInterface)
        {
            JniHandles.RegisterPeerType (jniPeerTypeName, managedPeerType, isInterface);
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Wraps a Java-callable delegate; the Java VM would call it through this wrapper.</summary>
        public static Delegate CreateDelegate (Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException (nameof (dlg));
            // The delegate comes back unchanged in this stub, unlike Mono.Android, which wraps it
            // so that an exception thrown inside is caught at the Java boundary and routed to its
            // unhandled-exception handling.
            return dlg;
        }
    }

    public struct JValue
    {
        public static JValue Zero = new JValue (IntPtr.Zero);

        // The raw 64-bit JNI jvalue and the JNI type letter it was made from (Z B C S I J F D L).
        readonly long value;
        /// <summary>
        /// With this tag beside the 64-bit value, the struct is larger than Mono.Android's JValue,
        /// which is an explicit-layout union the size of a JNI jvalue, so its memory layout is not
        /// that of a jvalue.
        /// </summary>
        readonly char kind;

        public JValue (bool value) { this.value = value ? 1 : 0; kind = 'Z'; }
        public JValue (sbyte value) { this.value = value; kind = 'B'; }
        public JValue (char value) { this.value = value; kind = 'C'; }
        public JValue (short value) { this.value = value; kind = 'S'; }
        public JValue (int value) { this.value = value; kind = 'I'; }
        public JValue (long value) { this.value = value; kind = 'J'; }
        public JValue (float value) { this.value = BitConverter.SingleToInt32Bits (value); kind = 'F'; }
        public JValue (double value) { this.value = BitConverter.DoubleToInt64Bits (value); kind = 'D'; }
        public JValue (IntPtr value) { this.value = (long) value; kind = 'L'; }
        public JValue (IJavaObject? value) { this.value = value == null ? 0 : (long) value.Handle; kind = 'L'; }

        internal object? Value => kind switch {
            'Z' => value != 0,
            'B' => (sbyte) value,
            'C' => (char) value,
            'S' => (short) value,
            'I' => (int) value,
            'J' => value,
            'F' => BitConverter.Int32BitsToSingle ((int) value),
            'D' => BitConverter.Int64BitsToDouble (value),
            'L' => (IntPtr) value,
            _ => null,
        };

        public override string ToString () => $"JValue({Value})";
    }

    public static class Extensions
    {
        /// <summary>The same Java object seen as another bound type (checked like a Java cast).</summary>
        public static TResult? JavaCast<TResult> (this IJavaObject? instance)
            where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            if (instance is TResult result)
                return result;
            if (instance.Handle == IntPtr.Zero)
                throw new ObjectDisposedException (instance.GetType ().FullName);
            // No Java instanceof check is made in this stub: when nothing else matches, a
            // non-abstract class target still gets a new wrapper of that type, where Mono.Android
            // throws InvalidCastException; an interface or abstract target with no Invoker type
            // throws NotSupportedException.
            return (TResult?) JniHandles.GetPeer (instance.Handle, JniHandleOwnership.DoNotTransfer, typeof (TResult));
        }
    }

    /// <summary>The Java side of the stand-in: an object that a handle refers to.</summary>
    internal sealed class JavaInstance
    {
        WeakReference<IJavaPeerable>? peer;

        internal JavaInstance (string className, object? value)
        {
            ClassName = className;
            Value = value;
        }

        public string ClassName { get; set; }
        public object? Value { get; set; }
        public Dictionary<string, object?> Fields { get; } = new Dictionary<string, object?> ();

        public IJavaPeerable? Peer {
            get => peer != null && peer.TryGetTarget (out var p) ? p : null;
            set => peer = value == null ? null : new WeakReference<IJavaPeerable> (value);
        }
    }

    /// <summary>The handle table that stands in for the Java VM's local and global references.</summary>
    internal static class JniHandles
    {
        sealed class Ref
        {
            public Ref (JavaInstance instance, bool owned) { Instance = instance; Owned = owned; }
            public JavaInstance Instance { get; }
            // A handle owned by a managed peer (or a class handle) lives until the peer is disposed.
            public bool Owned { get; set; }
        }

        sealed class Method
        {
            public Method (string className, string name, string signature, bool isStatic) { ClassName = className; Name = name; Signature = signature; IsStatic = isStatic; }
            public string ClassName { get; }
            public string Name { get; }
            public string Signature { get; }
            public bool IsStatic { get; }
        }

        static readonly ConcurrentDictionary<IntPtr, Ref> refs = new ConcurrentDictionary<IntPtr, Ref> ();
        static readonly ConcurrentDictionary<string, IntPtr> classes = new ConcurrentDictionary<string, IntPtr> ();
        static readonly ConcurrentDictionary<IntPtr, Method> methods = new ConcurrentDictionary<IntPtr, Method> ();
        static readonly ConcurrentDictionary<string, Type> peerTypes = new ConcurrentDictionary<string, Type> ();
        static long next = 0x10000;
        static long nextId = 0x100;

        static IntPtr Add (JavaInstance instance, bool owned)
        {
            var h = (IntPtr) Interlocked.Add (ref next, 8);
            refs [h] = new Ref (instance, owned);
            return h;
        }

        public static IntPtr NewObject (string className, object? value = null) => Add (new JavaInstance (className, value), false);

        public static JavaInstance? Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            return refs.TryGetValue (handle, out var r) ? r.Instance : null;
        }

        public static IntPtr NewLocalRef (IntPtr handle)
        {
            var instance = Get (handle);
            return instance == null ? IntPtr.Zero : Add (instance, false);
        }

        public static IntPtr NewGlobalRef (IntPtr handle) => NewLocalRef (handle);

        /// <summary>Deletes a local or global reference; a handle a peer owns stays until the peer is disposed.</summary>
        public static void DeleteRef (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            if (refs.TryGetValue (handle, out var r) && !r.Owned)
                refs.TryRemove (handle, out _);
        }

        public static IntPtr ClassHandle (string className) =>
            classes.GetOrAdd (className, n => Add (new JavaInstance ("java/lang/Class", n), true));

        public static string ClassNameOf (IntPtr classHandle) => Get (classHandle)?.Value as string ?? "java/lang/Object";

        public static void RegisterPeerType (string jniName, Type type, bool isInterface)
        {
            if (isInterface || type.IsInterface || type.IsAbstract)
                return;
            peerTypes.TryAdd (jniName, type);
        }

        /// <summary>The JNI name of a managed type: its [Register] name, else the name its Java callable wrapper gets.</summary>
        public static string? JniNameOf (Type? type)
        {
            if (type == null)
                return null;
            var register = type.GetCustomAttribute<RegisterAttribute> (false);
            if (register != null)
                return register.Name.Replace ('.', '/');
            string ns = (type.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/');
            string name = type.IsNested ? type.FullName!.Substring (type.FullName.LastIndexOf ('.') + 1).Replace ('+', '_') : type.Name;
            int tick = name.IndexOf ('`');
            if (tick >= 0)
                name = name.Substring (0, tick);
            return ns.Length == 0 ? name : ns + "/" + name;
        }

        /// <summary>Binds a managed peer to a handle and gives back the handle the peer keeps.</summary>
        public static IntPtr Attach (IJavaPeerable peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return IntPtr.Zero;
            if (!refs.TryGetValue (handle, out var r)) {
                // A handle this table never gave out (a raw Java reference): adopt it as a new Java object.
                r = new Ref (new JavaInstance (JniNameOf (peer.GetType ()) ?? "java/lang/Object", null), false);
                refs [handle] = r;
            }
            IntPtr own = handle;
            if ((transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) == 0)
                own = Add (r.Instance, true);
            else
                r.Owned = true;
            if ((transfer & JniHandleOwnership.DoNotRegister) == 0 || r.Instance.Peer == null)
                r.Instance.Peer = peer;
            return own;
        }

        /// <summary>Unbinds a disposed peer and drops the handle it owned.</summary>
        public static void Detach (IJavaPeerable peer, IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            if (refs.TryRemove (handle, out var r) && ReferenceEquals (r.Instance.Peer, peer))
                r.Instance.Peer = null;
        }

        /// <summary>The managed peer of a handle; a wrapper of the fitting bound type is made when there is none.</summary>
        public static IJavaPeerable? GetPeer (IntPtr handle, JniHandleOwnership transfer, Type? target)
        {
            if (handle == IntPtr.Zero)
                return null;
            target ??= typeof (Java.Lang.Object);
            var instance = Get (handle);
            var peer = instance?.Peer;
            if (peer != null && target.IsInstanceOfType (peer)) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0 && peer.PeerReference.Handle != handle)
                    DeleteRef (handle);
                return peer;
            }
            var type = PeerTypeFor (instance, target);
            if (type == null)
                throw new NotSupportedException ($"No managed type binds Java class '{instance?.ClassName}' as {target.FullName}.");
            try {
                return (IJavaPeerable) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null)!;
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
        }

        static Type? PeerTypeFor (JavaInstance? instance, Type target)
        {
            if (instance != null) {
                if (instance.Value is string && target.IsAssignableFrom (typeof (Java.Lang.String)))
                    return typeof (Java.Lang.String);
                var boxed = BoxedTypeFor (instance.Value);
                if (boxed != null && target.IsAssignableFrom (boxed))
                    return boxed;
                if (instance.ClassName == "java/lang/Class" && target.IsAssignableFrom (typeof (Java.Lang.Class)))
                    return typeof (Java.Lang.Class);
                if (peerTypes.TryGetValue (instance.ClassName, out var bound) && target.IsAssignableFrom (bound))
                    return bound;
            }
            if (target.IsInterface || target.IsAbstract) {
                var invoker = target.Assembly.GetType (target.FullName + "Invoker", false);
                if (invoker == null && target.IsGenericType)
                    invoker = null;
                return invoker;
            }
            return target;
        }

        static Type? BoxedTypeFor (object? value) => value switch {
            bool => typeof (Java.Lang.Boolean),
            int => typeof (Java.Lang.Integer),
            long => typeof (Java.Lang.Long),
            float => typeof (Java.Lang.Float),
            double => typeof (Java.Lang.Double),
            short => typeof (Java.Lang.Short),
            sbyte => typeof (Java.Lang.Byte),
            char => typeof (Java.Lang.Character),
            _ => null,
        };

        public static bool IsInstanceOf (IntPtr handle, string className)
        {
            var instance = Get (handle);
            if (instance == null)
                return false;
            if (className == "java/lang/Object" || instance.ClassName == className)
                return true;
            if (instance.Value is string && (className == "java/lang/CharSequence" || className == "java/lang/String"))
                return true;
            var peer = instance.Peer;
            if (peer == null)
                return false;
            for (var t = peer.GetType (); t != null; t = t.BaseType) {
                if (JniNameOf (t) == className)
                    return true;
            }
            foreach (var i in peer.GetType ().GetInterfaces ()) {
                var register = i.GetCustomAttribute<RegisterAttribute> (false);
                if (register != null && register.Name.Replace ('.', '/') == className)
                    return true;
            }
            return false;
        }

        public static T GetField<T> (IntPtr handle, string encodedMember)
        {
            var instance = Get (handle);
            if (instance == null)
                return default!;
            lock (instance.Fields)
                return instance.Fields.TryGetValue (encodedMember, out var v) && v is T t ? t : default!;
        }

        public static void SetField (IntPtr handle, string encodedMember, object? value)
        {
            var instance = Get (handle);
            if (instance == null)
                return;
            lock (instance.Fields) {
                if (instance.Fields.TryGetValue (encodedMember, out var old) && old is IntPtr oldRef)
                    DeleteRef (oldRef);
                instance.Fields [encodedMember] = value;
            }
        }

        /// <summary>
        /// Reads a static reference field. As a class initializer would, the first read of a field that holds
        /// an instance of its own class (an enum constant, which gets its name), a Kotlin object's INSTANCE or a Companion makes
        /// that object; any other field holds what was stored in it, else null.
        /// </summary>
        public static IntPtr GetStaticObjectField (string className, string fieldName, string signature)
        {
            var classHandle = ClassHandle (className);
            var instance = Get (classHandle)!;
            string key = fieldName + "." + signature;
            lock (instance.Fields) {
                if (instance.Fields.TryGetValue (key, out var v) && v is IntPtr stored)
                    return NewLocalRef (stored);
                if (!signature.StartsWith ("L", StringComparison.Ordinal) || !signature.EndsWith (";", StringComparison.Ordinal))
                    return IntPtr.Zero;
                string fieldClass = signature.Substring (1, signature.Length - 2);
                if (fieldClass != className && fieldName != "INSTANCE" && fieldName != "Companion")
                    return IntPtr.Zero;
                var made = NewObject (fieldClass);
                if (fieldClass == className)
                    Get (made)!.Fields ["name.Ljava/lang/String;"] = fieldName;
                var global = NewGlobalRef (made);
                refs [global].Owned = true;
                DeleteRef (made);
                instance.Fields [key] = global;
                return NewLocalRef (global);
            }
        }

        static readonly ConcurrentDictionary<string, Type?> boundTypes = new ConcurrentDictionary<string, Type?> ();
        static readonly string [] platformPackages = { "java/", "javax/", "android/", "androidx/", "kotlin/", "dalvik/", "org/json/", "com/google/android/" };

        /// <summary>
        /// What a called method that returns a reference gives back here. A Java VM would hand back a Java object;
        /// where the returned class is one a binding binds (a library's getInstance() singleton, a builder step's
        /// builder) a new object of that class is made, so calls on it go on to their Java methods. Anything else
        /// (strings, boxed values, collections, Android objects, interfaces) has no Java object behind it: null.
        /// </summary>
        public static IntPtr ReturnedObject (string signature)
        {
            int close = signature.IndexOf (')');
            if (close < 0 || close + 1 >= signature.Length || signature [close + 1] != 'L' || !signature.EndsWith (";", StringComparison.Ordinal))
                return IntPtr.Zero;
            string className = signature.Substring (close + 2, signature.Length - close - 3);
            foreach (var package in platformPackages)
                if (className.StartsWith (package, StringComparison.Ordinal))
                    return IntPtr.Zero;
            return BoundType (className) == null ? IntPtr.Zero : NewObject (className);
        }

        public static IntPtr ReturnedObject (IntPtr jmethod) =>
            methods.TryGetValue (jmethod, out var m) ? ReturnedObject (m.Signature) : IntPtr.Zero;

        static Type? BoundType (string className)
        {
            if (peerTypes.TryGetValue (className, out var known))
                return known;
            return boundTypes.GetOrAdd (className, n => {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
                    Type [] types;
                    try { types = assembly.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray ()!; }
                    foreach (var t in types) {
                        // An abstract class is bound too: its object is wrapped by its Invoker.
                        if (t.IsInterface || !typeof (IJavaPeerable).IsAssignableFrom (t))
                            continue;
                        var register = t.GetCustomAttribute<RegisterAttribute> (false);
                        if (register != null && register.Name.Replace ('.', '/') == n) {
                            RegisterPeerType (n, t, false);
                            return t;
                        }
                    }
                }
                return null;
            });
        }

        public static IntPtr MethodId (IntPtr kls, string name, string signature, bool isStatic)
        {
            var id = (IntPtr) Interlocked.Increment (ref nextId);
            methods [id] = new Method (ClassNameOf (kls), name, signature, isStatic);
            return id;
        }

        public static (string className, string name, string signature)? FieldOf (IntPtr id) =>
            methods.TryGetValue (id, out var m) ? (m.ClassName, m.Name, m.Signature) : null;

        public static unsafe void RecordCall (string kind, IntPtr jmethod, JValue* parms)
        {
            if (!methods.TryGetValue (jmethod, out var m)) {
                JniCallLog.Add (new JniCall ("?", kind, "?", "?", Array.Empty<object?> ()));
                return;
            }
            int count = JniCallLog.CountParameters (m.Signature);
            var args = new object? [count];
            if (parms != null)
                for (int i = 0; i < count; i++)
                    args [i] = JniCallLog.Resolve (parms [i].Value);
            JniCallLog.Add (new JniCall (m.ClassName, kind, m.Name, m.Signature, args));
        }
    }

    public static class JNIEnv
    {
        /// <summary>The JNIEnv* of the current thread; the stand-in has one, never zero.</summary>
        public static IntPtr Handle => (IntPtr) 1;

        /// <summary>
        /// Any name gets a class handle here, one per name and kept for good, unlike Android, where
        /// a name that no class loader finds throws a Java exception.
        /// </summary>
        public static IntPtr FindClass (string classname) => JniHandles.ClassHandle (classname.Replace ('.', '/'));

        public static IntPtr FindClass (Type type) => JniHandles.ClassHandle (JniHandles.JniNameOf (type) ?? "java/lang/Object");

        public static IntPtr GetObjectClass (IntPtr jobject)
        {
            var instance = JniHandles.Get (jobject);
            return instance == null ? IntPtr.Zero : JniHandles.NewLocalRef (JniHandles.ClassHandle (instance.ClassName));
        }

        /// <summary>
        /// Without a managed peer, an object matches only its own class name and java/lang/Object,
        /// plus String and CharSequence for strings; Android checks the whole Java superclass and
        /// interface hierarchy.
        /// </summary>
        public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JniHandles.IsInstanceOf (obj, JniHandles.ClassNameOf (clazz));

        public static string? GetClassNameFromInstance (IntPtr jobject) => JniHandles.Get (jobject)?.ClassName.Replace ('/', '.');

        /// <summary>
        /// Global and local references are the same kind of table entry here, and either delete
        /// call removes either kind; in Android, global references outlive the native call and each
        /// kind must be deleted with its own call.
        /// </summary>
        public static IntPtr NewGlobalRef (IntPtr jobject) => JniHandles.NewGlobalRef (jobject);
        /// <summary>
        /// A handle owned by a managed peer survives this call here, unlike Android, where the
        /// reference is deleted whatever wraps it.
        /// </summary>
        public static void DeleteGlobalRef (IntPtr jobject) => JniHandles.DeleteRef (jobject);
        public static IntPtr NewLocalRef (IntPtr jobject) => JniHandles.NewLocalRef (jobject);
        public static void DeleteLocalRef (IntPtr jobject) => JniHandles.DeleteRef (jobject);

        public static IntPtr NewString (string? text) => text == null ? IntPtr.Zero : JniHandles.NewObject ("java/lang/String", text);

        public static IntPtr NewString (char []? text, int length) => text == null ? IntPtr.Zero : NewString (new string (text, 0, length));

        /// <summary>
        /// A non-string object gives its managed peer's ToString() here; Android reads the
        /// characters of a java.lang.String.
        /// </summary>
        public static string? GetString (IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return null;
            var instance = JniHandles.Get (value);
            string? s = instance?.Value as string ?? instance?.Peer?.ToString ();
            if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                DeleteLocalRef (value);
            return s;
        }

        public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : JniHandles.NewLocalRef (value.Handle);

        /// <summary>
        /// A fresh ID is made on every call and no class is searched, so an unknown name or
        /// signature goes unnoticed, where Android throws NoSuchMethodError or NoSuchFieldError;
        /// field IDs share the method table.
        /// </summary>
        public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JniHandles.MethodId (kls, name, signature, false);
        public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => JniHandles.MethodId (jclass, name, sig, true);
        public static IntPtr GetFieldID (IntPtr jclass, string name, string sig) => JniHandles.MethodId (jclass, name, sig, false);
        public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) => JniHandles.MethodId (jclass, name, sig, true);

        public static unsafe IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
        {
            JniHandles.RecordCall ("get static", jfieldID, null);
            var field = JniHandles.FieldOf (jfieldID);
            return field == null ? IntPtr.Zero : JniHandles.GetStaticObjectField (field.Value.className, field.Value.name, field.Value.signature);
        }

        /// <summary>
        /// Here and in the other Call methods, the object handle is neither checked nor recorded in
        /// this stub; Android invokes the method on that object.
        /// </summary>
        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JniHandles.RecordCall ("virtual", jmethod, parms);
        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => CallVoidMethod (jobject, jmethod, (JValue*) null);
        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) CallVoidMethod (jobject, jmethod, p); }

        public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { JniHandles.RecordCall ("virtual", jmethod, parms); return JniHandles.ReturnedObject (jmethod); }
        public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, (JValue*) null);
        public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return CallObjectMethod (jobject, jmethod, p); }

        public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { JniHandles.RecordCall ("virtual", jmethod, parms); return default; }
        public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => CallBooleanMethod (jobject, jmethod, (JValue*) null);
        public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return CallBooleanMethod (jobject, jmethod, p); }

        public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { JniHandles.RecordCall ("virtual", jmethod, parms); return default; }
        public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => CallIntMethod (jobject, jmethod, (JValue*) null);
        public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return CallIntMethod (jobject, jmethod, p); }

        public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { JniHandles.RecordCall ("virtual", jmethod, parms); return default; }
        public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod) => CallLongMethod (jobject, jmethod, (JValue*) null);
        public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return CallLongMethod (jobject, jmethod, p); }

        /// <summary>
        /// The class argument is ignored here, so the call is logged like any other; Android runs
        /// that class's implementation of the method and bypasses overrides.
        /// </summary>
        public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { JniHandles.RecordCall ("nonvirtual", jmethod, parms); return default; }
        public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualIntMethod (jobject, jclass, jmethod, (JValue*) null);

        public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { JniHandles.RecordCall ("static", jmethod, parms); return JniHandles.ReturnedObject (jmethod); }
        public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => CallStaticObjectMethod (jclass, jmethod, (JValue*) null);
        public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return CallStaticObjectMethod (jclass, jmethod, p); }

        public static unsafe IntPtr StartCreateInstance (IntPtr jclass, string constructorSignature, JValue* constructorParameters)
        {
            string className = JniHandles.ClassNameOf (jclass);
            // Constructor arguments are not logged and no constructor runs in this stub; Android
            // passes them to the Java constructor of the class.
            JniCallLog.Add (className, "new", "<init>." + constructorSignature, Array.Empty<object?> ());
            return JniHandles.NewObject (className);
        }

        public static unsafe IntPtr StartCreateInstance (IntPtr jclass, string constructorSignature, params JValue [] constructorParameters)
        {
            fixed (JValue* p = constructorParameters) return StartCreateInstance (jclass, constructorSignature, p);
        }

        public static unsafe IntPtr StartCreateInstance (string jniClassName, string constructorSignature, JValue* constructorParameters) =>
            StartCreateInstance (FindClass (jniClassName), constructorSignature, constructorParameters);

        public static unsafe IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue [] constructorParameters)
        {
            fixed (JValue* p = constructorParameters) return StartCreateInstance (jniClassName, constructorSignature, p);
        }

        public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) =>
            StartCreateInstance (FindClass (type), jniCtorSignature, constructorParameters);

        public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters)
        {
            fixed (JValue* p = constructorParameters) return StartCreateInstance (type, jniCtorSignature, p);
        }

        public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            // The constructor has no Java code to run in the stand-in.
        }

        public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
        {
        }

        public static IntPtr NewArray<T> (T []? array)
        {
            if (array == null)
                return IntPtr.Zero;
            // The class name recorded is '[' plus the .NET type name, such as '[Int32' for int[],
            // not a JNI array descriptor such as '[I', and the elements stay in a managed array.
            return JniHandles.NewObject ("[" + typeof (T).Name, ToJava (array));
        }

        public static T []? GetArray<T> (IntPtr array_ptr) => (T []?) GetArray (array_ptr, JniHandleOwnership.DoNotTransfer, typeof (T));

        public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type? element_type = null)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var source = JniHandles.Get (array_ptr)?.Value as Array;
            Array? result = null;
            if (source != null) {
                element_type ??= source.GetType ().GetElementType () ?? typeof (object);
                result = Array.CreateInstance (element_type, source.Length);
                for (int i = 0; i < source.Length; i++)
                    result.SetValue (FromJava (source.GetValue (i), element_type), i);
            }
            if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                DeleteLocalRef (array_ptr);
            return result;
        }

        public static void CopyArray<T> (IntPtr src, T [] dest)
        {
            if (dest == null)
                throw new ArgumentNullException (nameof (dest));
            var source = JniHandles.Get (src)?.Value as Array;
            if (source == null)
                return;
            for (int i = 0; i < Math.Min (source.Length, dest.Length); i++)
                dest [i] = (T) FromJava (source.GetValue (i), typeof (T))!;
        }

        public static void CopyArray<T> (T [] src, IntPtr dest)
        {
            if (src == null)
                throw new ArgumentNullException (nameof (src));
            var instance = JniHandles.Get (dest);
            if (instance?.Value is Array target)
                Array.Copy (ToJava (src), target, Math.Min (src.Length, target.Length));
        }

        // Reference elements are kept as Java handles, primitives and strings as they are.
        static Array ToJava<T> (T [] array)
        {
            if (typeof (T).IsValueType || typeof (T) == typeof (string))
                return (Array) array.Clone ();
            var refs = new object? [array.Length];
            for (int i = 0; i < array.Length; i++)
                refs [i] = array [i] is IJavaObject o ? JniHandles.NewGlobalRef (o.Handle) : (object?) array [i];
            return refs;
        }

        static object? FromJava (object? value, Type elementType)
        {
            if (value is IntPtr handle && elementType != typeof (IntPtr)) {
                if (elementType == typeof (string))
                    return GetString (handle, JniHandleOwnership.DoNotTransfer);
                return JniHandles.GetPeer (handle, JniHandleOwnership.DoNotTransfer, elementType);
            }
            return value;
        }
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle (string? value) => JNIEnv.NewString (value);

        public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence? value) => value == null ? IntPtr.Zero : JniHandles.NewLocalRef (value.Handle);

        public static IntPtr ToLocalJniHandle (IEnumerable<char>? value) =>
            value is Java.Lang.ICharSequence cs ? ToLocalJniHandle (cs) : value == null ? IntPtr.Zero : JNIEnv.NewString (new string (value.ToArray ()));
    }

    /// <summary>Turns a Java collection handle's contents into managed values and back.</summary>
    static class JavaCollectionValues
    {
        public static object? ToJava (object? item) => item is IJavaObject o ? JniHandles.NewGlobalRef (o.Handle) : item;

        public static object? FromJava (object? item, Type type)
        {
            if (item is IntPtr h && type != typeof (IntPtr)) {
                if (type == typeof (string) || type == typeof (object) && JniHandles.Get (h)?.Value is string)
                    return JNIEnv.GetString (h, JniHandleOwnership.DoNotTransfer);
                return JniHandles.GetPeer (h, JniHandleOwnership.DoNotTransfer, type == typeof (object) ? typeof (Java.Lang.Object) : type);
            }
            return item;
        }

        public static T Cast<T> (object? item) => (T) FromJava (item, typeof (T))!;
    }

    [Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList : Java.Lang.Object, IList
    {
        internal List<object?> Items => (List<object?>) JniHandles.Get (Handle)!.Value!;

        public JavaList ()
        {
            JniHandles.Get (Handle)!.Value = new List<object?> ();
        }

        public JavaList (IEnumerable items) : this ()
        {
            if (items == null)
                throw new ArgumentNullException (nameof (items));
            foreach (var item in items)
                Add (item);
        }

        public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
            var instance = JniHandles.Get (Handle);
            // A handle whose value is not a list gets an empty one here, replacing what it held;
            // Android wraps the existing java.util.List and reads its elements.
            if (instance != null && instance.Value is not List<object?>)
                instance.Value = new List<object?> ();
        }

        public int Count => Items.Count;
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public bool IsSynchronized => false;
        public object SyncRoot => Items;

        public object? this [int index] {
            get => JavaCollectionValues.FromJava (Items [index], typeof (object));
            set => Items [index] = JavaCollectionValues.ToJava (value);
        }

        public int Add (object? item) { Items.Add (JavaCollectionValues.ToJava (item)); return Items.Count - 1; }
        public void Clear () => Items.Clear ();
        public bool Contains (object? item) => IndexOf (item) >= 0;
        public int IndexOf (object? item)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Equals (this [i], item))
                    return i;
            return -1;
        }
        public void Insert (int index, object? item) => Items.Insert (index, JavaCollectionValues.ToJava (item));
        public void Remove (object? item) { int i = IndexOf (item); if (i >= 0) Items.RemoveAt (i); }
        public void RemoveAt (int index) => Items.RemoveAt (index);
        public void CopyTo (Array array, int index) { for (int i = 0; i < Count; i++) array.SetValue (this [i], index + i); }
        public IEnumerator GetEnumerator () { for (int i = 0; i < Count; i++) yield return this [i]; }

        public static IList? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get (handle)?.Peer is IList list) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    JNIEnv.DeleteLocalRef (handle);
                return list;
            }
            return new JavaList (handle, transfer);
        }

        public static IntPtr ToLocalJniHandle (IList? items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaList j)
                return JNIEnv.ToLocalJniHandle (j);
            using (var copy = new JavaList (items))
                return JNIEnv.ToLocalJniHandle (copy);
        }
    }

    [Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList<T> : JavaList, IList<T>
    {
        public JavaList () { }

        public JavaList (IEnumerable<T> items) : this ()
        {
            if (items == null)
                throw new ArgumentNullException (nameof (items));
            foreach (var item in items)
                Add (item);
        }

        public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public new T this [int index] {
            get => JavaCollectionValues.Cast<T> (Items [index]);
            set => Items [index] = JavaCollectionValues.ToJava (value);
        }

        public void Add (T item) => Items.Add (JavaCollectionValues.ToJava (item));
        public bool Contains (T item) => IndexOf (item) >= 0;
        public int IndexOf (T item)
        {
            for (int i = 0; i < Items.Count; i++)
                if (EqualityComparer<T>.Default.Equals (this [i], item))
                    return i;
            return -1;
        }
        public void Insert (int index, T item) => Items.Insert (index, JavaCollectionValues.ToJava (item));
        public bool Remove (T item) { int i = IndexOf (item); if (i < 0) return false; Items.RemoveAt (i); return true; }
        public void CopyTo (T [] array, int arrayIndex) { for (int i = 0; i < Count; i++) array [arrayIndex + i] = this [i]; }
        public new IEnumerator<T> GetEnumerator () { for (int i = 0; i < Count; i++) yield return this [i]; }

        public static new IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get (handle)?.Peer is IList<T> list) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    JNIEnv.DeleteLocalRef (handle);
                return list;
            }
            return new JavaList<T> (handle, transfer);
        }

        public static IntPtr ToLocalJniHandle (IList<T>? items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaList j)
                return JNIEnv.ToLocalJniHandle (j);
            using (var copy = new JavaList<T> (items))
                return JNIEnv.ToLocalJniHandle (copy);
        }
    }

    [Register ("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet : Java.Lang.Object, ICollection
    {
        internal List<object?> Items => (List<object?>) JniHandles.Get (Handle)!.Value!;

        public JavaSet ()
        {
            JniHandles.Get (Handle)!.Value = new List<object?> ();
        }

        public JavaSet (IEnumerable items) : this ()
        {
            if (items == null)
                throw new ArgumentNullException (nameof (items));
            foreach (var item in items)
                Add (item);
        }

        public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
            var instance = JniHandles.Get (Handle);
            if (instance != null && instance.Value is not List<object?>)
                instance.Value = new List<object?> ();
        }

        public int Count => Items.Count;
        public bool IsSynchronized => false;
        public object SyncRoot => Items;

        /// <summary>
        /// Items sit in a list in insertion order, and membership is a linear .NET Equals scan over
        /// converted values, unlike java.util.HashSet, which is unordered and uses Java hashCode
        /// and equals.
        /// </summary>
        internal int Find (object? item, Type type)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Equals (JavaCollectionValues.FromJava (Items [i], type), item))
                    return i;
            return -1;
        }

        public void Add (object? item)
        {
            if (Find (item, typeof (object)) < 0)
                Items.Add (JavaCollectionValues.ToJava (item));
        }

        public void Clear () => Items.Clear ();
        public bool Contains (object? item) => Find (item, typeof (object)) >= 0;
        public void Remove (object? item) { int i = Find (item, typeof (object)); if (i >= 0) Items.RemoveAt (i); }
        public void CopyTo (Array array, int index) { foreach (var item in this) array.SetValue (item, index++); }
        public IEnumerator GetEnumerator () { for (int i = 0; i < Items.Count; i++) yield return JavaCollectionValues.FromJava (Items [i], typeof (object)); }

        public static ICollection? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get (handle)?.Peer is JavaSet set) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    JNIEnv.DeleteLocalRef (handle);
                return set;
            }
            return new JavaSet (handle, transfer);
        }

        public static IntPtr ToLocalJniHandle (ICollection? items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaSet s)
                return JNIEnv.ToLocalJniHandle (s);
            using (var copy = new JavaSet (items))
                return JNIEnv.ToLocalJniHandle (copy);
        }
    }

    [Register ("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet<T> : JavaSet, ICollection<T>
    {
        public JavaSet () { }

        public JavaSet (IEnumerable<T> items) : this ()
        {
            if (items == null)
                throw new ArgumentNullException (nameof (items));
            foreach (var item in items)
                Add (item);
        }

        public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public bool IsReadOnly => false;

        public void Add (T item)
        {
            if (Find (item, typeof (T)) < 0)
                Items.Add (JavaCollectionValues.ToJava (item));
        }

        public bool Contains (T item) => Find (item, typeof (T)) >= 0;
        public bool Remove (T item) { int i = Find (item, typeof (T)); if (i < 0) return false; Items.RemoveAt (i); return true; }
        public void CopyTo (T [] array, int arrayIndex) { foreach (var item in this) array [arrayIndex++] = item; }
        public new IEnumerator<T> GetEnumerator () { for (int i = 0; i < Items.Count; i++) yield return JavaCollectionValues.Cast<T> (Items [i]); }

        public static new ICollection<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get (handle)?.Peer is ICollection<T> set) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    JNIEnv.DeleteLocalRef (handle);
                return set;
            }
            return new JavaSet<T> (handle, transfer);
        }

        public static IntPtr ToLocalJniHandle (ICollection<T>? items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaSet s)
                return JNIEnv.ToLocalJniHandle (s);
            using (var copy = new JavaSet<T> (items))
                return JNIEnv.ToLocalJniHandle (copy);
        }
    }

    [Register ("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary : Java.Lang.Object, IDictionary
    {
        // Keys and values as the Java map holds them, in insertion order.
        internal List<KeyValuePair<object?, object?>> Entries => (List<KeyValuePair<object?, object?>>) JniHandles.Get (Handle)!.Value!;

        public JavaDictionary ()
        {
            JniHandles.Get (Handle)!.Value = new List<KeyValuePair<object?, object?>> ();
        }

        public JavaDictionary (IDictionary items) : this ()
        {
            if (items == null)
                throw new ArgumentNullException (nameof (items));
            foreach (DictionaryEntry e in items)
                this [e.Key] = e.Value;
        }

        public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
            var instance = JniHandles.Get (Handle);
            if (instance != null && instance.Value is not List<KeyValuePair<object?, object?>>)
                instance.Value = new List<KeyValuePair<object?, object?>> ();
        }

        /// <summary>
        /// Key lookup is a linear .NET Equals scan over converted keys, not the Java hashCode and
        /// equals lookup of java.util.HashMap.
        /// </summary>
        internal int Find (object? key, Type keyType)
        {
            var entries = Entries;
            for (int i = 0; i < entries.Count; i++)
                if (Equals (JavaCollectionValues.FromJava (entries [i].Key, keyType), key))
                    return i;
            return -1;
        }

        internal void Put (object? key, object? value, Type keyType)
        {
            int i = Find (key, keyType);
            var entry = new KeyValuePair<object?, object?> (JavaCollectionValues.ToJava (key), JavaCollectionValues.ToJava (value));
            if (i < 0)
                Entries.Add (entry);
            else
                Entries [i] = entry;
        }

        public int Count => Entries.Count;
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public bool IsSynchronized => false;
        public object SyncRoot => Entries;

        public object? this [object key] {
            get { int i = Find (key, typeof (object)); return i < 0 ? null : JavaCollectionValues.FromJava (Entries [i].Value, typeof (object)); }
            set => Put (key, value, typeof (object));
        }

        public ICollection Keys => Entries.Select (e => JavaCollectionValues.FromJava (e.Key, typeof (object))).ToList ();
        public ICollection Values => Entries.Select (e => JavaCollectionValues.FromJava (e.Value, typeof (object))).ToList ();

        public void Add (object key, object? value)
        {
            if (Find (key, typeof (object)) >= 0)
                throw new ArgumentException ("An item with the same key has already been added.", nameof (key));
            Put (key, value, typeof (object));
        }

        public void Clear () => Entries.Clear ();
        public bool Contains (object key) => Find (key, typeof (object)) >= 0;
        public void Remove (object key) { int i = Find (key, typeof (object)); if (i >= 0) Entries.RemoveAt (i); }
        public void CopyTo (Array array, int index) { foreach (DictionaryEntry e in this) array.SetValue (e, index++); }

        public IDictionaryEnumerator GetEnumerator ()
        {
            var list = new List<DictionaryEntry> ();
            foreach (var e in Entries)
                list.Add (new DictionaryEntry (JavaCollectionValues.FromJava (e.Key, typeof (object))!, JavaCollectionValues.FromJava (e.Value, typeof (object))));
            return new EntryEnumerator (list);
        }

        IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

        sealed class EntryEnumerator : IDictionaryEnumerator
        {
            readonly List<DictionaryEntry> entries;
            int index = -1;
            public EntryEnumerator (List<DictionaryEntry> entries) { this.entries = entries; }
            public DictionaryEntry Entry => entries [index];
            public object Key => Entry.Key;
            public object? Value => Entry.Value;
            public object Current => Entry;
            public bool MoveNext () => ++index < entries.Count;
            public void Reset () => index = -1;
        }

        public static IDictionary? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get (handle)?.Peer is IDictionary dictionary) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    JNIEnv.DeleteLocalRef (handle);
                return dictionary;
            }
            return new JavaDictionary (handle, transfer);
        }

        public static IntPtr ToLocalJniHandle (IDictionary? dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            if (dictionary is JavaDictionary d)
                return JNIEnv.ToLocalJniHandle (d);
            using (var copy = new JavaDictionary (dictionary))
                return JNIEnv.ToLocalJniHandle (copy);
        }
    }

    [Register ("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V>
    {
        public JavaDictionary () { }

        public JavaDictionary (IDictionary<K, V> items) : this ()
        {
            if (items == null)
                throw new ArgumentNullException (nameof (items));
            foreach (var e in items)
                this [e.Key] = e.Value;
        }

        public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public V this [K key] {
            get {
                int i = Find (key, typeof (K));
                if (i < 0)
                    throw new KeyNotFoundException ();
                return JavaCollectionValues.Cast<V> (Entries [i].Value);
            }
            set => Put (key, value, typeof (K));
        }

        public new ICollection<K> Keys => Entries.Select (e => JavaCollectionValues.Cast<K> (e.Key)).ToList ();
        public new ICollection<V> Values => Entries.Select (e => JavaCollectionValues.Cast<V> (e.Value)).ToList ();

        public void Add (K key, V value)
        {
            if (ContainsKey (key))
                throw new ArgumentException ("An item with the same key has already been added.", nameof (key));
            Put (key, value, typeof (K));
        }

        public void Add (KeyValuePair<K, V> item) => Add (item.Key, item.Value);
        public bool ContainsKey (K key) => Find (key, typeof (K)) >= 0;
        public bool Contains (KeyValuePair<K, V> item) => TryGetValue (item.Key, out var v) && EqualityComparer<V>.Default.Equals (v, item.Value);
        public bool Remove (K key) { int i = Find (key, typeof (K)); if (i < 0) return false; Entries.RemoveAt (i); return true; }
        public bool Remove (KeyValuePair<K, V> item) => Contains (item) && Remove (item.Key);

        public bool TryGetValue (K key, out V value)
        {
            int i = Find (key, typeof (K));
            value = i < 0 ? default! : JavaCollectionValues.Cast<V> (Entries [i].Value);
            return i >= 0;
        }

        public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) { foreach (var e in this) array [arrayIndex++] = e; }

        public new IEnumerator<KeyValuePair<K, V>> GetEnumerator ()
        {
            foreach (var e in Entries.ToList ())
                yield return new KeyValuePair<K, V> (JavaCollectionValues.Cast<K> (e.Key), JavaCollectionValues.Cast<V> (e.Value));
        }

        public static new IDictionary<K, V>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (JniHandles.Get (handle)?.Peer is IDictionary<K, V> dictionary) {
                if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    JNIEnv.DeleteLocalRef (handle);
                return dictionary;
            }
            return new JavaDictionary<K, V> (handle, transfer);
        }

        public static IntPtr ToLocalJniHandle (IDictionary<K, V>? dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            if (dictionary is JavaDictionary d)
                return JNIEnv.ToLocalJniHandle (d);
            using (var copy = new JavaDictionary<K, V> (dictionary))
                return JNIEnv.ToLocalJniHandle (copy);
        }
    }
}

namespace Android.Runtime
{
    /// <summary>A .NET stream handed to Java as a java.io.InputStream.</summary>
    [Register ("mono/android/runtime/InputStreamAdapter")]
    public class InputStreamAdapter : Java.IO.InputStream
    {
        public InputStreamAdapter (System.IO.Stream stream)
        {
            BaseStream = stream ?? throw new ArgumentNullException (nameof (stream));
        }

        public System.IO.Stream BaseStream { get; }

        public override int Read () => BaseStream.ReadByte ();

        public override int Read (byte [] bytes) => Read (bytes, 0, bytes.Length);

        public override int Read (byte [] bytes, int offset, int length)
        {
            if (bytes == null)
                throw new ArgumentNullException (nameof (bytes));
            int n = BaseStream.Read (bytes, offset, length);
            return n == 0 && length > 0 ? -1 : n;
        }

        public override void Close () => BaseStream.Close ();

        public static IntPtr ToLocalJniHandle (System.IO.Stream? value)
        {
            if (value == null)
                return IntPtr.Zero;
            var adapter = new InputStreamAdapter (value);
            // The Java side holds the adapter (and so the stream) for as long as the handle lives.
            JniHandles.Get (adapter.Handle)!.Value = adapter;
            return JNIEnv.ToLocalJniHandle (adapter);
        }
    }
}
