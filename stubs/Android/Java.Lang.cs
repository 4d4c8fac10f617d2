// Stand-in for Android: Java.Lang of Mono.Android (Object, Throwable and the exceptions, Enum, Class, String,
// ICharSequence, IRunnable/Runnable, the boxed number types, JavaSystem, Math), plus Java.Lang.Reflect.Field and
// Java.Lang.Annotation.IAnnotation. A Java.Lang.Object is a managed peer bound to a handle of the stand-in's
// handle table (Android.Runtime.JniHandles); there is no Java VM behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IDisposable, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

        IntPtr handle;
        int identityHashCode;
        JniManagedPeerStates peerState;

        public Object ()
        {
            if (handle != IntPtr.Zero)
                return;
            // As in Mono.Android: a managed-made object gets its Java object (of its own class) at once.
            var h = JNIEnv.StartCreateInstance (GetType (), "()V");
            SetHandle (h, JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (h, "()V");
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            if (this.handle != IntPtr.Zero || handle == IntPtr.Zero)
                return;
            SetHandle (handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof (Object);

        public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);

        public Class Class => Class.ForHandle (handle);

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniHandles.Attach (this, value, transfer);
        }

        public void Dispose ()
        {
            Dispose (true);
            JniHandles.Detach (this, handle);
            handle = IntPtr.Zero;
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing)
        {
        }

        public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T?) JniHandles.GetPeer (handle, transfer, typeof (T));
        }

        public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T?) JniHandles.GetPeer (handle, transfer, typeof (T));
        }

        public static Object? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return (Object?) JniHandles.GetPeer (handle, transfer, typeof (Object));
        }

        public override bool Equals (object? obj)
        {
            if (ReferenceEquals (this, obj))
                return true;
            if (obj is not IJavaObject other)
                return false;
            var mine = JniHandles.Get (handle);
            var theirs = JniHandles.Get (other.Handle);
            if (mine == null || theirs == null)
                return false;
            return ReferenceEquals (mine, theirs) || (mine.Value is string or ValueType && Equals (mine.Value, theirs.Value));
        }

        public override int GetHashCode ()
        {
            var instance = JniHandles.Get (handle);
            if (instance?.Value is string or ValueType)
                return instance.Value.GetHashCode ();
            return instance == null ? RuntimeHelpers.GetHashCode (this) : RuntimeHelpers.GetHashCode (instance);
        }

        public override string? ToString ()
        {
            var instance = JniHandles.Get (handle);
            if (instance == null)
                return base.ToString ();
            if (instance.Value is string s)
                return s;
            if (instance.Value is bool b)
                return b ? "true" : "false";
            if (instance.Value is IFormattable f)
                return f.ToString (null, System.Globalization.CultureInfo.InvariantCulture);
            if (instance.Value is ValueType)
                return instance.Value.ToString ();
            return instance.ClassName.Replace ('/', '.') + "@" + GetHashCode ().ToString ("x");
        }

        int IJavaPeerable.JniIdentityHashCode => identityHashCode;
        JniManagedPeerStates IJavaPeerable.JniManagedPeerState => peerState;
        void IJavaPeerable.Disposed () => Dispose (true);
        void IJavaPeerable.DisposeUnlessReferenced () => Dispose ();
        void IJavaPeerable.Finalized () => Dispose (false);
        void IJavaPeerable.SetJniIdentityHashCode (int value) => identityHashCode = value;
        void IJavaPeerable.SetJniManagedPeerState (JniManagedPeerStates value) => peerState = value;
        void IJavaPeerable.SetPeerReference (JniObjectReference reference) => SetHandle (reference.Handle, JniHandleOwnership.DoNotTransfer);
        void IJavaPeerable.UnregisterFromRuntime () => JniHandles.Detach (this, handle);

        // Boxing conversions, as Mono.Android has them.
        public static implicit operator Object (bool value) => new Boolean (value);
        public static implicit operator Object (sbyte value) => new Byte (value);
        public static implicit operator Object (char value) => new Character (value);
        public static implicit operator Object (short value) => new Short (value);
        public static implicit operator Object (int value) => new Integer (value);
        public static implicit operator Object (long value) => new Long (value);
        public static implicit operator Object (float value) => new Float (value);
        public static implicit operator Object (double value) => new Double (value);
        public static implicit operator Object? (string? value) => value == null ? null : new String (value);

        public static explicit operator bool (Object value) => (bool) Unbox (value);
        public static explicit operator sbyte (Object value) => (sbyte) Unbox (value);
        public static explicit operator char (Object value) => (char) Unbox (value);
        public static explicit operator short (Object value) => (short) Unbox (value);
        public static explicit operator int (Object value) => (int) Unbox (value);
        public static explicit operator long (Object value) => (long) Unbox (value);
        public static explicit operator float (Object value) => (float) Unbox (value);
        public static explicit operator double (Object value) => (double) Unbox (value);
        public static explicit operator string? (Object? value) => value?.ToString ();

        static object Unbox (Object value)
        {
            if (value == null)
                throw new ArgumentNullException (nameof (value));
            return JniHandles.Get (value.Handle)?.Value as ValueType
                ?? throw new InvalidCastException ($"Unable to convert instance of type '{value.Class.Name}' to a primitive value.");
        }
    }

    [Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable, Java.IO.ISerializable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

        IntPtr handle;
        int identityHashCode;
        JniManagedPeerStates peerState;
        readonly Throwable? cause;

        public Throwable () : this (null, null) { }

        public Throwable (string? message) : this (message, null) { }

        public Throwable (Throwable? cause) : this (cause?.ToString (), cause) { }

        public Throwable (string? message, Throwable? cause)
            : base (message, cause)
        {
            this.cause = cause;
            var h = JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/Throwable;)V");
            SetHandle (h, JniHandleOwnership.TransferLocalRef);
        }

        protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
        {
            if (javaReference != IntPtr.Zero)
                SetHandle (javaReference, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof (Throwable);

        public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);

        public Class Class => Class.ForHandle (handle);

        public virtual Throwable? Cause => cause;

        public virtual string? LocalizedMessage => Message;

        /// <summary>
        /// The stub writes the managed exception text from ToString to Console.Error, while Java's
        /// printStackTrace prints the Java stack trace to System.err.
        /// </summary>
        public virtual void PrintStackTrace () => Console.Error.WriteLine (ToString ());

        public static Throwable FromException (System.Exception e)
        {
            if (e == null)
                throw new ArgumentNullException (nameof (e));
            // For an exception that is not a Throwable, this stub returns a new plain Throwable
            // whose message is the exception's full text, with no inner exception. Mono.Android
            // instead wraps the original exception in a proxy Throwable.
            return e as Throwable ?? new Throwable (e.ToString ());
        }

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniHandles.Attach (this, value, transfer);
        }

        public void Dispose ()
        {
            Dispose (true);
            JniHandles.Detach (this, handle);
            handle = IntPtr.Zero;
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing)
        {
        }

        int IJavaPeerable.JniIdentityHashCode => identityHashCode;
        JniManagedPeerStates IJavaPeerable.JniManagedPeerState => peerState;
        void IJavaPeerable.Disposed () => Dispose (true);
        void IJavaPeerable.DisposeUnlessReferenced () => Dispose ();
        void IJavaPeerable.Finalized () => Dispose (false);
        void IJavaPeerable.SetJniIdentityHashCode (int value) => identityHashCode = value;
        void IJavaPeerable.SetJniManagedPeerState (JniManagedPeerStates value) => peerState = value;
        void IJavaPeerable.SetPeerReference (JniObjectReference reference) => SetHandle (reference.Handle, JniHandleOwnership.DoNotTransfer);
        void IJavaPeerable.UnregisterFromRuntime () => JniHandles.Detach (this, handle);
    }

    [Register ("java/lang/Exception", DoNotGenerateAcw = true)]
    public partial class Exception : Throwable
    {
        public Exception () { }
        public Exception (string? message) : base (message) { }
        public Exception (string? message, Throwable? cause) : base (message, cause) { }
        public Exception (Throwable? cause) : base (cause) { }
        protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/Error", DoNotGenerateAcw = true)]
    public partial class Error : Throwable
    {
        public Error () { }
        public Error (string? message) : base (message) { }
        public Error (string? message, Throwable? cause) : base (message, cause) { }
        public Error (Throwable? cause) : base (cause) { }
        protected Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public partial class RuntimeException : Exception
    {
        public RuntimeException () { }
        public RuntimeException (string? message) : base (message) { }
        public RuntimeException (string? message, Throwable? cause) : base (message, cause) { }
        public RuntimeException (Throwable? cause) : base (cause) { }
        protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException () { }
        public IllegalStateException (string? message) : base (message) { }
        public IllegalStateException (string? message, Throwable? cause) : base (message, cause) { }
        public IllegalStateException (Throwable? cause) : base (cause) { }
        protected IllegalStateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException () { }
        public IllegalArgumentException (string? message) : base (message) { }
        public IllegalArgumentException (string? message, Throwable? cause) : base (message, cause) { }
        public IllegalArgumentException (Throwable? cause) : base (cause) { }
        protected IllegalArgumentException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
    public partial class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException () { }
        public IndexOutOfBoundsException (string? message) : base (message) { }
        public IndexOutOfBoundsException (int index) : base ("Index out of range: " + index) { }
        protected IndexOutOfBoundsException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public partial class NullPointerException : RuntimeException
    {
        public NullPointerException () { }
        public NullPointerException (string? message) : base (message) { }
        protected NullPointerException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/UnsupportedOperationException", DoNotGenerateAcw = true)]
    public partial class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException () { }
        public UnsupportedOperationException (string? message) : base (message) { }
        public UnsupportedOperationException (string? message, Throwable? cause) : base (message, cause) { }
        protected UnsupportedOperationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/Comparable", "", "Java.Lang.IComparableInvoker")]
    public partial interface IComparable : IJavaObject, IJavaPeerable
    {
        int CompareTo (Object? o);
    }

    [Register ("java/lang/Appendable", "", "Java.Lang.IAppendableInvoker")]
    public partial interface IAppendable : IJavaObject, IJavaPeerable
    {
        IAppendable? Append (char c);
        IAppendable? Append (ICharSequence? csq);
        IAppendable? Append (ICharSequence? csq, int start, int end);
    }

    [Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public partial interface IRunnable : IJavaObject, IJavaPeerable
    {
        [Register ("run", "()V", "GetRunHandler:Java.Lang.IRunnableInvoker, Mono.Android")]
        void Run ();
    }

    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    internal partial class IRunnableInvoker : Object, IRunnable
    {
        static readonly JniPeerMembers _members_java_lang_Runnable = new XAPeerMembers ("java/lang/Runnable", typeof (IRunnableInvoker));

        public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public override JniPeerMembers JniPeerMembers => _members_java_lang_Runnable;

        public unsafe void Run ()
        {
            _members_java_lang_Runnable.InstanceMethods.InvokeAbstractVoidMethod ("run.()V", this, null);
        }
    }

    public sealed class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable (Action handler)
        {
            this.handler = handler ?? throw new ArgumentNullException (nameof (handler));
        }

        public void Run () => handler ();
    }

    [Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
    public partial interface ICharSequence : IJavaObject, IJavaPeerable, IEnumerable<char>
    {
        char CharAt (int index);
        int Length ();
        ICharSequence? SubSequenceFormatted (int start, int end);
        string ToString ();
    }

    [Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
    internal partial class ICharSequenceInvoker : Object, ICharSequence
    {
        public ICharSequenceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        string Text => ToString () ?? "";
        public char CharAt (int index) => Text [index];
        public int Length () => Text.Length;
        public ICharSequence? SubSequenceFormatted (int start, int end) => new String (Text.Substring (start, end - start));
        public IEnumerator<char> GetEnumerator () => Text.GetEnumerator ();
        IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
    }

    public static class ICharSequenceExtensions
    {
        public static ICharSequence? SubSequence (this ICharSequence self, int start, int end) => self.SubSequenceFormatted (start, end);
    }

    /// <summary>java.lang.StringBuilder: a growing text.</summary>
    [Register ("java/lang/StringBuilder", DoNotGenerateAcw = true)]
    public sealed class StringBuilder : Object, ICharSequence
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder ();

        public StringBuilder () { }

        public StringBuilder Append (string? value)
        {
            text.Append (value ?? "null");
            return this;
        }

        public char CharAt (int index) => text [index];
        public int Length () => text.Length;
        public ICharSequence? SubSequenceFormatted (int start, int end) => new String (text.ToString (start, end - start));
        public override string ToString () => text.ToString ();
        public IEnumerator<char> GetEnumerator () => text.ToString ().GetEnumerator ();
        IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
    }

    [Register ("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : Object, ICharSequence, IComparable, Java.IO.ISerializable
    {
        public String () : this ("") { }

        public String (string value)
            : base (JNIEnv.NewString (value ?? throw new ArgumentNullException (nameof (value))), JniHandleOwnership.TransferLocalRef)
        {
        }

        public String (char [] value) : this (new string (value)) { }

        internal String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        string Text => JniHandles.Get (Handle)?.Value as string ?? "";

        public char CharAt (int index) => Text [index];
        public int Length () => Text.Length;
        public ICharSequence? SubSequenceFormatted (int start, int end) => new String (Text.Substring (start, end - start));
        public override string ToString () => Text;
        /// <summary>
        /// Java's String.compareTo throws NullPointerException for null and ClassCastException for
        /// a non-String. This stub throws neither. A null gives a positive result, since
        /// CompareOrdinal orders null first. Any other object is compared through its ToString
        /// text.
        /// </summary>
        public int CompareTo (Object? o) => string.CompareOrdinal (Text, o?.ToString ());
        public IEnumerator<char> GetEnumerator () => Text.GetEnumerator ();
        IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

        public static string ValueOf (bool value) => value ? "true" : "false";
        public static string ValueOf (char value) => value.ToString ();
        public static string ValueOf (int value) => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
        public static string ValueOf (long value) => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
        public static string ValueOf (float value) => Float.ToJavaString (value);
        public static string ValueOf (double value) => Double.ToJavaString (value);
        public static string ValueOf (Object? value) => value?.ToString () ?? "null";
    }

    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object, IComparable, Java.IO.ISerializable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Enum", typeof (Enum));

        protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        protected Enum (string? name, int ordinal)
        {
            JniHandles.SetField (Handle, "name.Ljava/lang/String;", name);
            JniHandles.SetField (Handle, "ordinal.I", ordinal);
        }

        public override JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;

        public string Name () => JniHandles.GetField<string> (Handle, "name.Ljava/lang/String;");
        public int Ordinal () => JniHandles.GetField<int> (Handle, "ordinal.I");
        /// <summary>
        /// Java's Enum.compareTo throws NullPointerException for null and ClassCastException for an
        /// enum of another class. This stub treats a null or non-Enum argument as ordinal 0, so an
        /// ordinal of 3 compared with null gives 3.
        /// </summary>
        public int CompareTo (Object? o) => Ordinal () - ((o as Enum)?.Ordinal () ?? 0);
        public override string? ToString () => Name () ?? base.ToString ();
    }

    [Register ("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed partial class Class : Object
    {
        internal Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        internal static Class ForHandle (IntPtr objectHandle)
        {
            var instance = JniHandles.Get (objectHandle);
            return ForJniName (instance?.ClassName ?? "java/lang/Object");
        }

        static Class ForJniName (string jniName) =>
            (Class) JniHandles.GetPeer (JniHandles.ClassHandle (jniName), JniHandleOwnership.DoNotTransfer, typeof (Class))!;

        public static Class FromType (Type type)
        {
            if (type == null)
                throw new ArgumentNullException (nameof (type));
            return ForJniName (JniHandles.JniNameOf (type)!);
        }

        public static Class ForName (string className) => ForJniName (className.Replace ('.', '/'));

        string JniName => JniHandles.ClassNameOf (Handle);

        public string Name => JniName.Replace ('/', '.');

        public string SimpleName {
            get {
                string n = Name;
                int i = System.Math.Max (n.LastIndexOf ('.'), n.LastIndexOf ('$'));
                return n.Substring (i + 1);
            }
        }

        public string CanonicalName => Name.Replace ('$', '.');

        /// <summary>
        /// Java throws NoSuchFieldException when the class declares no field of that name. This
        /// stub never checks the name against the class and returns a Field for any name.
        /// </summary>
        public Reflect.Field GetDeclaredField (string name) => new Reflect.Field (name);

        public bool IsInstance (Object? obj) => obj != null && JniHandles.IsInstanceOf (obj.Handle, JniName);

        public override string? ToString () => "class " + Name;
    }

    [Register ("java/lang/ClassLoader", DoNotGenerateAcw = true)]
    public abstract partial class ClassLoader : Object
    {
        protected ClassLoader () { }
        protected ClassLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/Number", DoNotGenerateAcw = true)]
    public abstract partial class Number : Object
    {
        protected Number () { }
        protected Number (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        internal object Boxed => JniHandles.Get (Handle)?.Value ?? 0;

        protected void SetValue (object value) => JniHandles.Get (Handle)!.Value = value;

        public virtual int IntValue () => Convert.ToInt32 (Boxed);
        public virtual long LongValue () => Convert.ToInt64 (Boxed);
        public virtual float FloatValue () => Convert.ToSingle (Boxed);
        public virtual double DoubleValue () => Convert.ToDouble (Boxed);
        public virtual short ShortValue () => unchecked ((short) LongValue ());
        public virtual sbyte ByteValue () => unchecked ((sbyte) LongValue ());
    }

    [Register ("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed partial class Integer : Number, IComparable
    {
        public const int MaxValue = int.MaxValue;
        public const int MinValue = int.MinValue;

        public Integer (int value) { SetValue (value); }
        internal Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public static Integer ValueOf (int i) => new Integer (i);
        /// <summary>
        /// Bad input throws .NET's FormatException or OverflowException, where Java throws
        /// NumberFormatException. The default integer style of int.Parse also accepts leading and
        /// trailing whitespace, which Java's parseInt rejects.
        /// </summary>
        public static int ParseInt (string s) => int.Parse (s, System.Globalization.CultureInfo.InvariantCulture);
        public int CompareTo (Object? o) => IntValue ().CompareTo (((Integer) o!).IntValue ());
    }

    [Register ("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed partial class Long : Number, IComparable
    {
        public Long (long value) { SetValue (value); }
        internal Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public static Long ValueOf (long l) => new Long (l);
        public int CompareTo (Object? o) => LongValue ().CompareTo (((Long) o!).LongValue ());
    }

    [Register ("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed partial class Float : Number, IComparable
    {
        public Float (float value) { SetValue (value); }
        internal Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public static Float ValueOf (float f) => new Float (f);
        public int CompareTo (Object? o) => FloatValue ().CompareTo (((Float) o!).FloatValue ());

        internal static string ToJavaString (float value)
        {
            string s = value.ToString ("R", System.Globalization.CultureInfo.InvariantCulture);
            // The float follows the same rule as Double.ToJavaString, so magnitudes keep .NET's
            // round-trip layout rather than Java's. For example, 1e7f gives "10000000.0" where
            // Java writes "1.0E7".
            return s.Contains ('.') || s.Contains ('E') || s.Contains ('N') || s.Contains ('∞') ? s : s + ".0";
        }

        public override string? ToString () => ToJavaString (FloatValue ());
    }

    [Register ("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed partial class Double : Number, IComparable
    {
        public Double (double value) { SetValue (value); }
        internal Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public static Double ValueOf (double d) => new Double (d);
        public int CompareTo (Object? o) => DoubleValue ().CompareTo (((Double) o!).DoubleValue ());

        internal static string ToJavaString (double value)
        {
            string s = value.ToString ("R", System.Globalization.CultureInfo.InvariantCulture);
            // The round-trip text gets ".0" appended only when it holds no '.', 'E', 'N' or '∞'.
            // The digits and exponent style stay .NET's, not Java's: 1e20 gives "1E+20" where
            // Java's Double.toString writes "1.0E20". Likewise, 1e7 gives "10000000.0" where Java
            // writes "1.0E7".
            return s.Contains ('.') || s.Contains ('E') || s.Contains ('N') || s.Contains ('∞') ? s : s + ".0";
        }

        public override string? ToString () => ToJavaString (DoubleValue ());
    }

    [Register ("java/lang/Short", DoNotGenerateAcw = true)]
    public sealed partial class Short : Number, IComparable
    {
        public Short (short value) { SetValue (value); }
        internal Short (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public int CompareTo (Object? o) => ShortValue ().CompareTo (((Short) o!).ShortValue ());
    }

    [Register ("java/lang/Byte", DoNotGenerateAcw = true)]
    public sealed partial class Byte : Number, IComparable
    {
        public Byte (sbyte value) { SetValue (value); }
        internal Byte (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public int CompareTo (Object? o) => ByteValue ().CompareTo (((Byte) o!).ByteValue ());
    }

    [Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed partial class Boolean : Object, IComparable
    {
        public Boolean (bool value) { JniHandles.Get (Handle)!.Value = value; }
        internal Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public bool BooleanValue () => JniHandles.Get (Handle)?.Value is true;
        public static Boolean ValueOf (bool b) => new Boolean (b);
        public int CompareTo (Object? o) => BooleanValue ().CompareTo (((Boolean) o!).BooleanValue ());
    }

    [Register ("java/lang/Character", DoNotGenerateAcw = true)]
    public sealed partial class Character : Object, IComparable
    {
        public Character (char value) { JniHandles.Get (Handle)!.Value = value; }
        internal Character (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public char CharValue () => JniHandles.Get (Handle)?.Value is char c ? c : '\0';
        public int CompareTo (Object? o) => CharValue ().CompareTo (((Character) o!).CharValue ());
    }

    [Register ("java/lang/System", DoNotGenerateAcw = true)]
    public sealed partial class JavaSystem : Object
    {
        internal JavaSystem (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
    }

    [Register ("java/lang/Math", DoNotGenerateAcw = true)]
    public sealed partial class Math : Object
    {
        internal Math (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public static double Ceil (double a) => System.Math.Ceiling (a);
    }
}

namespace Java.Lang.Reflect
{
    /// <summary>A declared field read by reflection; the stand-in's Java objects hold only the fields set on them.</summary>
    [Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
    public sealed partial class Field : Java.Lang.Object
    {
        readonly string name;

        internal Field (string name) { this.name = name; }

        public string Name => name;

        /// <summary>
        /// The stub never consults this flag: Get reads the field whether or not it is set. Java's
        /// Field.get throws IllegalAccessException for an inaccessible field unless
        /// setAccessible(true) was called.
        /// </summary>
        public bool Accessible { get; set; }

        public Java.Lang.Object? Get (Java.Lang.Object? obj)
        {
            if (obj == null)
                throw new Java.Lang.NullPointerException ();
            var instance = JniHandles.Get (obj.Handle);
            if (instance == null)
                return null;
            // The stub takes the first stored entry whose key begins with the name and a dot, and
            // returns a peer only when its value is a handle. A field holding a primitive or other
            // non-handle value therefore gives null, where Java returns a boxed wrapper such as
            // Integer.
            lock (instance.Fields)
                foreach (var entry in instance.Fields)
                    if (entry.Key.StartsWith (name + ".", StringComparison.Ordinal) && entry.Value is IntPtr h)
                        return Java.Lang.Object.GetObject<Java.Lang.Object> (h, JniHandleOwnership.DoNotTransfer);
            return null;
        }
    }
}

namespace Java.Lang.Annotation
{
    [Register ("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public partial interface IAnnotation : IJavaObject, IJavaPeerable
    {
        Java.Lang.Class AnnotationType ();
        bool Equals (Java.Lang.Object? obj);
        int GetHashCode ();
        string ToString ();
    }
}
