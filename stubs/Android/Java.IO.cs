// Stand-in for Android: Java.IO (File over System.IO, RandomAccessFile, the IO exceptions, ISerializable,
// FileDescriptor).
using System;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Java.IO
{
    public interface ISerializable : IJavaObject, IDisposable
    {
    }

    public interface ICloseable
    {
        void Close();
    }

    /// <summary>A path on disk, with Java's File operations done through System.IO.</summary>
    public class File : Java.Lang.Object, ISerializable
    {
        public static readonly string Separator = System.IO.Path.DirectorySeparatorChar.ToString();

        public File(string pathname) { Path = pathname ?? throw new Java.Lang.NullPointerException(); }
        public File(string parent, string child) : this(parent == null ? child : System.IO.Path.Combine(parent, child)) { }
        public File(File parent, string child) : this(parent?.Path, child) { }
        protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
        /// <summary>
        /// GetFullPath also resolves . and .. segments, whereas Java's getAbsolutePath only
        /// prefixes the working directory and keeps them.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Parent => System.IO.Path.GetDirectoryName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar));

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        public bool SetReadable(bool readable) => SetReadable(readable, true);
        public bool SetReadable(bool readable, bool ownerOnly)
        {
            if (!Exists() || OperatingSystem.IsWindows()) return false;
            var mode = System.IO.File.GetUnixFileMode(Path);
            var bits = ownerOnly ? UnixFileMode.UserRead : UnixFileMode.UserRead | UnixFileMode.GroupRead | UnixFileMode.OtherRead;
            System.IO.File.SetUnixFileMode(Path, readable ? mode | bits : mode & ~bits);
            return true;
        }
        public long Length() => System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;

        public bool Mkdirs()
        {
            if (Exists()) return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
                if (Directory.Exists(Path) && !Directory.EnumerateFileSystemEntries(Path).Any()) { Directory.Delete(Path); return true; }
            }
            catch (System.IO.IOException) { }
            catch (UnauthorizedAccessException) { }
            return false;
        }
        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            // A null prefix throws IllegalArgumentException here, whereas Java throws
            // NullPointerException for it.
            if (prefix == null || prefix.Length < 3) throw new Java.Lang.IllegalArgumentException("Prefix string too short");
            var dir = directory?.Path ?? System.IO.Path.GetTempPath();
            Directory.CreateDirectory(dir);
            string path;
            do path = System.IO.Path.Combine(dir, prefix + Random.Shared.NextInt64(long.MaxValue) + (suffix ?? ".tmp"));
            while (System.IO.File.Exists(path));
            using (new FileStream(path, FileMode.CreateNew)) { }
            return new File(path);
        }

        public override string ToString() => Path;
        public override bool Equals(object obj) => obj is File f && f.Path == Path;
        public override int GetHashCode() => Path.GetHashCode();
    }

    public class RandomAccessFile : Java.Lang.Object, ICloseable
    {
        private readonly FileStream stream;

        public RandomAccessFile(File file, string mode) : this(file.Path, mode) { }
        public RandomAccessFile(string name, string mode)
        {
            // Any mode other than r opens read-write here, whereas Java accepts only r, rw, rws
            // and rwd, throws IllegalArgumentException for the others, and with rws and rwd also
            // syncs writes to disk.
            if (mode == "r" && !System.IO.File.Exists(name)) throw new FileNotFoundException(name + " (No such file or directory)");
            stream = new FileStream(name, mode == "r" ? FileMode.Open : FileMode.OpenOrCreate, mode == "r" ? FileAccess.Read : FileAccess.ReadWrite);
        }

        public long Length() => stream.Length;
        public void ReadFully(byte[] b) => ReadFully(b, 0, b.Length);
        public void ReadFully(byte[] b, int off, int len)
        {
            var done = 0;
            while (done < len)
            {
                var n = stream.Read(b, off + done, len - done);
                if (n <= 0) throw new EOFException();
                done += n;
            }
        }
        public void Close() => stream.Dispose();
    }

    public abstract class InputStream : Java.Lang.Object, ICloseable
    {
        protected InputStream() { }
        protected InputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The next byte (0..255), or -1 at the end of the stream.</summary>
        public abstract int Read();

        public virtual int Read(byte[] b, int off, int len)
        {
            var n = 0;
            while (n < len)
            {
                var c = Read();
                if (c < 0) break;
                b[off + n++] = (byte)c;
            }
            return n == 0 && len > 0 ? -1 : n;
        }

        public virtual int Read(byte[] b) => Read(b, 0, b.Length);
        public virtual void Close() { }
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        protected IOException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }

    public class EOFException : IOException
    {
        public EOFException() { }
    }

    public class UnsupportedEncodingException : IOException
    {
        public UnsupportedEncodingException() { }
        public UnsupportedEncodingException(string message) : base(message) { }
        protected UnsupportedEncodingException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
