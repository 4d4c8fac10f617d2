// Stand-in for Android: Java.Nio (ByteBuffer), Java.Nio.Charsets (Charset) and the namespace Java.Nio.FileNio.
using System;
using Android.Runtime;

namespace Java.Nio
{
    public abstract class Buffer : Java.Lang.Object
    {
        protected Buffer() { }
        protected Buffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class ByteBuffer : Buffer
    {
        protected ByteBuffer() { }
        protected ByteBuffer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Nio.Charsets
{
    public abstract class Charset : Java.Lang.Object
    {
        protected Charset(string canonicalName, string[] aliases) { }
    }
}

namespace Java.Nio.FileNio
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
