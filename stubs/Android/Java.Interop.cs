// Stand-in for Android: the Java.Interop layer of Mono.Android (JniPeerMembers, JniArgumentValue,
// JniObjectReference, IJavaPeerable, ExportAttribute, TypeManager, EventHelper). There is no Java VM here:
// handles live in an in-memory table (Android.Runtime.JniHandles), a method or field is looked up by its JNI
// name and signature and the lookup is recorded in JniCallLog; a call with no Java code behind it returns the
// type's default value, except that a method returning an object of a bound library class returns a new object
// of that class (as a getInstance() or a builder step would). Field values that were set are kept per object and read back.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
        Global = 2,
        WeakGlobal = 3,
    }

    [Flags]
    public enum JniManagedPeerStates
    {
        None = 0,
        Activatable = 1,
        Replaceable = 2,
    }

    public struct JniObjectReference : IEquatable<JniObjectReference>
    {
        public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : (type == JniObjectReferenceType.Invalid ? JniObjectReferenceType.Local : type);
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;

        public bool Equals (JniObjectReference other) => Handle == other.Handle;
        public override bool Equals (object? obj) => obj is JniObjectReference o && Equals (o);
        public override int GetHashCode () => Handle.GetHashCode ();
        public static bool operator == (JniObjectReference lhs, JniObjectReference rhs) => lhs.Equals (rhs);
        public static bool operator != (JniObjectReference lhs, JniObjectReference rhs) => !lhs.Equals (rhs);
        public override string ToString () => $"JniObjectReference(Handle=0x{Handle.ToString ("x")}, Type={Type})";
    }

    public struct JniArgumentValue
    {
        // The raw 64-bit JNI jvalue and the JNI type letter it was made from (Z B C S I J F D L).
        readonly long value;
        readonly char kind;

        public JniArgumentValue (bool value) { this.value = value ? 1 : 0; kind = 'Z'; }
        public JniArgumentValue (sbyte value) { this.value = value; kind = 'B'; }
        public JniArgumentValue (char value) { this.value = value; kind = 'C'; }
        public JniArgumentValue (short value) { this.value = value; kind = 'S'; }
        public JniArgumentValue (int value) { this.value = value; kind = 'I'; }
        public JniArgumentValue (long value) { this.value = value; kind = 'J'; }
        public JniArgumentValue (float value) { this.value = BitConverter.SingleToInt32Bits (value); kind = 'F'; }
        public JniArgumentValue (double value) { this.value = BitConverter.DoubleToInt64Bits (value); kind = 'D'; }
        public JniArgumentValue (IntPtr value) { this.value = (long) value; kind = 'L'; }
        public JniArgumentValue (JniObjectReference value) { this.value = (long) value.Handle; kind = 'L'; }
        public JniArgumentValue (IJavaPeerable? value) { this.value = value == null ? 0 : (long) value.PeerReference.Handle; kind = 'L'; }

        public override string ToString () => $"JniArgumentValue({Value})";

        internal object? Value => JniValues.Box (value, kind);
    }

    static class JniValues
    {
        internal static object? Box (long value, char kind) => kind switch {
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
    }

    public interface IJavaPeerable : IDisposable
    {
        int JniIdentityHashCode { get; }
        JniManagedPeerStates JniManagedPeerState { get; }
        JniPeerMembers JniPeerMembers { get; }
        JniObjectReference PeerReference { get; }
        void Disposed ();
        void DisposeUnlessReferenced ();
        void Finalized ();
        void SetJniIdentityHashCode (int value);
        void SetJniManagedPeerState (JniManagedPeerStates value);
        void SetPeerReference (JniObjectReference reference);
        void UnregisterFromRuntime ();
    }

    /// <summary>A Java class as the runtime sees it: its JNI name and a class reference.</summary>
    public sealed class JniType : IDisposable
    {
        public JniType (string classname)
        {
            Name = classname;
            PeerReference = new JniObjectReference (JniHandles.ClassHandle (classname), JniObjectReferenceType.Global);
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }

        public void Dispose () { }
        public override string ToString () => $"JniType(Name='{Name}' PeerReference={PeerReference})";
    }

    /// <summary>One member lookup that a binding made: the Java type, the member's JNI name and signature.</summary>
    public sealed class JniCall
    {
        internal JniCall (string jniType, string kind, string name, string signature, object?[] arguments)
        {
            JniType = jniType;
            Kind = kind;
            Name = name;
            Signature = signature;
            Arguments = arguments;
        }

        public string JniType { get; }
        public string Kind { get; }
        public string Name { get; }
        public string Signature { get; }

        /// <summary>
        /// The arguments as the Java method got them: primitives as they are; a reference as its Java
        /// value (a string's text) or its managed peer, as read at the time of the call; a null reference as null.
        /// </summary>
        public IReadOnlyList<object?> Arguments { get; }

        public override string ToString () => Signature.StartsWith ("(", StringComparison.Ordinal) ? $"{Kind} {JniType}.{Name}{Signature}" : $"{Kind} {JniType}.{Name} {Signature}";
    }

    /// <summary>The recent member lookups of the current thread (stand-in only; a Java VM would run them).</summary>
    public static class JniCallLog
    {
        const int Capacity = 256;

        [ThreadStatic] static List<JniCall>? calls;

        public static IReadOnlyList<JniCall> Calls => calls ??= new List<JniCall> ();

        public static JniCall? Last => calls != null && calls.Count > 0 ? calls [calls.Count - 1] : null;

        public static void Clear () => calls?.Clear ();

        internal static void Add (string jniType, string kind, string encodedMember, object?[] arguments)
        {
            int dot = encodedMember.IndexOf ('.');
            string name = dot < 0 ? encodedMember : encodedMember.Substring (0, dot);
            string signature = dot < 0 ? "" : encodedMember.Substring (dot + 1);
            Add (new JniCall (jniType, kind, name, signature, arguments));
        }

        internal static void Add (JniCall call)
        {
            var list = calls ??= new List<JniCall> ();
            if (list.Count == Capacity)
                list.RemoveAt (0);
            list.Add (call);
        }

        internal static unsafe object?[] Arguments (string signature, JniArgumentValue* parameters)
        {
            int count = CountParameters (signature);
            var values = new object? [count];
            if (parameters != null)
                for (int i = 0; i < count; i++)
                    values [i] = Resolve (parameters [i].Value);
            return values;
        }

        internal static object? Resolve (object? value)
        {
            if (value is not IntPtr handle)
                return value;
            if (handle == IntPtr.Zero)
                return null;
            var instance = JniHandles.Get (handle);
            if (instance == null)
                return handle;
            return instance.Value as string ?? (object?) instance.Peer ?? instance.Value ?? handle;
        }

        internal static int CountParameters (string signature)
        {
            int open = signature.IndexOf ('(');
            int close = signature.IndexOf (')');
            if (open < 0 || close < open)
                return 0;
            int count = 0;
            for (int i = open + 1; i < close; i++) {
                while (signature [i] == '[')
                    i++;
                if (signature [i] == 'L')
                    i = signature.IndexOf (';', i);
                count++;
            }
            return count;
        }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
            : this (jniPeerTypeName, managedPeerType, false)
        {
        }

        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
        {
            if (jniPeerTypeName == null)
                throw new ArgumentNullException (nameof (jniPeerTypeName));
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType ?? throw new ArgumentNullException (nameof (managedPeerType));
            IsInterface = isInterface;
            JniPeerType = new JniType (jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
            InstanceFields = new JniInstanceFields (this);
            StaticFields = new JniStaticFields (this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        internal bool IsInterface { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        internal unsafe object?[] Record (string kind, string encodedMember, JniArgumentValue* parameters)
        {
            int dot = encodedMember.IndexOf ('.');
            string signature = dot < 0 ? "" : encodedMember.Substring (dot + 1);
            var arguments = JniCallLog.Arguments (signature, parameters);
            JniCallLog.Add (JniPeerTypeName, kind, encodedMember, arguments);
            return arguments;
        }

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

            public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                members.Record ("new", "<init>." + constructorSignature, parameters);
                string className = JniHandles.JniNameOf (declaringType) ?? members.JniPeerTypeName;
                return new JniObjectReference (JniHandles.NewObject (className), JniObjectReferenceType.Local);
            }

            public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // The constructor has no Java code to run here; the peer was already bound to its handle.
            }

            // A method returning an object of a bound library class returns a new object of it (see JniHandles.ReturnedObject).
            internal static JniObjectReference Returned (string encodedMember) =>
                new JniObjectReference (JniHandles.ReturnedObject (encodedMember.Substring (encodedMember.IndexOf ('.') + 1)), JniObjectReferenceType.Local);

            // A method a library stand-in gives Java code to (JavaCode) returns what that code returns.
            internal static JniObjectReference Returned (JniPeerMembers members, string encodedMember, IJavaPeerable? self, object?[] arguments) =>
                JavaCode.TryRun (members.JniPeerTypeName, encodedMember, self, arguments, out var result) ? new JniObjectReference (result, JniObjectReferenceType.Local) : Returned (encodedMember);

            unsafe object?[] Call (string kind, string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                if (self == null)
                    throw new ArgumentNullException (nameof (self));
                return members.Record (kind, encodedMember, parameters);
            }

            /// <summary>
            /// Abstract, virtual and nonvirtual calls differ here only in the kind label written to
            /// JniCallLog, and all reach the same Record path; in Java.Interop they are dispatched
            /// differently, with virtual and abstract calls resolved against the object's runtime
            /// class and nonvirtual calls bound to the declaring class.
            /// </summary>
            public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call ("abstract", encodedMember, self, parameters);
            public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe sbyte InvokeAbstractSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe char InvokeAbstractCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe short InvokeAbstractInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("abstract", encodedMember, self, parameters); return default; }
            public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Returned (members, encodedMember, self, Call ("abstract", encodedMember, self, parameters));

            public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call ("virtual", encodedMember, self, parameters);
            public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe short InvokeVirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("virtual", encodedMember, self, parameters); return default; }
            public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Returned (members, encodedMember, self, Call ("virtual", encodedMember, self, parameters));

            public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call ("nonvirtual", encodedMember, self, parameters);
            public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe sbyte InvokeNonvirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe char InvokeNonvirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe short InvokeNonvirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Call ("nonvirtual", encodedMember, self, parameters); return default; }
            public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Returned (members, encodedMember, self, Call ("nonvirtual", encodedMember, self, parameters));
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

            unsafe object?[] Call (string encodedMember, JniArgumentValue* parameters) => members.Record ("static", encodedMember, parameters);

            public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Call (encodedMember, parameters);
            public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe sbyte InvokeSByteMethod (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe char InvokeCharMethod (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe short InvokeInt16Method (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) { Call (encodedMember, parameters); return default; }
            public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => JniInstanceMethods.Returned (members, encodedMember, null, Call (encodedMember, parameters));
        }

        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;

            internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

            T Get<T> (string encodedMember, IJavaPeerable self)
            {
                if (self == null)
                    throw new ArgumentNullException (nameof (self));
                unsafe { members.Record ("get", encodedMember, null); }
                return JniHandles.GetField<T> (self.PeerReference.Handle, encodedMember);
            }

            void Set<T> (string encodedMember, IJavaPeerable self, T value)
            {
                if (self == null)
                    throw new ArgumentNullException (nameof (self));
                JniCallLog.Add (members.JniPeerTypeName, "set", encodedMember, new object? [] { value });
                JniHandles.SetField (self.PeerReference.Handle, encodedMember, value);
            }

            public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => Get<bool> (encodedMember, self);
            public sbyte GetSByteValue (string encodedMember, IJavaPeerable self) => Get<sbyte> (encodedMember, self);
            public char GetCharValue (string encodedMember, IJavaPeerable self) => Get<char> (encodedMember, self);
            public short GetInt16Value (string encodedMember, IJavaPeerable self) => Get<short> (encodedMember, self);
            public int GetInt32Value (string encodedMember, IJavaPeerable self) => Get<int> (encodedMember, self);
            public long GetInt64Value (string encodedMember, IJavaPeerable self) => Get<long> (encodedMember, self);
            public float GetSingleValue (string encodedMember, IJavaPeerable self) => Get<float> (encodedMember, self);
            public double GetDoubleValue (string encodedMember, IJavaPeerable self) => Get<double> (encodedMember, self);
            public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => new JniObjectReference (JniHandles.NewLocalRef (Get<IntPtr> (encodedMember, self)), JniObjectReferenceType.Local);

            public void SetValue (string encodedMember, IJavaPeerable self, bool value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, sbyte value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, char value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, short value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, int value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, long value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, float value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, double value) => Set (encodedMember, self, value);
            public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Set (encodedMember, self, JniHandles.NewGlobalRef (value.Handle));
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields (JniPeerMembers members) { this.members = members; }

            T Get<T> (string encodedMember)
            {
                unsafe { members.Record ("get static", encodedMember, null); }
                return JniHandles.GetField<T> (members.JniPeerType.PeerReference.Handle, encodedMember);
            }

            void Set<T> (string encodedMember, T value)
            {
                JniCallLog.Add (members.JniPeerTypeName, "set static", encodedMember, new object? [] { value });
                JniHandles.SetField (members.JniPeerType.PeerReference.Handle, encodedMember, value);
            }

            public bool GetBooleanValue (string encodedMember) => Get<bool> (encodedMember);
            public sbyte GetSByteValue (string encodedMember) => Get<sbyte> (encodedMember);
            public char GetCharValue (string encodedMember) => Get<char> (encodedMember);
            public short GetInt16Value (string encodedMember) => Get<short> (encodedMember);
            public int GetInt32Value (string encodedMember) => Get<int> (encodedMember);
            public long GetInt64Value (string encodedMember) => Get<long> (encodedMember);
            public float GetSingleValue (string encodedMember) => Get<float> (encodedMember);
            public double GetDoubleValue (string encodedMember) => Get<double> (encodedMember);
            public JniObjectReference GetObjectValue (string encodedMember)
            {
                unsafe { members.Record ("get static", encodedMember, null); }
                int dot = encodedMember.IndexOf ('.');
                var h = JniHandles.GetStaticObjectField (members.JniPeerTypeName, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
                return new JniObjectReference (h, JniObjectReferenceType.Local);
            }

            public void SetValue (string encodedMember, bool value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, sbyte value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, char value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, short value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, int value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, long value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, float value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, double value) => Set (encodedMember, value);
            public void SetValue (string encodedMember, JniObjectReference value) => Set (encodedMember, JniHandles.NewGlobalRef (value.Handle));
        }
    }

    [AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute () { }
        public ExportAttribute (string name) { Name = name; }
        public string? Name { get; set; }
        public string? SuperArgumentsString { get; set; }
        public Type []? Throws { get; set; }
    }

    [AttributeUsage (AttributeTargets.Method, AllowMultiple = false)]
    public sealed class ExportFieldAttribute : Attribute
    {
        public ExportFieldAttribute (string name) { Name = name; }
        public string Name { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
        public string [] TypeParameters { get; }
    }

    public static class TypeManager
    {
        static readonly object locker = new object ();
        static readonly List<(string [] packages, Converter<string, Type?> [] lookups)> registered = new ();

        /// <summary>Registers, for Java packages, a lookup from a JNI class name to its managed binding type.</summary>
        public static void RegisterPackages (string [] packages, Converter<string, Type?> [] lookups)
        {
            if (packages == null)
                throw new ArgumentNullException (nameof (packages));
            if (lookups == null)
                throw new ArgumentNullException (nameof (lookups));
            if (packages.Length != lookups.Length)
                throw new ArgumentException ("`packages` and `lookups` arrays must have same number of elements.");
            lock (locker)
                registered.Add ((packages, lookups));
        }

        /// <summary>Binary search of a sorted "java/name:Managed.Type, Assembly" table; gives the managed type name.</summary>
        public static string? LookupTypeMapping (string [] mappings, string javaType)
        {
            int lo = 0, hi = mappings.Length - 1;
            while (lo <= hi) {
                int mid = lo + (hi - lo) / 2;
                string entry = mappings [mid];
                int colon = entry.IndexOf (':');
                string key = colon < 0 ? entry : entry.Substring (0, colon);
                int c = string.CompareOrdinal (key, javaType);
                if (c == 0)
                    return colon < 0 ? null : entry.Substring (colon + 1);
                if (c < 0)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return null;
        }

        /// <summary>The managed type registered for a JNI class name, or null.</summary>
        public static Type? GetJavaToManagedType (string className)
        {
            string package = className.Contains ('/') ? className.Substring (0, className.LastIndexOf ('/')) : "";
            lock (locker) {
                foreach (var (packages, lookups) in registered)
                    for (int i = 0; i < packages.Length; i++)
                        if (packages [i] == package) {
                            var t = lookups [i] (className);
                            if (t != null)
                                return t;
                        }
            }
            return null;
        }
    }

    public static class JavaObjectExtensions
    {
        /// <summary>The same Java object seen as another bound type (checked like a Java cast).</summary>
        public static TResult? JavaCast<TResult> (this Android.Runtime.IJavaObject? instance)
            where TResult : class, Android.Runtime.IJavaObject
            => Android.Runtime.Extensions.JavaCast<TResult> (instance);
    }

    public static class EventHelper
    {
        /// <summary>
        /// Adds a handler to an Implementor: the first handler creates the Implementor and hands it to Java
        /// through setListener; later handlers join its Handler delegate.
        /// </summary>
        public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference? implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor? impl = null;
            if (implementor == null || !TryGet (implementor, out impl)) {
                impl = creator ();
                implementor = new WeakReference (impl, true);
                setListener (impl);
            }
            add (impl!);
        }

        /// <summary>
        /// Removes a handler; when the Implementor has none left, it is taken off the Java side and disposed.
        /// </summary>
        public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference? implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor == null || !TryGet (implementor, out TImplementor? impl))
                return;
            remove (impl!);
            if (empty (impl!)) {
                unsetListener (impl!);
                impl!.Dispose ();
                implementor = null;
            }
        }

        static bool TryGet<T> (WeakReference reference, out T? value) where T : class
        {
            value = reference.Target as T;
            return value != null;
        }
    }
}
